using System;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Holds no state or logic. The Unity callbacks are empty.
/// </summary>
public class LevelLogics : MonoBehaviour
{
   

    // Use this for initialization
    void Start()
    {
      
    }
    
    // Update is called once per frame
    void Update()
    {


    }


}
