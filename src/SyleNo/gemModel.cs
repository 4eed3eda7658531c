/*
 * Animates a gem quad from elapsed time according to gemType: 1 spins, 2 bobs, 3 pulses in size
 * and 4 pulses in colour. Other values leave it still.
 */
using UnityEngine;

[System.Serializable]
public class gemModel : MonoBehaviour {

public int gemType;

public float clock;

public void Start(){
	clock = 0;
}

public void Update () {
  clock += Time.deltaTime;
  if (gemType == 1){
	transform.eulerAngles = new Vector3(0,0, 360 * clock);//Rotate over time
  } 
  if (gemType == 2){
	transform.localPosition = new Vector3(0, 0.2f * Mathf.Sin(5 * clock), 0);//Bob up and down over time
  }
  
  if (gemType == 3){
	// Width and height swing between 0.5 and 1.5.
	transform.localScale = new Vector3(1 + 0.5f * Mathf.Sin(3 * clock), 1 + 0.5f * Mathf.Sin(3 * clock), 1);
  }
  
    if (gemType == 4){
	// Each channel swings between 0.5 and 1.5.
	renderer.material.color = new Color(1 + 0.5f * Mathf.Sin(8 * clock), 1 + 0.5f * Mathf.Sin(8 * clock), 1 + 0.5f * Mathf.Sin(8 * clock));
  }
  
}
}
