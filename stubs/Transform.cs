// Stands in for Unity's Transform: place, turn about z and scale, each kept relative to the parent.
// A parent's scale is not handed on to its children: the game scales none that has any.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public class Transform : Component {
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		internal List<Transform> children = new List<Transform>();
		Transform parentTransform;
		float angle;

		public Transform parent {
			get => parentTransform;
			set {
				var place = position;
				var turn = worldAngle;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = place;
				angle = turn - parentAngle;
			}
		}

		float parentAngle => parentTransform == null ? 0 : parentTransform.worldAngle;
		float worldAngle => parentAngle + angle;

		public Vector3 position {
			get => parentTransform == null ? localPosition : parentTransform.position + turned(localPosition, parentAngle);
			set => localPosition = parentTransform == null ? value : turned(value - parentTransform.position, -parentAngle);
		}

		public Vector3 eulerAngles {
			get => new Vector3(0, 0, (worldAngle % 360 + 360) % 360);
			set => angle = value.z - parentAngle;
		}

		public Vector3 up => turned(Vector3.up, worldAngle);
		public Vector3 right => turned(Vector3.right, worldAngle);

		public void Translate(Vector3 translation) {
			position = position + turned(translation, worldAngle);
		}

		public void Rotate(Vector3 eulers) {
			// Only z is used; Unity's Rotate also turns about x and y.
			angle += eulers.z;
		}

		static Vector3 turned(Vector3 v, float degrees) {
			var cos = (float)Math.Cos(degrees * Math.PI / 180);
			var sin = (float)Math.Sin(degrees * Math.PI / 180);
			return new Vector3(cos * v.x - sin * v.y, sin * v.x + cos * v.y, v.z);
		}
	}
}
