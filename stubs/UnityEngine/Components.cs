// Stand-in for the engine's components (UnityEngine): Transform with a real parent/child
// hierarchy, behaviours, GUI elements with screen hit tests, audio, animation, particles,
// renderers, colliders, rigidbodies, cameras and lights, and the placeholder assets they hold.
// Not the engine itself: nothing is drawn or heard, but every state the scripts read is kept.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject { get { return owner; } internal set { owner = value; } }
		public Transform transform { get { return owner.transform; } }
		public string tag { get { return owner.tag; } set { owner.tag = value; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }

		public Component GetComponent(Type type) { return owner.GetComponent(type); }
		public T GetComponent<T>() where T : Component { return owner.GetComponent<T>(); }

		public Animation animation { get { return owner.animation; } }
		public AudioSource audio { get { return owner.audio; } }
		public Camera camera { get { return owner.camera; } }
		public Collider collider { get { return owner.collider; } }
		public GUIText guiText { get { return owner.guiText; } }
		public GUITexture guiTexture { get { return owner.guiTexture; } }
		public Light light { get { return owner.light; } }
		public ParticleEmitter particleEmitter { get { return owner.particleEmitter; } }
		public Renderer renderer { get { return owner.renderer; } }
		public Rigidbody rigidbody { get { return owner.rigidbody; } }
	}

	public enum Space { World, Self }

	public class Transform : Component, IEnumerable
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition = Vector3.zero;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				SetParentLocal(value);
				position = p;
				rotation = r;
			}
		}

		internal void SetParentLocal(Transform value)
		{
			if (parentTransform != null) parentTransform.children.Remove(this);
			parentTransform = value;
			if (value != null) value.children.Add(this);
		}

		public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }
		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }

		internal Vector3 lossyScale
		{
			get { return parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale); }
		}

		public Vector3 position
		{
			get
			{
				if (parentTransform == null) return localPosition;
				return parentTransform.position + parentTransform.rotation * Vector3.Scale(parentTransform.lossyScale, localPosition);
			}
			set
			{
				if (parentTransform == null) { localPosition = value; return; }
				Vector3 s = parentTransform.lossyScale;
				Vector3 v = Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position);
				localPosition = new Vector3(v.x / s.x, v.y / s.y, v.z / s.z);
			}
		}

		public Quaternion rotation
		{
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }
		public void Translate(Vector3 translation) { position += rotation * translation; }
		public void Rotate(Vector3 eulerAngles) { localRotation = localRotation * Quaternion.Euler(eulerAngles); }

		public void Rotate(Vector3 axis, float angle, Space relativeTo)
		{
			if (relativeTo == Space.Self) localRotation = localRotation * Quaternion.AngleAxis(angle, axis);
			else rotation = Quaternion.AngleAxis(angle, axis) * rotation;
		}

		public void LookAt(Transform target) { rotation = Quaternion.LookRotation(target.position - position, Vector3.up); }

		public Transform Find(string name)
		{
			Transform current = this;
			foreach (string part in name.Split('/'))
			{
				Transform next = null;
				foreach (Transform child in current.children)
					if (child.name == part && !child.destroyed) { next = child; break; }
				if (next == null) return null;
				current = next;
			}
			return current;
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value) return;
				isEnabled = value;
				// No OnEnable or OnDisable is sent, unlike Unity; turning a behaviour on only runs
				// Awake on behaviours of its object and active children that have not yet had it.
				if (value) Engine.Activate(gameObject);
			}
		}
	}

	public class GUIElement : Behaviour
	{
		internal virtual Rect ScreenRect()
		{
			Vector3 p = transform.position;
			return new Rect(p.x * Screen.width, p.y * Screen.height, 0, 0);
		}

		public bool HitTest(Vector3 screenPosition)
		{
			Rect r = ScreenRect();
			return enabled && r.Contains(new Vector2(screenPosition.x, screenPosition.y));
		}
	}

	public sealed class GUIText : GUIElement
	{
		public string text = "";
		public Material material = new Material();
		public Vector2 pixelOffset;
		public int fontSize;

		public Color color { get { return material.color; } set { material.color = value; } }

		// No font is drawn: a line of text is taken as half its size wide per character.
		internal override Rect ScreenRect()
		{
			Vector3 p = transform.position;
			float size = fontSize > 0 ? fontSize : 16;
			int longest = 0;
			foreach (string line in (text ?? "").Split('\n')) longest = Math.Max(longest, line.Length);
			float height = size * (text ?? "").Split('\n').Length;
			return new Rect(p.x * Screen.width + pixelOffset.x, p.y * Screen.height + pixelOffset.y - height, longest * size * 0.5f, height);
		}

		internal override object CloneComponent()
		{
			var copy = (GUIText)MemberwiseClone();
			copy.material = material.Copy();
			return copy;
		}
	}

	public sealed class GUITexture : GUIElement
	{
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset;
		public Texture texture;

		internal override Rect ScreenRect()
		{
			Vector3 p = transform.position;
			Rect r = pixelInset;
			return new Rect(p.x * Screen.width + r.x, p.y * Screen.height + r.y, r.width, r.height);
		}
	}

	public sealed class AudioSource : Behaviour
	{
		float startedAt;
		bool playing;

		public AudioClip clip;
		public float pitch = 1;
		public float volume = 1;
		public bool mute;

		public bool isPlaying
		{
			get
			{
				// A clip of length 0, as each new placeholder clip is, keeps isPlaying true until
				// Stop, and pitch never shortens or lengthens play; in Unity playback ends when
				// the sound does.
				if (playing && clip != null && clip.length > 0 && Time.time - startedAt >= clip.length) playing = false;
				return playing;
			}
		}

		/// <summary>
		/// Marks the source playing even with no clip set, where Unity plays nothing and isPlaying
		/// stays false.
		/// </summary>
		public void Play() { playing = true; startedAt = Time.time; }
		public void Stop() { playing = false; }
	}

	public sealed class AudioClip : Object
	{
		public float length;
	}

	public sealed class AnimationState
	{
		internal float startedAt;
		internal bool playing;

		public string name;
		public float length = 1;
		public float speed = 1;
		public bool enabled;
	}

	// Plays placeholder clips: a state plays for its length (scaled by its speed) in game time.
	public sealed class Animation : Behaviour, IEnumerable
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public string clip = "Default";

		public AnimationState this[string name]
		{
			get
			{
				AnimationState s;
				// An unknown name makes a new state of length 1 here; Unity gives null for a clip
				// the animation does not have.
				if (!states.TryGetValue(name, out s)) states[name] = s = new AnimationState { name = name };
				return s;
			}
		}

		public IEnumerator GetEnumerator() { return new List<AnimationState>(states.Values).GetEnumerator(); }

		public bool Play() { return Play(clip); }

		public bool Play(string name)
		{
			foreach (AnimationState other in states.Values) { other.playing = false; other.enabled = false; }
			AnimationState s = this[name];
			s.playing = true;
			s.enabled = true;
			s.startedAt = Time.time;
			// Always true, even for a clip never added; Unity returns false when it finds no such
			// clip.
			return true;
		}

		public bool IsPlaying(string name)
		{
			AnimationState s;
			if (!states.TryGetValue(name, out s) || !s.playing) return false;
			if (s.speed != 0 && Time.time - s.startedAt >= s.length / Math.Abs(s.speed)) s.playing = s.enabled = false;
			return s.playing;
		}

		public bool isPlaying
		{
			get
			{
				foreach (string name in new List<string>(states.Keys))
					if (IsPlaying(name)) return true;
				return false;
			}
		}

		public void Stop() { foreach (AnimationState s in states.Values) { s.playing = false; s.enabled = false; } }

		internal override object CloneComponent()
		{
			var copy = (Animation)MemberwiseClone();
			System.Reflection.FieldInfo f = typeof(Animation).GetField("states", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
			var map = new Dictionary<string, AnimationState>();
			foreach (var pair in states) map[pair.Key] = new AnimationState { name = pair.Key, length = pair.Value.length, speed = pair.Value.speed };
			f.SetValue(copy, map);
			return copy;
		}
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class ParticleEmitter : Component
	{
		public Vector3 localVelocity;
	}

	public class Texture : Object { }

	public class Texture2D : Texture { }

	public class Material : Object
	{
		public Color color = new Color(1, 1, 1, 1);
		public Texture mainTexture;
		public Vector2 mainTextureOffset;

		public void SetTextureOffset(string propertyName, Vector2 offset) { if (propertyName == "_MainTex") mainTextureOffset = offset; }

		internal Material Copy() { return (Material)MemberwiseClone(); }
	}

	public class Renderer : Component
	{
		Material[] shared = { new Material() };

		public bool enabled = true;
		public int lightmapIndex = -1;

		public Material material { get { return shared[0]; } set { shared[0] = value; } }
		/// <summary>
		/// Hands out the renderer's own array, so setting an element changes the renderer; Unity
		/// returns a new array that must be assigned back.
		/// </summary>
		public Material[] materials { get { return shared; } set { shared = value; } }

		internal override object CloneComponent()
		{
			var copy = (Renderer)MemberwiseClone();
			copy.shared = Array.ConvertAll(shared, m => m == null ? null : m.Copy());
			return copy;
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
	}

	public sealed class Rigidbody : Component
	{
		public bool isKinematic;
		public bool useGravity = true;
		public readonly List<Vector3> forces = new List<Vector3>();

		/// <summary>
		/// Forces are only recorded: nothing moves the body, and gravity and isKinematic change
		/// nothing, unlike Unity's physics.
		/// </summary>
		public void AddForce(Vector3 force) { forces.Add(force); }
		public void AddRelativeForce(Vector3 force) { AddForce(transform.rotation * force); }

		public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier)
		{
			Vector3 away = transform.position - explosionPosition;
			// Inside the radius the full force applies, with no linear falloff by distance as in
			// Unity.
			if (explosionRadius > 0 && away.magnitude > explosionRadius) return;
			AddForce((away.normalized + Vector3.up * upwardsModifier).normalized * explosionForce);
		}

		internal override object CloneComponent()
		{
			var copy = (Rigidbody)MemberwiseClone();
			typeof(Rigidbody).GetField("forces").SetValue(copy, new List<Vector3>());
			return copy;
		}
	}

	public sealed class Camera : Behaviour
	{
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 v = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			// Vertical field of view fixed at 60 degrees, Unity's default; the stub has no
			// fieldOfView.
			float scale = Screen.height * 0.5f / (float)Math.Tan(30 * Mathf.Deg2Rad);
			float z = Math.Abs(v.z) < 1e-5f ? 1e-5f : v.z;
			return new Vector3(Screen.width * 0.5f + v.x / z * scale, Screen.height * 0.5f + v.y / z * scale, v.z);
		}
	}

	public sealed class Light : Behaviour { }

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}
}
