// Stands in for Unity's GameObject: a named object of the scene that holds components.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public enum PrimitiveType { Quad }

	public class GameObject {
		public string name = "GameObject";
		public Transform transform;
		public bool activeSelf = true;
		internal List<Component> components = new List<Component>();

		public GameObject() {
			transform = (Transform)add(new Transform());
			Host.objects.Add(this);
		}

		internal bool active => activeSelf && (transform.parent == null || transform.parent.gameObject.active);

		public Collider collider => (Collider)GetComponent(typeof(Collider));

		/// <summary>
		/// This stub gives a quad a bare Renderer and Collider, unlike Unity, which gives it a
		/// MeshFilter, MeshRenderer and MeshCollider.
		/// </summary>
		public static GameObject CreatePrimitive(PrimitiveType type) {
			var g = new GameObject();
			g.name = type.ToString();
			g.add(new Renderer());
			g.add(new Collider());
			return g;
		}

		public Component AddComponent(string className) => add((Component)Activator.CreateInstance(find(className)));

		Component add(Component c) {
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		static Type find(string name) {
			foreach (var a in AppDomain.CurrentDomain.GetAssemblies()) {
				var t = a.GetType(name) ?? a.GetType("UnityEngine." + name);
				if (t != null) return t;
			}
			foreach (var file in Directory.GetFiles(AppContext.BaseDirectory, "*.dll")) {
				try {
					var t = Assembly.LoadFrom(file).GetType(name);
					if (t != null) return t;
				} catch (BadImageFormatException) { }
			}
			throw new ArgumentException("No class named " + name);
		}

		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

		public Component GetComponentInChildren(Type type) => GetComponent(type) ?? transform.children
			.Where(c => c.gameObject.activeSelf)
			.Select(c => c.gameObject.GetComponentInChildren(type))
			.FirstOrDefault(c => c != null);

		/// <summary>
		/// Only the flag is set here, unlike Unity, which also calls OnEnable or OnDisable.
		/// </summary>
		public void SetActive(bool value) {
			activeSelf = value;
		}
	}
}
