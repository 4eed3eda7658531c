using UnityEngine;

[System.Serializable]
public class TileFloorModel : MonoBehaviour {

    public Tile owner;
    
}
