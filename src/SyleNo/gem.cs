/*
 * Gives a gem a quad child with a gemModel whose gemType picks the animation.
 */
using UnityEngine;

[System.Serializable]
public class gem : MonoBehaviour {

public gemModel model;

public void init(int type){
	var g = GameObject.CreatePrimitive(PrimitiveType.Quad);
	g.transform.parent = transform;
	g.transform.localPosition = new Vector3(0,0,0);
	model = (gemModel)g.AddComponent("gemModel");
	model.gemType = type;
}

}
