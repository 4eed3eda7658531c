using UnityEngine;

[System.Serializable]
public class TileWallModel : MonoBehaviour {

    public Tile owner;
    
}
