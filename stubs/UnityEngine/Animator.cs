// Stand-in for the Unity engine: Animator keeps its parameters and the state last played; nothing
// is animated.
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
            state = new AnimatorStateInfo(stateName, StringToHash(stateName));
        }

        public void Play(int stateNameHash)
        {
            state = new AnimatorStateInfo(null, stateNameHash);
        }

        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out bool value) && value;
        public void SetInteger(string name, int value) => ints[name] = value;
        public int GetInteger(string name) => ints.TryGetValue(name, out int value) ? value : 0;
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => state;

        public static int StringToHash(string name)
        {
            int hash = 17;
            foreach (char c in name)
            {
                hash = hash * 31 + c;
            }
            return hash;
        }
    }

    public struct AnimatorStateInfo
    {
        readonly string name;

        internal AnimatorStateInfo(string name, int hash)
        {
            this.name = name;
            shortNameHash = hash;
        }

        public int shortNameHash { get; }
        public bool IsName(string name) => name == this.name;
    }
}
