/*
 * Schedules one delayed action per configured Entry when the component wakes: activate, deactivate
 * or destroy a GameObject, or reload a scene. Activate, Deactivate and ReloadLevel run as
 * coroutines that wait entry.delay seconds, while Destroy uses Unity's delayed Destroy. Entries
 * set to Call match no case in the switch and schedule nothing.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

namespace UnityStandardAssets.Utility
{
    public class TimedObjectActivator : MonoBehaviour
    {
        public enum Action
        {
            Activate,
            Deactivate,
            Destroy,
            ReloadLevel,
            Call,
        }


        /// <summary>
        /// The wrapper class lets Unity serialize and show the Entry array in the inspector.
        /// </summary>
        [System.Serializable]
        public class Entries
        {
            public Entry[] entries;
        }


        [System.Serializable]
        public class Entry
        {
            public GameObject target;
            public Action action;
            /// <summary>
            /// Seconds to wait before the action runs.
            /// </summary>
            public float delay;
        }

        public Entries entries = new Entries();

        void Awake()
        {
            foreach (var entry in entries.entries)
            {
                switch (entry.action)
                {
                    case Action.Activate:
                        {
                            // Coroutines belong to this component, so deactivating or destroying
                            // its GameObject before the delay stops pending ones.
                            StartCoroutine(Activate(entry));
                            break;
                        }
                    case Action.Deactivate:
                        {
                            StartCoroutine(Deactivate(entry));
                            break;
                        }
                    case Action.Destroy:
                        {
                            Destroy(entry.target, entry.delay);
                            break;
                        }
                    case Action.ReloadLevel:
                        {
                            StartCoroutine(ReloadLevel(entry));
                            break;
                        }
                }
            }
        }

        IEnumerator Activate(Entry entry)
        {
            yield return new WaitForSeconds(entry.delay);
            entry.target.SetActive(true);
        }

        IEnumerator Deactivate(Entry entry)
        {
            yield return new WaitForSeconds(entry.delay);
            entry.target.SetActive(false);
        }

        IEnumerator ReloadLevel(Entry entry)
        {
            yield return new WaitForSeconds(entry.delay);
            // Loads, by name, the scene at index 0 among the currently loaded scenes; with a
            // single scene open this reloads it.
            SceneManager.LoadScene(SceneManager.GetSceneAt(0).name);
        }
    }
}
