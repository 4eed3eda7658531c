/*
 * Makes a quad a trigger circle. Index 0, 1 or 2 gives the name and colour Blue, Red or Yellow and
 * places it at x = -3, 0 or 3, y = -3.
 */
using UnityEngine;

[System.Serializable]
public class ColorCircle : MonoBehaviour {
 
	public void init(int color){
		var names = new string[]{"Blue", "Red", "Yellow"};
		var colors = new Color[]{new Color(0,0,1), new Color(1,0,0), new Color(1,1,0)};
		name = names[color];
		renderer.material.color = colors[color];
		collider.isTrigger = true;
		transform.position = new Vector3(3 * color - 3, -3, 0);
	}

	public void Update () {

	}
}
