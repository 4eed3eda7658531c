/*
 * Drives an enemy that circles the player. Each frame it strafes right, turns its quad child
 * toward the hero, and steps forward or back to hold about two units of distance. Position changes
 * go to this object and rotation stays on the child MonsterModel. Every move follows the child's
 * axes, scaled by frame time, moveSpeed and an optional multiplier.
 */
using UnityEngine;

[System.Serializable]
public class Monster : MonoBehaviour{
public MonsterModel model;
public Character hero;
public float moveSpeed;
public float turnSpeed;

/// <summary>
/// Speeds are 1.5 units and 180 degrees per second.
/// </summary>
public void init(Character c){
	hero = c;
	var g = GameObject.CreatePrimitive(PrimitiveType.Quad);
	g.transform.parent = transform;
	g.transform.localPosition = new Vector3(0,0,0);
	model = (MonsterModel)g.AddComponent("MonsterModel");
	moveSpeed = 1.5f;
	turnSpeed = 180;
}

public void move(){
	   move(1);
	}
	
	public void move(float multiplier){
	   // Moves the parent along the child's facing, so turning the child steers the motion.
	   transform.position = transform.position + model.transform.up * Time.deltaTime * moveSpeed * multiplier;
	}
	
	public void moveBack(){
	   moveBack(1);
	}
	
	public void moveBack(float multiplier){
	   transform.position = transform.position + (-1) * model.transform.up * Time.deltaTime * moveSpeed * multiplier;
	}
	
	public void moveLeft(){
	   moveLeft(1);
	}
	
	public void moveLeft(float multiplier){
	   transform.position = transform.position + (-1) * model.transform.right * Time.deltaTime * moveSpeed * multiplier;
	}
	
	public void moveRight(){
	   moveRight(1);
	}
	
	public void moveRight(float multiplier){
	   transform.position = transform.position + 1 * model.transform.right * Time.deltaTime * moveSpeed * multiplier;
	}
	
	public void turnRight(float m){
	   model.transform.eulerAngles = model.transform.eulerAngles + new Vector3 (0, 0, Time.deltaTime * turnSpeed * m * -1);
	}
	
	public void turnRight(){
	   turnRight(1);
	}
	
	public void turnLeft(float m){
	   model.transform.eulerAngles = model.transform.eulerAngles + new Vector3 (0, 0, Time.deltaTime * turnSpeed * m * 1);
	}
	
	public void turnLeft(){
	   turnLeft(1);
	}

public float distanceToHero(){//Great for scanning the area around the player.
	var deltaVector = model.transform.position - hero.model.transform.position;
	return Vector3.Magnitude(deltaVector);
}

public void turnToHero(float multiplier){
	var deltaVector = model.transform.position - hero.model.transform.position;
	// deltaVector points from hero to monster, so angle is the z rotation at which the child's up
	// axis points away from the hero. Example: with the hero straight below, angle is 0. At z = 10
	// the test gives 10 < 180, so z grows until near 180, where up faces the hero.
	var angle = Mathf.Atan2(deltaVector.y, deltaVector.x)* Mathf.Rad2Deg - 90;
	if (angle < 0){angle += 360;}
	var TurnLeft = -1;
	if ((model.transform.eulerAngles.z + (360 - angle)) % 360 < 180){//exterior angle test
		TurnLeft = 1;
	} 
	model.transform.eulerAngles = model.transform.eulerAngles + new Vector3 (0, 0, Time.deltaTime * turnSpeed * TurnLeft * multiplier);
}

public void turnToHero(){
	turnToHero(1);
}

public void Update(){
   circlingBehaviour(2);
}

public void circlingBehaviour(float distance){
   moveRight();
   turnToHero();
   if (distanceToHero() <= distance){
		moveBack();
   } else {
       move();
   }
}
}
