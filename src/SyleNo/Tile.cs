/*
 * Builds a tile's quad and replaces its mesh collider with a one-unit box, which is solid for
 * walls and a trigger otherwise. It then attaches the wall or floor model.
 */
using UnityEngine;

[System.Serializable]
public class Tile : MonoBehaviour{
    public GameObject modelObject;
	public BoxCollider box;

	public void init(string type){
      modelObject = GameObject.CreatePrimitive(PrimitiveType.Quad);
	  modelObject.collider.enabled = false;
	  // The quad stays inactive while components are added and is switched on at the end.
	  modelObject.SetActive(false);
	  if (type == "Wall"){
	  dynamic c = modelObject.AddComponent("TileWallModel");
	    box = (BoxCollider)modelObject.AddComponent("BoxCollider");
		box.center = c.transform.position;
		box.size = new Vector3(1, 1, 1);
      c.init(this);
	  } 
	  else {
	  dynamic c = modelObject.AddComponent("TileFloorModel");
	  	box = (BoxCollider)modelObject.AddComponent("BoxCollider");
		box.center = c.transform.position;
		box.size = new Vector3(1, 1, 1);
		box.isTrigger = true;
      c.init(this);
	  }
	  modelObject.SetActive(true);
	}
}
