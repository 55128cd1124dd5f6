// Stand-in for the Unity engine, not Unity itself: the object model that the scripts use
// (Object, GameObject, Component, MonoBehaviour, Transform), plain enough to run them here.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		// A destroyed object compares equal to null, as in Unity.
		public static bool operator ==(Object a, Object b)
		{
			return IsNull(a) ? IsNull(b) : !IsNull(b) && ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return other is Object o ? this == o : other == null && IsNull(this);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		static bool IsNull(Object o)
		{
			return ReferenceEquals(o, null) || o.destroyed;
		}

		/// <summary>
		/// Clones the object's whole GameObject with its children and components. References into
		/// the original's own hierarchy point at the clone's counterparts.
		/// </summary>
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			GameObject source = original as GameObject ?? (original as Component).gameObject;
			var map = new Dictionary<Object, Object>();
			GameObject clone = source.CloneInto(map, null);
			clone.name = source.name + "(Clone)";
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			foreach (Object copy in map.Values)
			{
				for (System.Type type = copy.GetType(); copy is MonoBehaviour && type != typeof(MonoBehaviour); type = type.BaseType)
				{
					foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (field.GetValue(copy) is Object value && map.TryGetValue(value, out Object counterpart))
						{
							field.SetValue(copy, counterpart);
						}
					}
				}
			}
			Engine.Awaken(clone);
			return (T)map[original];
		}

		public static void Destroy(Object obj)
		{
			Engine.destroying.Add(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			(target as GameObject ?? (target as Component).gameObject).kept = true;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool kept;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Engine.objects.Add(this);
		}

		public bool activeSelf { get; private set; } = true;

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
			// No OnEnable or OnDisable is sent here, unlike Unity.
			Engine.Awaken(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			Engine.Awaken(this);
			return component;
		}

		public T GetComponent<T>() where T : class
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public void SendMessage(string methodName, object value = null)
		{
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
			{
				// A missing receiver is skipped silently here, whereas Unity's default logs an
				// error.
				script.Call(methodName, value);
			}
		}

		public static GameObject Find(string name)
		{
			// Only the whole name matches here, whereas Unity also accepts paths with slashes.
			return Engine.Active().FirstOrDefault(o => o.name == name);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return FindGameObjectsWithTag(tag).FirstOrDefault();
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.Active().Where(o => o.tag == tag).ToArray();
		}

		internal GameObject CloneInto(Dictionary<Object, Object> map, Transform parent)
		{
			var copy = new GameObject(name) { tag = tag, activeSelf = activeSelf };
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localRotation = transform.localRotation;
			copy.transform.localScale = transform.localScale;
			map[this] = copy;
			map[transform] = copy.transform;
			foreach (Component component in components.Where(c => c != transform))
			{
				Component clone = component.Clone();
				clone.gameObject = copy;
				copy.components.Add(clone);
				map[component] = clone;
			}
			foreach (Transform child in transform.children)
			{
				child.gameObject.CloneInto(map, copy.transform);
			}
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public string tag
		{
			get { return gameObject.tag; }
			set { gameObject.tag = value; }
		}

		public T GetComponent<T>() where T : class
		{
			return gameObject.GetComponent<T>();
		}

		internal Component Clone()
		{
			// Every field is copied here, private ones included, whereas Unity copies only
			// serialized fields.
			var clone = (Component)MemberwiseClone();
			if (clone is MonoBehaviour script)
			{
				script.awoken = script.started = false;
			}
			return clone;
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken, started;
		static readonly Dictionary<(System.Type, string), MethodInfo> methods = new Dictionary<(System.Type, string), MethodInfo>();

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Engine.Step(new Engine.Scheduled { owner = this, routine = routine });
			return new Coroutine();
		}

		public void Invoke(string methodName, float time)
		{
			Engine.scheduled.Add(new Engine.Scheduled { owner = this, due = Engine.now + time, method = methodName });
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}

		/// <summary>
		/// Calls a method by name, whatever its access, as Unity's messages do. An exception is
		/// printed and the frame goes on.
		/// </summary>
		internal void Call(string methodName, params object[] args)
		{
			if (destroyed)
			{
				return;
			}
			var key = (GetType(), methodName);
			if (!methods.TryGetValue(key, out MethodInfo method))
			{
				methods[key] = method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			}
			if (method == null)
			{
				return;
			}
			try
			{
				ParameterInfo[] parameters = method.GetParameters();
				object result = method.Invoke(this, args.Take(parameters.Length).Select((a, i) => a is string s ? System.Convert.ChangeType(s, parameters[i].ParameterType) : a).ToArray());
				if (result is IEnumerator routine)
				{
					StartCoroutine(routine);
				}
			}
			catch (TargetInvocationException e)
			{
				Debug.Log(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
			}
		}
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;
		internal List<Transform> children = new List<Transform>();
		Transform parentTransform;

		/// <summary>
		/// Setting the parent keeps the local values, so a child moves with its parent.
		/// </summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public Vector3 position
		{
			// The parent's rotation and scale are ignored here, unlike Unity.
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public Quaternion rotation
		{
			// Only the local rotation is used, and the parent's is not composed with it.
			get { return localRotation; }
			set { localRotation = value; }
		}
	}
}
