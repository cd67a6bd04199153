using System;
using UnityEngine;

/// <summary>
/// Driving overlay with a countdown label and on-screen buttons. The buttons only log for now.
/// </summary>
public class GUIGraphicsControlls : MonoBehaviour
{
    private string textTime;
    public GUIStyle titleStyletime;
    public GUISkin NewGUI;
    /// <summary>
    /// Counts down by the frame time from 20 seconds. Nothing stops it at zero, so it keeps going
    /// negative.
    /// </summary>
    private float levelTime = 20;
    /// <summary>
    /// Set again from the Screen size on each GUI pass and drawn as the forward button, so touches
    /// hit that button after the screen size or orientation changes.
    /// </summary>
    Rect btnForwardRect = new Rect(Screen.width * 0.89f, Screen.height * 0.83f, Screen.width * 0.09f, Screen.height * 0.16f);


    // Use this for initialization
    void Start()
    {
        titleStyletime = new GUIStyle();
        // The font scales with the width. For example, a 1920 px wide screen gives 60 px.
        titleStyletime.fontSize = Screen.width / 32;
        titleStyletime.normal.textColor = Color.blue;
        titleStyletime.alignment = TextAnchor.MiddleCenter;
        titleStyletime.fixedWidth = Screen.width;
    }

    // Update is called once per frame
    void Update()
    {

        levelTime -= Time.deltaTime;


       
    }

    void OnGUI()
    {
        GUI.skin = NewGUI;
        // Casting to int truncates toward zero, so the label shows 0 from -0.99 up to 0.99. Below
        // that it shows negative numbers.
        GUILayout.Button(" Time: " + (int)levelTime, titleStyletime);
        btnForwardRect = new Rect(Screen.width * 0.89f, Screen.height * 0.83f, Screen.width * 0.09f, Screen.height * 0.16f);
        if (GUI.Button(btnForwardRect, string.Empty, NewGUI.customStyles[0]))
        {
            print("race :(");

        }
        if (GUI.Button(new Rect(Screen.width * 0.76f, Screen.height * 0.87f, Screen.width * 0.09f, Screen.height * 0.12f), string.Empty, NewGUI.customStyles[1]))
        {
            print("Break :(");
        }
        // Styles 2 and 3 share one rect. Both are drawn, and the later one lies on top.
        if (GUI.Button(new Rect(Screen.width * 0.89f, Screen.height * 0.52f, Screen.width * 0.09f, Screen.height * 0.21f), string.Empty, NewGUI.customStyles[2]))
        {
            print("Tooglegear :(");
        }
        if (GUI.Button(new Rect(Screen.width * 0.89f, Screen.height * 0.52f, Screen.width * 0.09f, Screen.height * 0.21f), string.Empty, NewGUI.customStyles[3]))
        {
            print("GEARR:(");
        }

        //Top
        if (GUI.Button(new Rect(Screen.width * 0.02f, Screen.height * 0.02f, Screen.width * 0.06f, Screen.height * 0.08f), string.Empty, NewGUI.customStyles[4]))
        {
            print("Cam  :(");
        }
        if (GUI.Button(new Rect(Screen.width * 0.92f, Screen.height * 0.02f, Screen.width * 0.06f, Screen.height * 0.08f), string.Empty, NewGUI.customStyles[5]))
        {
            print("pause :(");


        }
      // Touch positions have their origin at the bottom left, while GUI rects start at the top
      // left. So the touch is flipped vertically before the hit test.
      foreach (Touch touch in Input.touches)
        {
            Vector2 fingerPosition = new Vector2(touch.position.x, Screen.height - touch.position.y);
            if (btnForwardRect.Contains(fingerPosition))
            {
                print("you touch me ");
            }
        }
    }
    
}
