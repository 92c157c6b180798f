/*
 * Fades every checkpoint in the array to 0.2 alpha, then raises the first to 0.8 and stores this
 * object's position in a static field.
 */
using UnityEngine;

[System.Serializable]
public class CarCheckpoint : MonoBehaviour {
	
	public Transform[] checkPointArray;

	[System.NonSerialized]
	public static int currentCheckpoint;
	[System.NonSerialized]
	public static int currentLap;
	[System.NonSerialized]
	public static Vector3 startPos;


	public virtual void  Start (){
		//Make the checkpoints mostly transparent
		foreach (Transform _child in checkPointArray) {
			// Color is a struct, so the copy is edited and assigned back.
			Color _color = _child.renderer.material.color;
			_color.a = .2f;
			_child.renderer.material.color = _color;
		}
		//Make the 1st checkpoint visible
		Color _firstColor = checkPointArray[0].renderer.material.color;
		_firstColor.a = .8f;
		checkPointArray[0].renderer.material.color = _firstColor;
		startPos = transform.position;
	}
}
