/*
 * Moves an object along its own axes from flags that another component sets, so it mirrors the
 * character's motion. Update is empty. All motion happens when doMovement is called, which the
 * character's model does once per frame. Start places it at (0,0,-10) and looks up the GameManager
 * on its parent.
 */
using UnityEngine;

[System.Serializable]
public class CameraMovement : MonoBehaviour {

	public dynamic target;

	public GameManager Manager;
	public bool started;

	public CharacterModel character;

	public bool moveN;
	public bool moveW;
	public bool moveS;
	public bool moveE;
	public bool rotateL;
	public bool rotateR;
	public int speed;
	public bool rolling;
	public bool jumping;
	 
    
	

	public void Start () {
	    transform.position = new Vector3(0,0,-10);
		Manager = (GameManager)gameObject.transform.parent.GetComponent(typeof(GameManager));
		character = Manager.character.model;
		speed = 2;
		rolling = false;
		jumping = false;
	}

	public void Update () {
	    
	}
	
	public void doMovement(){
	  
	// While rolling, only forward motion at the current speed applies and the rotation and
	// direction flags are ignored, matching the character's own roll.
	if(rolling){
        gameObject.transform.Translate(Vector3.up * Time.deltaTime * speed);
        }
    else {
	  
	 
	  if(rotateR)
        gameObject.transform.Rotate(new Vector3(0,0,Time.deltaTime * 160 * speed));
      if(rotateL)
        gameObject.transform.Rotate(new Vector3(0,0,-Time.deltaTime * 160 * speed));
      
      if(moveN)
        gameObject.transform.Translate(Vector3.up * Time.deltaTime * speed);
      if(moveE)
        gameObject.transform.Translate(Vector3.right * Time.deltaTime * speed);
      if(moveS)
        gameObject.transform.Translate(Vector3.down * Time.deltaTime * speed);
      if(moveW)
        gameObject.transform.Translate(Vector3.left * Time.deltaTime * speed);
  	}
	  
	}
}
