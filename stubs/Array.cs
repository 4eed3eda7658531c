// Stands in for UnityScript's Array: a list that grows as things are added.
using System.Collections.Generic;

namespace UnityScript.Lang {
	public class Array {
		List<object> items = new List<object>();

		public int length => items.Count;

		public void Add(object item) {
			items.Add(item);
		}
	}
}
