// A plain stand-in for the Unity engine: only what the scripts and the start call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

/// <summary>
/// This is only a null check, while Unity's bool conversion is also false for destroyed objects.
/// </summary>
public class Object { public static implicit operator bool(Object o) => o != null; }
public class Component : Object
{
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public T GetComponent<T>() => gameObject.GetComponent<T>();
	public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D>();
	public Collider2D collider2D => GetComponent<Collider2D>();
}
public class MonoBehaviour : Component { }
public class GameObject : Object
{
	public static List<GameObject> all = new();
	public string name, tag; public int layer;
	public Transform transform = new();
	List<Component> components = new();
	public GameObject(string name) { this.name = name; all.Add(this); }
	public T AddComponent<T>() where T : Component, new() { T c = new() { gameObject = this }; components.Add(c); return c; }
	public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
	public static GameObject FindGameObjectWithTag(string tag) => all.Find(g => g.tag == tag);
	public void SendMessage(string name) { foreach (Component c in components) c.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, null); }
}
public class Transform { public Vector3 position; public Quaternion rotation; }
public struct Vector2(float x, float y)
{
	public float x = x, y = y;
	public static Vector2 zero => new();
	public static implicit operator Vector2(Vector3 v) => new(v.x, v.y);
}
public struct Vector3(float x, float y, float z)
{
	public float x = x, y = y, z = z;
	public static Vector3 up => new(0, 1, 0);
	public static Vector3 operator *(Vector3 v, float d) => new(v.x * d, v.y * d, v.z * d);
	/// <summary>
	/// Interpolates in a straight line with t clamped to 0..1, while Unity's Slerp interpolates
	/// spherically.
	/// </summary>
	public static Vector3 Slerp(Vector3 a, Vector3 b, float t) { t = Mathf.Clamp(t, 0, 1); return new(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t); }
}
/// <summary>
/// Keeps the given Euler angles as they are, so Euler(0, 0, -90) reads back -90, while Unity stores
/// a rotation and returns angles in 0..360.
/// </summary>
public struct Quaternion { public Vector3 eulerAngles; public static Quaternion Euler(float x, float y, float z) => new() { eulerAngles = new(x, y, z) }; }
public static class Mathf
{
	public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
	/// <summary>
	/// Takes one linear step at (target - current) / smoothTime per second, unlike Unity's damped
	/// spring.
	/// </summary>
	public static float SmoothDamp(float current, float target, ref float currentVelocity, float smoothTime)
	{ currentVelocity = (target - current) / smoothTime; return current + currentVelocity * Time.deltaTime; }
}
public static class Physics2D
{
	public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask) => GameObject.all.Select(g => g.GetComponent<Collider2D>()).FirstOrDefault(c => c
		&& (layerMask >> c.gameObject.layer & 1) == 1 && float.Hypot(c.transform.position.x - point.x, c.transform.position.y - point.y) <= radius);
}
public struct LayerMask
{
	int value; public static implicit operator int(LayerMask mask) => mask.value;
	public static implicit operator LayerMask(int value) => new() { value = value };
}
public enum ForceMode2D { Force, Impulse }
public class Rigidbody2D : Component
{
	public Vector2 velocity;
	public void AddForce(Vector2 force, ForceMode2D mode = 0) { float scale = mode == ForceMode2D.Impulse ? 1 : Time.deltaTime; velocity.x += force.x * scale; velocity.y += force.y * scale; }
}
public class Collider2D : Component { public bool isTrigger; }
public class Animator : Component
{
	public Dictionary<string, bool> bools = new();
	public void SetBool(string name, bool value) => bools[name] = value;
}
public class Camera : Component { public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>(); }
public enum KeyCode { Escape, Mouse0 }
public static class Input
{
	public static HashSet<KeyCode> pressed = new();
	public static bool GetMouseButtonDown(int button) => pressed.Contains(KeyCode.Mouse0 + button);
	public static bool GetKeyDown(KeyCode key) => pressed.Contains(key);
}
public static class Time { public static float time, deltaTime = 0.02f; }
public static class Debug { public static void LogError(object message) => Console.Error.WriteLine(message); }
public static class Application { public static bool quitAsked; public static void Quit() => quitAsked = true; }
