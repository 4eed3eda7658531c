/*
 * Builds the player's body: a quad child with a kinematic rigidbody, a box collider and the
 * CharacterModel that handles input, linked to the GameManager.
 */
using UnityEngine;

[System.Serializable]
public class Character : MonoBehaviour {

public CharacterModel model;

public void init(GameManager m){
	var g = GameObject.CreatePrimitive(PrimitiveType.Quad);
	g.transform.parent = transform;
	g.transform.localPosition = new Vector3(0,0,0);
	g.collider.enabled = false;
	var box = (BoxCollider)g.AddComponent("BoxCollider");
	// The depth of 10 lets the flat box reach objects at other z values, such as tiles at z = 1.
	box.size = new Vector3(0.25f,0.5f,10);
	var body = (Rigidbody)g.AddComponent("Rigidbody");
	body.isKinematic = true;
	model = (CharacterModel)g.AddComponent("CharacterModel");
	model.Manager = m;
	model.modelObject = g;
}




}
