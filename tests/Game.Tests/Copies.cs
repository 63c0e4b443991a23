using System.Collections.Generic;
using System.Linq;
using UnityEngine;

// Marks a prefab: each copy of it notes itself when it starts, so a test sees what a script spawned.
class Copies : MonoBehaviour
{
    internal static readonly List<GameObject> All = new List<GameObject>();

    void Start() => All.Add(gameObject);

    internal static GameObject Prefab(string name)
    {
        GameObject prefab = Host.Prefab(name);
        prefab.AddComponent<Copies>();
        return prefab;
    }

    internal static List<GameObject> Of(string name) => All.Where(go => go.name == name + "(Clone)").ToList();
}
