using UnityEngine;

[System.Serializable]
public class ColorCircle : MonoBehaviour {
 
	public void Update () {

	}
}
