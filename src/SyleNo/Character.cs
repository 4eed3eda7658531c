using UnityEngine;

[System.Serializable]
public class Character : MonoBehaviour {

public CharacterModel model;




}
