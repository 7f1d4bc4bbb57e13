// Replacement for the MEC coroutine runner: a kept object whose fixed step resumes each coroutine
// once the seconds that it yielded have passed.
using System.Collections.Generic;
using UnityEngine;

namespace MEC
{
    public class Timing : MonoBehaviour
    {
        private static Timing instance;
        private readonly List<IEnumerator<float>> routines = new List<IEnumerator<float>>();
        private readonly List<float> resumeAt = new List<float>();

        // Runs the first step at once and the rest on later fixed steps.
        public static void StartFixedUpdateCoroutine(IEnumerator<float> coroutine)
        {
            if (!instance)
            {
                instance = new GameObject("Timing").AddComponent<Timing>();
                DontDestroyOnLoad(instance);
            }
            if (!coroutine.MoveNext()) return;
            instance.routines.Add(coroutine);
            instance.resumeAt.Add(Time.time + coroutine.Current);
        }

        public static float WaitForSeconds(float waitTime)
        {
            return waitTime;
        }

        void FixedUpdate()
        {
            for (int i = routines.Count - 1; i >= 0; i--)
            {
                if (Time.time < resumeAt[i]) continue;
                if (routines[i].MoveNext()) resumeAt[i] = Time.time + routines[i].Current;
                else
                {
                    routines.RemoveAt(i);
                    resumeAt.RemoveAt(i);
                }
            }
        }
    }
}
