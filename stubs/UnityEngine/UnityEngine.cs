// A stand-in for Unity's UnityEngine API: the members called, with no renderer, physics or player loop.
using System;
using System.Collections.Generic;
using System.Linq;
using Numerics = System.Numerics;

namespace UnityEngine {

public class GameObject {
	public string name, tag = "Untagged";
	public bool activeSelf { get; private set; } = true;
	public Transform transform;
	private readonly List<Component> components = new();

	public GameObject (string name){
		this.name = name;
		transform = AddComponent<Transform>();
	}
	public void SetActive (bool value){ activeSelf = value; }
	public T GetComponent<T> () => components.OfType<T>().FirstOrDefault();
	public T AddComponent<T> () where T : Component, new(){
		T component = new T { gameObject = this };
		components.Add(component);
		if(component is Collider collider) Collider.all.Add(collider);
		return component;
	}
}

public class Component {
	/// <summary>
	/// Only deactivates the object, whereas Unity's Destroy removes it from the scene, so here the
	/// button remains with activeSelf false.
	/// </summary>
	public static void Destroy (GameObject obj){ obj.SetActive(false); }
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public string tag => gameObject.tag;
	public string name => gameObject.name;
	public T GetComponent<T> () => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component {
	private readonly List<string> repeating = new();
	// The engine's part runs them each tick.
	public void InvokeRepeating (string methodName, float time, float repeatRate){ repeating.Add(methodName); }
	public void RunRepeating (){ foreach(string m in repeating) GetType().GetMethod(m).Invoke(this, null); }
}

public class Transform : Component {
	private Transform parent;
	private readonly List<Transform> children = new();
	public Vector3 localPosition;
	public Quaternion localRotation = Quaternion.Euler(0, 0, 0);
	// Composed from the parents; set on roots only.
	public Vector3 position {
		get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
		// The setter stores the value as localPosition unchanged, unlike Unity, which converts a
		// world position through the parents.
		set => localPosition = value;
	}
	public Quaternion rotation {
		get => parent == null ? localRotation : parent.rotation * localRotation;
		set => localRotation = value;
	}
	public Vector3 eulerAngles { set => rotation = Quaternion.Euler(value.x, value.y, value.z); }
	public Transform GetChild (int index) => children[index];
	public void SetParent (Transform newParent){ parent = newParent; newParent.children.Add(this); }
}

public struct Vector2 {
	public float x, y;
	public Vector2 (float x, float y){ this.x = x; this.y = y; }
}

public struct Vector3 {
	public float x, y, z;
	public Vector3 (float x, float y, float z){ this.x = x; this.y = y; this.z = z; }
	public float this[int i] => i == 0 ? x : i == 1 ? y : z;
	public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
	public static Vector3 operator - (Vector3 a, Vector3 b) => a + b * -1;
	public static Vector3 operator * (Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
	public static float Distance (Vector3 a, Vector3 b){ Vector3 d = a - b; return MathF.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z); }
	public override string ToString () => $"({x:0.00;-0.00;0.00}, {y:0.00;-0.00;0.00}, {z:0.00;-0.00;0.00})";
}

public struct Quaternion {
	private Numerics.Quaternion q;
	private Quaternion (Numerics.Quaternion q){ this.q = q; }
	// In Unity's order, as System.Numerics': about z, then x, then y.
	public static Quaternion Euler (float x, float y, float z){
		const float radians = MathF.PI / 180;
		return new Quaternion(Numerics.Quaternion.CreateFromYawPitchRoll(y * radians, x * radians, z * radians));
	}
	public static Quaternion operator * (Quaternion a, Quaternion b) => new Quaternion(a.q * b.q);
	public static Vector3 operator * (Quaternion a, Vector3 v){
		Numerics.Vector3 r = Numerics.Vector3.Transform(new Numerics.Vector3(v.x, v.y, v.z), a.q);
		return new Vector3(r.X, r.Y, r.Z);
	}
}

public static class Mathf {
	public const float Rad2Deg = 180 / MathF.PI;
	public static float Atan2 (float y, float x) => MathF.Atan2(y, x);
	public static float Abs (float f) => Math.Abs(f);
	public static float Clamp (float value, float min, float max) => Math.Max(min, Math.Min(max, value));
}

public static class Time {
	public static float deltaTime = 0.02f;
}

public struct Touch {
	public Vector2 position;
}

public static class Input {
	public static Touch[] touches = new Touch[0];
}

public static class PlayerPrefs {
	private static readonly Dictionary<string, float> floats = new();
	public static float GetFloat (string key) => floats.GetValueOrDefault(key);
	public static void SetFloat (string key, float value){ floats[key] = value; }
}

public struct Ray {
	public Vector3 origin, direction;
}

public struct RaycastHit {
	public Vector3 point;
	public Collider collider;
}

public class Camera : Component {
	// A plain orthographic mapping: 100 pixels a unit, along z.
	public Ray ScreenPointToRay (Vector2 p) => new Ray { origin = transform.position + new Vector3(p.x, p.y, 0) * 0.01f, direction = new Vector3(0, 0, 1) };
}

public class Collider : Component {
	public static readonly List<Collider> all = new();
}

public class WheelCollider : Collider {
	public float steerAngle, rpm;
}

public static class Physics {
	// The nearest hit on a unit box round each active collider's position.
	public static bool Raycast (Ray ray, out RaycastHit hit){
		hit = new RaycastHit();
		float nearest = float.MaxValue;
		foreach(Collider c in Collider.all.Where(c => c.gameObject.activeSelf)){
			float near = 0, far = nearest;
			for(int i = 0; i < 3; i++){
				float offset = c.transform.position[i] - ray.origin[i], d = ray.direction[i];
				float low = (offset - 0.5f) / d, high = (offset + 0.5f) / d;
				near = Math.Max(near, Math.Min(low, high));
				far = Math.Min(far, Math.Max(low, high));
			}
			if(near < far){
				nearest = near;
				hit = new RaycastHit { point = ray.origin + ray.direction * near, collider = c };
			}
		}
		return hit.collider != null;
	}
}

public class Collision {
	public GameObject gameObject;
}

public class Rigidbody : Component {
	public bool isKinematic;
	public Vector3 centerOfMass;
}

public struct SoftJointLimit {
	public float limit;
}

public class CharacterJoint : Component {
	public Rigidbody connectedBody;
	public Vector3 connectedAnchor;
	public SoftJointLimit swing1Limit, swing2Limit;
}

public class AudioClip {}

public class AudioSource : Component {
	public AudioClip clip;
	public int oneShotsPlayed;
	/// <summary>
	/// Only counts the call, whereas Unity plays the clip at the given volume scale.
	/// </summary>
	public void PlayOneShot (AudioClip clip, float volumeScale){ oneShotsPlayed++; }
}

public class AnimationState {
	public float speed = 1;
}

public class Animation : Component {
	private readonly Dictionary<string, AnimationState> states = new();
	/// <summary>
	/// A name with no state makes a new one here, whereas Unity returns null for a clip the
	/// Animation does not hold.
	/// </summary>
	public AnimationState this[string name] => states.TryGetValue(name, out AnimationState state) ? state : states[name] = new AnimationState();
}

}
