/*
 * Destroys its GameObject m_TimeOut seconds after Awake; with m_DetachChildren set, children are
 * unparented first so they are not destroyed with it.
 */
using UnityEngine;

namespace UnityStandardAssets.Utility
{
    public class TimedObjectDestructor : MonoBehaviour
    {

        [SerializeField] private bool m_DetachChildren;
        [SerializeField] private float m_TimeOut = 1.0f;
        
        private void Awake() {
			Invoke("DestroyNow", m_TimeOut);
        }
        
        private void DestroyNow() {
            if (m_DetachChildren) {
                transform.DetachChildren();
            }
            DestroyObject(gameObject);
        }
    }
}
