// Stands in for the Unity player that runs the scene: frames with Start, Update and trigger entries.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public static class Host {
		public static List<GameObject> objects = new List<GameObject>();
		static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		public static void step(float deltaTime) {
			Time.deltaTime = deltaTime;
			Input.nextFrame();
			List<MonoBehaviour> fresh;
			while ((fresh = behaviours().Where(b => !started.Contains(b)).ToList()).Count > 0) {
				foreach (var b in fresh) {
					started.Add(b);
					call(b, "Start");
				}
			}
			foreach (var b in behaviours()) call(b, "Update");
			// Triggers are checked here, after every Update; Unity reports them from its physics
			// step, which runs before Update.
			triggers();
		}

		public static void clear() {
			objects.Clear();
			started.Clear();
			touching.Clear();
			Input.nextFrame();
			Input.nextFrame();
		}

		static List<MonoBehaviour> behaviours() => objects.Where(o => o.active).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

		static void call(object target, string method, params object[] args) => target.GetType().GetMethod(method)?.Invoke(target, args);

		// Each enabled collider whose object has OnTriggerEnter is told once of each collider it enters, if either is a trigger and either has a Rigidbody on its object or a parent.
		static void triggers() {
			var colliders = objects.Where(o => o.active).SelectMany(o => o.components.OfType<Collider>()).Where(c => c.enabled).ToList();
			var now = new HashSet<(Collider, Collider)>();
			foreach (var a in colliders) {
				var listeners = a.gameObject.components.OfType<MonoBehaviour>().Where(m => m.GetType().GetMethod("OnTriggerEnter") != null).ToList();
				if (listeners.Count == 0) continue;
				foreach (var b in colliders) {
					if (a == b || !(a.isTrigger || b.isTrigger) || !(body(a) || body(b)) || !overlap(a, b)) continue;
					now.Add((a, b));
					if (!touching.Contains((a, b))) {
						foreach (var m in listeners) call(m, "OnTriggerEnter", b);
					}
				}
			}
			touching = now;
		}

		static bool body(Collider c) {
			for (var t = c.transform; t != null; t = t.parent) {
				if (t.gameObject.GetComponent(typeof(Rigidbody)) != null) return true;
			}
			return false;
		}

		// Boxes stand upright, from the place, the box's center and size (a quad's is 1 x 1 x 0) times the scale.
		static bool overlap(Collider a, Collider b) {
			Vector3 ca = centre(a), cb = centre(b), sa = size(a), sb = size(b);
			return 2 * Math.Abs(ca.x - cb.x) < sa.x + sb.x && 2 * Math.Abs(ca.y - cb.y) < sa.y + sb.y && 2 * Math.Abs(ca.z - cb.z) < sa.z + sb.z;
		}

		static Vector3 centre(Collider c) => c.transform.position + scaled(c is BoxCollider box ? box.center : new Vector3(0, 0, 0), c.transform.localScale);

		static Vector3 size(Collider c) => scaled(c is BoxCollider box ? box.size : new Vector3(1, 1, 0), c.transform.localScale);

		static Vector3 scaled(Vector3 v, Vector3 scale) => new Vector3(v.x * scale.x, v.y * scale.y, v.z * scale.z);
	}
}
