// Stand-in for the Unity engine: MonoBehaviour and its coroutines, started by the name of an
// IEnumerator method and stepped by the frames of Host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        internal List<Routine> routines = new List<Routine>();

        /// <summary>Runs the IEnumerator method of that name at once up to its first yield.</summary>
        public void StartCoroutine(string methodName)
        {
            MethodInfo method = GetType().GetMethod(methodName,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (method == null || method.ReturnType != typeof(IEnumerator))
            {
                Console.Error.WriteLine($"Coroutine '{methodName}' couldn't be started: {GetType().Name} has no such method.");
                return;
            }
            if (!gameObject.activeSelf)
            {
                Console.Error.WriteLine($"Coroutine '{methodName}' couldn't be started because '{name}' is inactive.");
                return;
            }
            Routine routine = new Routine { name = methodName, body = (IEnumerator)method.Invoke(this, null) };
            routines.Add(routine);
            Host.Advance(this, routine);
        }

        public void StopCoroutine(string methodName)
        {
            routines.RemoveAll(r => r.name == methodName);
        }
    }

    internal class Routine
    {
        public string name;
        public IEnumerator body;
        public int frame;
        public double resumeAt;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
