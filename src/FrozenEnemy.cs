using UnityEngine;

public class FrozenEnemy : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Alpha comes from GameManager.alphaColor on a 0–255 scale and is reapplied every frame.
        this.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameManager.alphaColor / 255);
    }
}
