// Stand-in for the Unity engine's small value and service classes that the scripts call: Vector3,
// Quaternion, Time, Random, Input, KeyCode, Shader, and the Animator, which records the
// triggers set, by name (nothing animates here).
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public static Quaternion identity { get { return new Quaternion { w = 1f }; } }
    }

    public static class Time
    {
        /// <summary>The frame's length times timeScale.</summary>
        public static float deltaTime;
        public static float timeScale = 1f;
    }

    public static class Random
    {
        static readonly System.Random source = new System.Random();

        /// <summary>As in Unity, the upper bound is excluded.</summary>
        public static int Range(int min, int max) { return max <= min ? min : source.Next(min, max); }
    }

    public enum KeyCode { B = 98 }

    public static class Input
    {
        /// <summary>There is no keyboard here: no key is held.</summary>
        public static bool GetKey(KeyCode key) { return false; }
    }

    public static class Shader
    {
        /// <summary>There is no renderer here: nothing to warm up.</summary>
        public static void WarmupAllShaders() { }
    }

    public class Animator : Behaviour
    {
        static readonly Dictionary<int, string> names = new Dictionary<int, string>();

        /// <summary>The triggers set, by name, in order.</summary>
        public List<string> triggers = new List<string>();

        public static int StringToHash(string name)
        {
            int hash = 0;
            foreach (char ch in name) hash = unchecked(hash * 31 + ch);
            lock (names) names[hash] = name;
            return hash;
        }

        public void SetTrigger(int id)
        {
            string name;
            lock (names) names.TryGetValue(id, out name);
            triggers.Add(name ?? id.ToString());
        }

        internal override Component CloneFor()
        {
            Animator copy = (Animator)base.CloneFor();
            copy.triggers = new List<string>();
            return copy;
        }
    }
}
