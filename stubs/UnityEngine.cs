// A plain stand-in for the Unity engine: the members the scripts call, no physics, no rendering.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }
    public class MonoBehaviour : Component
    {
        public static void print(object message) => Console.WriteLine(message);
    }
    public class GameObject
    {
        readonly List<Component> components = new();
        public Transform transform { get; }
        public GameObject gameObject => this;
        public bool activeSelf { get; private set; } = true;
        public GameObject() { transform = AddComponent<Transform>(); }
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }
        public T GetComponent<T>() => (T)(object)components.Find(c => c is T);
        public void SetActive(bool value) => activeSelf = value;
        public void SendMessage(string methodName)
        {
            foreach (var component in components)
                component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
        }
    }
    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
        /// <summary>
        /// Only adds the position; unlike Unity, this stub ignores rotation and scale.
        /// </summary>
        public Vector3 TransformPoint(Vector3 point) => new(position.x + point.x, position.y + point.y, position.z + point.z);
    }
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        /// <summary>
        /// Does nothing in this stub, unlike Unity, which applies the force to the body.
        /// </summary>
        public void AddForceAtPosition(Vector3 force, Vector3 position) { }
    }
    public class WheelCollider : Component
    {
        public float rpm, motorTorque, brakeTorque, steerAngle;
        public void GetWorldPose(out Vector3 pos, out Quaternion quat) { pos = transform.position; quat = transform.rotation; }
    }
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 up => new(0, 1, 0);
        public float sqrMagnitude => x * x + y * y + z * z;
        public static float Distance(Vector3 a, Vector3 b) => MathF.Sqrt(new Vector3(a.x - b.x, a.y - b.y, a.z - b.z).sqrMagnitude);
        public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator -(Vector3 a) => a * -1;
        public override string ToString() => $"({x}, {y}, {z})";
    }
    public struct Quaternion { }
    public enum KeyCode { E, Space }
    public class SerializeField : Attribute { }
    public static class Input
    {
        public static readonly HashSet<KeyCode> keys = new();
        public static readonly Dictionary<string, float> axes = new();
        /// <summary>
        /// True whenever the key is held in this stub, unlike Unity, where it is true only on the
        /// frame the key goes down.
        /// </summary>
        public static bool GetKeyDown(KeyCode key) => GetKey(key);
        public static bool GetKey(KeyCode key) => keys.Contains(key);
        public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
    }
}
