// A plain stand-in of the Unity engine, not the engine itself: only what src/ and the start call,
// in a world that is a flat floor at y = 0.
using System.Reflection;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

    public static Vector3 zero => new();
    public static Vector3 up => new(0, 1, 0);
    public float magnitude => MathF.Sqrt(x * x + y * y + z * z);

    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => a + -b;
    public static Vector3 operator -(Vector3 a) => new(-a.x, -a.y, -a.z);
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
    public static Vector3 operator *(float d, Vector3 a) => a * d;

    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}

public static class Time
{
    // Unity's fixed step: one FixedUpdate a frame.
    public static float deltaTime => 0.02f;
}

public enum KeyCode
{
    Space,
    T
}

public static class Input
{
    // The current frame's keys and buttons, and AXIS=VALUE for each axis held.
    public static string[] words = { };

    public static bool GetKeyDown(KeyCode key) => words.Contains(key.ToString());
    public static bool GetButtonDown(string buttonName) => words.Contains(buttonName);
    /// <summary>
    /// Returns the typed value as it stands, without the smoothing Unity applies to keyboard axes.
    /// </summary>
    public static float GetAxis(string axisName) =>
        float.Parse(words.FirstOrDefault(w => w.StartsWith(axisName + "="))?.Split('=')[1] ?? "0");
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public static class Physics
{
    /// <summary>
    /// Hits only the floor at y = 0 and ignores every collider, where Unity tests the ray against
    /// the scene's colliders. The distance is measured along the ray.
    /// </summary>
    public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance)
    {
        float distance = -origin.y / direction.y * direction.magnitude;
        return distance >= 0 && distance <= maxDistance;
    }
}

public class GameObject
{
    // The objects that a frame runs.
    public static List<GameObject> scene = new();

    public List<Component> components = new();
    bool started;

    public GameObject() => AddComponent<Transform>();

    public Transform transform => GetComponent<Transform>();

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new() { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    // Calls the method of that name, private ones too, on each component.
    public void SendMessage(string methodName) => components.ForEach(c => c.GetType()
        .GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, null));

    public static void Frame()
    {
        foreach (GameObject gameObject in scene.Where(o => !o.started).ToList())
        {
            gameObject.started = true;
            gameObject.SendMessage("Start");
        }
        foreach (string methodName in new[] { "FixedUpdate", "Update", "LateUpdate" })
        {
            scene.ToList().ForEach(o => o.SendMessage(methodName));
        }
    }
}

public class Component
{
    public GameObject gameObject;

    public Transform transform => gameObject.transform;

    public T GetComponent<T>() => gameObject.GetComponent<T>();

    public static GameObject Instantiate(GameObject original)
    {
        GameObject copy = new();
        copy.components = original.components.Select(c => (Component)c.MemberwiseClone()).ToList();
        copy.components.ForEach(c => c.gameObject = copy);
        GameObject.scene.Add(copy);
        return copy;
    }

    /// <summary>
    /// Takes the object out of the scene at once, where Unity destroys it only after the current
    /// frame's update loop.
    /// </summary>
    public static void Destroy(GameObject gameObject) => GameObject.scene.Remove(gameObject);
}

public class MonoBehaviour : Component
{
}

public class Transform : Component
{
    public Vector3 position;
    public Vector3 forward = new(0, 0, 1);

    // Turned a quarter clockwise, seen from above, as Rotate turns.
    public Vector3 right => new(forward.z, 0, -forward.x);

    /// <summary>
    /// Only the y angle is used, where Unity would also turn about x and z.
    /// </summary>
    public void Rotate(Vector3 eulers)
    {
        float angle = eulers.y * MathF.PI / 180;
        forward = new(forward.x * MathF.Cos(angle) + forward.z * MathF.Sin(angle), forward.y,
            forward.z * MathF.Cos(angle) - forward.x * MathF.Sin(angle));
    }
}

public class Animator : Component
{
    public Dictionary<string, object> parameters = new();

    public void SetBool(string name, bool value) => parameters[name] = value;
    public void SetFloat(string name, float value) => parameters[name] = value;
    public void SetTrigger(string name) => parameters[name] = true;
}

public struct Bounds
{
    public Vector3 extents;
}

public class Collider : Component
{
    public Bounds bounds;
}

public class CharacterController : Collider
{
    public Vector3 velocity;

    public CharacterController() => bounds.extents = new(0.5f, 1, 0.5f);

    // Its bottom stops at the floor.
    public void Move(Vector3 motion)
    {
        Vector3 start = transform.position;
        transform.position += motion;
        transform.position.y = MathF.Max(transform.position.y, bounds.extents.y);
        velocity = (transform.position - start) * (1 / Time.deltaTime);
    }
}
