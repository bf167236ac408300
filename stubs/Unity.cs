// Stand-in for Unity.
using System.Reflection;

namespace UnityEngine;

public struct Vector3;

public class MonoBehaviour
{
    /// <summary>
    /// Runs a non-public OnDestroy at once, while Unity defers destruction until the current frame
    /// ends.
    /// </summary>
    public static void Destroy(MonoBehaviour obj) => obj.GetType().GetMethod("OnDestroy", BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(obj, []);
}
