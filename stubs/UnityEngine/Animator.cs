// Stand-in for the Unity engine: Animator keeps its parameters and the state last played; nothing
// is animated.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        AnimatorStateInfo state;

        public void Play(string stateName)
        {
            state = new AnimatorStateInfo(stateName);
        }

        /// <summary>No state here is known by hash, so, as Unity does for an unknown hash, this
        /// leaves the state as it is.</summary>
        public void Play(int stateNameHash)
        {
            Console.Error.WriteLine($"Animator.Play: no state with hash {stateNameHash} on '{name}'.");
        }

        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out bool value) && value;
        public void SetInteger(string name, int value) => ints[name] = value;
        public int GetInteger(string name) => ints.TryGetValue(name, out int value) ? value : 0;
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => state;
    }

    public struct AnimatorStateInfo
    {
        readonly string name;

        internal AnimatorStateInfo(string name)
        {
            this.name = name;
        }

        public bool IsName(string name) => name == this.name;
    }
}
