/*
 * Empty component marking the quad whose rotation a Monster steers.
 */
using UnityEngine;

[System.Serializable]
public class MonsterModel : MonoBehaviour {


	public void Start () {
	
	}
	
	public void Update () {
	
	}
}
