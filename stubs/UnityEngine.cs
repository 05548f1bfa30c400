// Stand-in for the Unity engine: only the members MoodController calls, and what a host needs
// to build a tree of named transforms and hand MoodController its transform.
namespace UnityEngine {
    public class MonoBehaviour {
        public Transform transform;
    }
    
    public class Transform {
        public string name;
        
        private System.Collections.Generic.List<Transform> children = new System.Collections.Generic.List<Transform>();
        
        public Transform(string name, Transform parent) {
            this.name = name;
            parent?.children.Add(this);
        }
        
        public Vector3 localEulerAngles { get; set; }
        
        public Vector3 localScale { get; set; }
        
        public Vector3 localPosition { get; set; }
        
        // Child names joined by '/'; null when a name is missing.
        public Transform Find(string path) {
            Transform found = this;
            foreach (string name in path.Split('/')) {
                found = found?.children.Find(child => child.name == name);
            }
            return found;
        }
    }
    
    public struct Vector3 {
        public float x, y, z;
        
        public Vector3(float x, float y, float z) {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }
    
    public struct Color {
        public float a;
    }
    
    public class Material {
        public Color color;
    }
    
    public enum KeyCode { Backspace, Delete }
    
    public static class Input {
        // The keys that went down in this frame, by the engine's names; the host sets them.
        public static string[] keysDown = { };
        
        public static bool GetKeyDown(string name) {
            return System.Array.IndexOf(keysDown, name) >= 0;
        }
        
        public static bool GetKeyDown(KeyCode key) {
            return GetKeyDown(key.ToString().ToLowerInvariant());
        }
    }
    
    public static class Time {
        // Seconds since the last frame; the host sets it each frame.
        public static float deltaTime;
    }
    
    public static class Mathf {
        public static float Clamp(float value, float min, float max) {
            return System.Math.Clamp(value, min, max);
        }
        
        public static float Min(float a, float b) {
            return System.Math.Min(a, b);
        }
        
        public static float Max(float a, float b) {
            return System.Math.Max(a, b);
        }
    }
}
