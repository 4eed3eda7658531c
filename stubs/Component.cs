// Stands in for Unity's components: Component, MonoBehaviour, Collider, BoxCollider, Rigidbody, Renderer and its Material.
using System;

namespace UnityEngine {
	public class Component {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string name { get => gameObject.name; set => gameObject.name = value; }
		public Renderer renderer => (Renderer)GetComponent(typeof(Renderer));
		public Collider collider => gameObject.collider;

		public Component GetComponent(Type type) => gameObject.GetComponent(type);
	}

	public class MonoBehaviour : Component {
		/// <summary>
		/// print writes straight to standard output in this stub, unlike Unity, whose print logs
		/// through Debug.Log.
		/// </summary>
		public static void print(object message) => Console.WriteLine(message);
	}

	public class Collider : Component {
		public bool enabled = true;
		public bool isTrigger;
	}

	public class BoxCollider : Collider {
		public Vector3 center;
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class Rigidbody : Component {
		public bool isKinematic;
	}

	public class Renderer : Component {
		public Material material = new Material();
	}

	public class Material {
		public Color color = new Color(1, 1, 1);
	}
}
