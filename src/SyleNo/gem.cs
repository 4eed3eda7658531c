using UnityEngine;

[System.Serializable]
public class gem : MonoBehaviour {

public gemModel model;

}
