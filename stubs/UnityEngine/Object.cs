// Stand-in for the engine's object model (UnityEngine.Object and GameObject): a scene of named,
// tagged objects with components, found by name and tag, copied by Instantiate and removed by
// Destroy at the end of the frame. Not the engine itself; see Host.cs for the side that plays it.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }

		public static implicit operator bool(Object o) { return !IsNull(o); }
		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object ? this == (Object)o : o == null && IsNull(this); }
		public override int GetHashCode() { return base.GetHashCode(); }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original is Component ? ((Component)original).gameObject : original as GameObject;
			// Anything that is neither a GameObject nor a Component comes back as the same object
			// here, where Unity's Instantiate returns a new copy of it.
			if (source == null) return original;
			var map = new Dictionary<Object, Object>();
			GameObject copy = CopyTree(source, null, map);
			foreach (var pair in map)
				if (pair.Value is Component && !(pair.Value is Transform)) RemapFields((Component)pair.Value, map);
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Engine.Activate(copy);
			return map[original];
		}

		static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(source.name);
			map[source] = copy;
			copy.tag = source.tag;
			copy.layer = source.layer;
			copy.active = source.active;
			Transform t = copy.transform, st = source.transform;
			map[st] = t;
			t.localScale = st.localScale;
			if (parent != null)
			{
				t.SetParentLocal(parent);
				t.localPosition = st.localPosition;
				t.localRotation = st.localRotation;
			}
			foreach (Component c in source.components)
			{
				if (c is Transform) continue;
				var clone = (Component)c.CloneComponent();
				clone.gameObject = copy;
				copy.components.Add(clone);
				map[c] = clone;
			}
			foreach (Transform child in st.children.ToArray())
				CopyTree(child.gameObject, t, map);
			return copy;
		}

		// A copy's fields that pointed into the original's tree point into the copy's tree.
		static void RemapFields(Component c, Dictionary<Object, Object> map)
		{
			for (Type type = c.GetType(); type != null && type != typeof(Component); type = type.BaseType)
				foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					var value = f.GetValue(c) as Object;
					Object mapped;
					if (!ReferenceEquals(value, null) && map.TryGetValue(value, out mapped)) f.SetValue(c, mapped);
				}
		}

		/// <summary>
		/// MemberwiseClone copies every field, private and non-serialized ones included, and leaves
		/// any list or array shared between original and copy; Unity's Instantiate copies only
		/// serialized fields and gives the copy its own lists and arrays.
		/// </summary>
		internal virtual object CloneComponent() { return MemberwiseClone(); }

		public static void Destroy(Object obj) { Engine.DestroyAt(obj, 0); }
		public static void Destroy(Object obj, float t) { Engine.DestroyAt(obj, t); }

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target is Component ? ((Component)target).gameObject : target as GameObject;
			if (go != null) go.transform.root.gameObject.keepOnLoad = true;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true;
		internal bool keepOnLoad;
		internal bool isPrefab;
		Transform ownTransform;

		/// <summary>
		/// Any string can be assigned here, where Unity throws when the tag is not defined in the
		/// project.
		/// </summary>
		public string tag = "Untagged";
		public int layer;

		public GameObject(string name)
		{
			this.name = name;
			ownTransform = new Transform();
			ownTransform.gameObject = this;
			components.Add(ownTransform);
			Engine.objects.Add(this);
		}

		public Transform transform { get { return ownTransform; } }
		public bool activeSelf { get { return active; } }
		internal bool activeInHierarchy
		{
			get
			{
				if (destroyed || isPrefab || !active) return false;
				Transform p = ownTransform.parent;
				return p == null || p.gameObject.activeInHierarchy;
			}
		}

		public void SetActive(bool value)
		{
			if (active == value) return;
			active = value;
			if (value) Engine.Activate(this);
			else Engine.StopInactiveCoroutines();
		}

		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			if (activeInHierarchy) Engine.Awaken(c);
			return c;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType(c) && !c.destroyed) return c;
			return null;
		}

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public Component[] GetComponentsInChildren(Type type)
		{
			var found = new List<Component>();
			Collect(this, type, found);
			return found.ToArray();
		}

		static void Collect(GameObject go, Type type, List<Component> found)
		{
			if (!go.activeInHierarchy) return;
			foreach (Component c in go.components)
				if (type.IsInstanceOfType(c) && !c.destroyed) found.Add(c);
			foreach (Transform child in go.transform.children)
				Collect(child.gameObject, type, found);
		}

		public void SendMessage(string methodName) { SendMessage(methodName, null); }

		public void SendMessage(string methodName, object value)
		{
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour && !c.destroyed) Engine.Call((MonoBehaviour)c, methodName, value);
		}

		public Animation animation { get { return GetComponent<Animation>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public Light light { get { return GetComponent<Light>(); } }
		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		public static GameObject Find(string name)
		{
			if (name.Contains("/"))
			{
				string[] parts = name.TrimStart('/').Split(new[] { '/' }, 2);
				foreach (GameObject go in Engine.objects.ToArray())
					if (go.name == parts[0] && go.transform.parent == null && go.activeInHierarchy)
					{
						Transform t = go.transform.Find(parts[1]);
						if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
					}
				return null;
			}
			foreach (GameObject go in Engine.objects)
				if (go.name == name && go.activeInHierarchy) return go;
			return null;
		}

		public static GameObject FindWithTag(string tag)
		{
			// A tag that is not defined gives null here, where Unity throws for it.
			foreach (GameObject go in Engine.objects)
				if (go.tag == tag && go.activeInHierarchy) return go;
			return null;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			// An undefined tag gives an empty array here; Unity throws.
			return Engine.objects.FindAll(go => go.tag == tag && go.activeInHierarchy).ToArray();
		}
	}
}
