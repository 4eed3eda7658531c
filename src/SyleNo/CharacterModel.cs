/*
 * Reads WASD, Q/E and Space each frame and moves and turns its own quad. Each flag and speed
 * change is copied onto the CameraMovement under the GameManager, and its doMovement is then
 * called, so the camera follows the same path. Space starts a half-second roll at speed 10 when
 * blue is set, or else a one-second jump that only changes the tint. Touching objects whose names
 * contain Blue, Red or Yellow toggles the matching flag, and Red also resizes the body.
 */
using UnityEngine;

[System.Serializable]
public class CharacterModel : MonoBehaviour {
    public bool moveN;
public bool moveW;
public bool moveS;
public bool moveE;
public dynamic Manager;
public bool rotateL;
public bool rotateR;
public int speed;
public bool blue;
public bool red;
public bool yellow;
public bool rolling;
public bool jumping;
/// <summary>
/// Elapsed time of the current roll or jump, reset to 0 when either starts.
/// </summary>
public float rjTimer;
public dynamic modelObject;
    

public void Start () {
	speed = 2;
	blue = false;
	red = false;
	yellow = false;
	rolling = false;
}

public void Update (){
   
	// A roll pushes forward at the boosted speed. After 0.5 s the flag, the white tint and speed 2
	// are restored on both this model and the camera.
	if(rolling){
	    rjTimer += Time.deltaTime;
        transform.Translate(Vector3.up * Time.deltaTime * speed);
        if(rjTimer >= 0.5f){
		  rolling = false;
		  renderer.material.color = new Color(1,1,1);
		  Manager.gameObject.GetComponentInChildren(typeof(CameraMovement)).rolling = false;
          speed = 2;
		  Manager.gameObject.GetComponentInChildren(typeof(CameraMovement)).speed = 2;
	    }
        }
	
	// A jump lasts 1 s and changes only the tint, not movement.
	if(jumping){
	    rjTimer += Time.deltaTime;
	    if(rjTimer >= 1){
	      jumping = false;
	      renderer.material.color = new Color(1,1,1);
		  Manager.gameObject.GetComponentInChildren(typeof(CameraMovement)).jumping = false;
	    }
	    
	}
	
	//Movement//
	
	  if(Input.GetKeyUp("w")){
		// Each direction key sets its flag on press and clears it on release, on both objects, so
		// motion lasts while the key is held.
		moveN = false;
		Manager.gameObject.GetComponentInChildren(typeof(CameraMovement)).moveN = false;
		
	  }
	  if(Input.GetKeyDown("w")){
		moveN = true;
		Manager.gameObject.GetComponentInChildren(typeof(CameraMovement)).moveN = true;
		
	  }
	  
	  if(Input.GetKeyUp("a")){
		moveW = false;
		Manager.gameObject.GetComponentInChildren(typeof(CameraMovement)).moveW = false;
		
	  }
	  if(Input.GetKeyDown("a")){
		moveW = true;
		Manager.gameObject.GetComponentInChildren(typeof(CameraMovement)).moveW = true;
		
	  }

	  if(Input.GetKeyUp("s")){
		moveS = false;
		Manager.gameObject.GetComponentInChildren(typeof(CameraMovement)).moveS = false;
		
	  }
	  if(Input.GetKeyDown("s")){
		moveS = true;
		Manager.gameObject.GetComponentInChildren(typeof(CameraMovement)).moveS = true;
		
	  }

	  if(Input.GetKeyUp("d")){
		moveE = false;
		Manager.gameObject.GetComponentInChildren(typeof(CameraMovement)).moveE = false;
		
	  }
	  if(Input.GetKeyDown("d")){
		moveE = true;
		Manager.gameObject.GetComponentInChildren(typeof(CameraMovement)).moveE = true;
		
	  }
	  
	  // E drives rotateL and Q drives rotateR. Each key is ignored while the other rotation is
	  // active, so both are never set at once.
	  if(Input.GetKeyUp("e") && !rotateR ){
		rotateL = false;
		Manager.gameObject.GetComponentInChildren(typeof(CameraMovement)).rotateL = false;
		
	  }
	  if(Input.GetKeyDown("e") && !rotateR ){
		rotateL = true;
		Manager.gameObject.GetComponentInChildren(typeof(CameraMovement)).rotateL = true;
		
	  }
	  
	  if(Input.GetKeyUp("q") && !rotateL ){
		rotateR = false;
		Manager.gameObject.GetComponentInChildren(typeof(CameraMovement)).rotateR = false;
		
	  }
	  if(Input.GetKeyDown("q") && !rotateL ){
		rotateR = true;
		Manager.gameObject.GetComponentInChildren(typeof(CameraMovement)).rotateR = true;
		
	  }


	//Abilities//
	   if(Input.GetKeyDown("space"))
		
	   if(blue){//Blue Color Circle Ability = Faster Rolling
		    // Reached only on the frame Space goes down. Speed rises from 2 to 10, so a 0.5 s roll
		    // covers 5 units instead of 1.
		    renderer.material.color = new Color(0.5f,0.5f,0.5f);
            speed = 10;
			Manager.gameObject.GetComponentInChildren(typeof(CameraMovement)).speed = 10;
		    rolling = true;
			Manager.gameObject.GetComponentInChildren(typeof(CameraMovement)).rolling = true;
			rjTimer = 0;
		} else{//Else = Jump
		   renderer.material.color = new Color(2,2,2);
		   jumping = true;
		   Manager.gameObject.GetComponentInChildren(typeof(CameraMovement)).jumping = true;
		   rjTimer = 0;
		}		
	  
	 // Turning runs at 160 degrees per second per unit of speed, which is 320 at speed 2. Moves
	 // are speed units per second along local axes.
	 if(!rolling){ 
	  if(rotateR)
        transform.Rotate(new Vector3(0,0,Time.deltaTime * 160 * speed));
      if(rotateL)
        transform.Rotate(new Vector3(0,0,-Time.deltaTime * 160 * speed));
      
      if(moveN)
        transform.Translate(Vector3.up * Time.deltaTime * speed);
      if(moveE)
        transform.Translate(Vector3.right * Time.deltaTime * speed);
      if(moveS)
        transform.Translate(Vector3.down * Time.deltaTime * speed);
      if(moveW)
        transform.Translate(Vector3.left * Time.deltaTime * speed);
		}
	// The camera applies the same flags, speed and frame time, so its x and y offset from the
	// character holds while both start unrotated.
	Manager.gameObject.GetComponentInChildren(typeof(CameraMovement)).doMovement();
	
}


/// <summary>
/// Each entry flips the flag, so touching the same circle again turns it off.
/// </summary>
public void OnTriggerEnter( Collider col){
     
	 if(col.gameObject.name.Contains("Blue")){
	    if(blue)
		  blue = false;
		 else
           blue = true;		
	    print("Blue: " + blue);
	 }
	 
	 // Red toggles between single and double scale and sets the box size values to match: 0.25 by
	 // 0.5 becomes 0.5 by 1.
	 if(col.gameObject.name.Contains("Red")){
	    if(red){
		  red = false;
		  transform.localScale = new Vector3(1,1,1);
		  modelObject.GetComponent(typeof(BoxCollider)).size = new Vector3(0.25f,0.5f,10);
		} else {
		red = true;
          transform.localScale = new Vector3(2,2,2);
		  modelObject.GetComponent(typeof(BoxCollider)).size = new Vector3(0.5f,1,10);
		}
		print("Red: " + red);
	   
     }
	 
	 if(col.gameObject.name.Contains("Yellow")){
	    if(yellow)
		  yellow = false;
		 else
           yellow = true;
 		print("Yellow: " + yellow);
	 }
     
	 
}

/// <summary>
/// Clears all direction and rotation flags on this model and the camera. A roll in progress keeps
/// running.
/// </summary>
public void stopMovement(){
   rotateR = false;
   Manager.gameObject.GetComponentInChildren(typeof(CameraMovement)).rotateR = false;
   rotateL = false;
   Manager.gameObject.GetComponentInChildren(typeof(CameraMovement)).rotateL = false;
   moveE = false;
   Manager.gameObject.GetComponentInChildren(typeof(CameraMovement)).moveE = false;
   moveW = false;
   Manager.gameObject.GetComponentInChildren(typeof(CameraMovement)).moveW = false;
   moveS = false;
   Manager.gameObject.GetComponentInChildren(typeof(CameraMovement)).moveS = false;
   moveN = false;
   Manager.gameObject.GetComponentInChildren(typeof(CameraMovement)).moveN = false;
    
}
 
}
