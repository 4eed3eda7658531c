/*
 * Records its owning Tile and parents this quad under it at the origin.
 */
using UnityEngine;

[System.Serializable]
public class TileWallModel : MonoBehaviour {

    public Tile owner;

    public void init(Tile t){
        owner = t;
        transform.parent = t.transform;
        transform.localPosition = new Vector3(0,0,0);
    }
    
}
