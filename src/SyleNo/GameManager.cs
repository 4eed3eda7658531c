/*
 * Builds the scene at startup. Empty parent objects group the scene's objects, and then the
 * camera, the player, three circles, one monster targeting the player, a walled tile grid and four
 * gems are created. Each add method makes a GameObject, attaches a component by name, parents and
 * places it, then calls its init.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class GameManager : MonoBehaviour {
public GameObject characterFolder;
public GameObject monsterFolder;
public GameObject tileFolder;
public Character character;
public Array monsters;
public Array tiles;
public GameObject colorFolder;
public GameObject camera;
public GameObject gemFolder;



/// <summary>
/// Folders must exist before the add calls that parent into them. The character must exist before
/// the monster that targets it. CameraMovement reads Manager.character in its own Start, after this
/// method has set it.
/// </summary>
public void Start (){
	characterFolder = new GameObject();
	characterFolder.name = "Character";

	monsterFolder = new GameObject();
	monsterFolder.name = "Monsters";
	monsters = new Array();

	tileFolder = new GameObject();
	tileFolder.name = "Tiles";
	tiles = new Array();

	colorFolder = new GameObject();
	colorFolder.name = "Color Circles";

	gemFolder = new GameObject();
	gemFolder.name = "Gems";

	camera = new GameObject();
	camera.name = "Camera";
	// CameraMovement finds this manager through its parent, so this parenting is required.
	camera.transform.parent = transform;
	camera.AddComponent("CameraMovement");

	addCharacter(0,0);

	addCircle(0);
	addCircle(1);
	addCircle(2);


	addMonster(4,3,character);

	protolevelInit();

	addGem(-6,6,1);
	addGem(-2,6,2);
	addGem(2,6,3);
	addGem(6,6,4);
	
}

public void Update (){
}

public void addCharacter(float x, float y){
	var g = new GameObject();
    dynamic c = g.AddComponent("Character");
	c.transform.parent = characterFolder.transform;
	c.transform.position = new Vector3(x, y, 0);
	c.init(this);
	character = c;
	c.name = "CharacterScript";
}

public void addCircle(int color){
	var g = GameObject.CreatePrimitive(PrimitiveType.Quad);
	dynamic c = g.AddComponent("ColorCircle");
	c.transform.parent = colorFolder.transform;
	c.init(color);
}

public void addGem(float x, float y, int type){
	var g = new GameObject();
	dynamic c = g.AddComponent("gem");
	c.transform.parent = gemFolder.transform;
	c.transform.position = new Vector3(x, y, 0);
	c.init(type);
}

public void addMonster(float x, float y, Character c){
	var g = new GameObject();
    dynamic m = g.AddComponent("Monster");
	m.transform.parent = monsterFolder.transform;
	m.transform.position = new Vector3(x, y, 0);
	m.init(c);
	monsters.Add(m);
	// The count is read after adding, so names start at Monster1. Tiles are numbered the same way.
	m.name = "Monster" + monsters.length;
}


public void addTile(float x, float y, string t){
	var g = new GameObject();
    dynamic c = g.AddComponent("Tile");
	c.transform.parent = tileFolder.transform;
	c.transform.position = new Vector3(x, y, 1);
	c.init(t);
	tiles.Add(c);
	c.name = "Tile" + tiles.length;
}

/// <summary>
/// Creates a tile at every integer point from -10 to 10 on both axes, 441 in all. The 80 on the
/// border are walls and the 361 inside are floors.
/// </summary>
public void protolevelInit(){ 
    for (var x = -10; x <= 10; x++){
		for (var y = -10; y <= 10; y++){
            if (x == -10 || x == 10 || y == -10 || y == 10){
				addTile(x,y,"Wall");
			} else {
				addTile(x,y,"Floor");
			}
		}
	}
}

}
