/*
 * Moves the object each frame straight toward the origin at speed units per second.
 */
using UnityEngine;

public class GiftMovemnet : MonoBehaviour {

	public float speed;
	Vector2 center;

	void Start (){
		center = new Vector2 (0,0);
	}

	void Update () {
		transform.position = Vector2.MoveTowards (transform.position, center , speed * Time.deltaTime); 
	}
}
