/*
 * Destroys enemies that enter its trigger and has no lifetime of its own. Unlike the circle
 * variant, the burst takes this object's sprite color, not the enemy's. Its root particle renderer
 * is also moved to the Particle sorting layer. Each hit adds score, removes the enemy from
 * GameManager's circels list, lowers currentDestroy and calls DestroyedEnemy.
 */
using UnityEngine;

public class LeaserController : MonoBehaviour {


	public GameObject particalExp;
	public GameObject sounds;
	public AudioClip explosionSound;

	/// <summary>
	/// Found by tag in Start, so an object tagged GameController must exist before this spawns.
	/// </summary>
	GameObject gameController;

	void Start () {
		gameController = GameObject.FindGameObjectWithTag ("GameController");
	}


	void Update () {
	
	}


	void OnTriggerEnter2D (Collider2D other){
		// Enemies are recognized only by these exact clone names.
		if (other.name == "Enemy(Clone)" || other.name == "Enemy_Sharp(Clone)" || other.name == "Enemy_Square(Clone)"
			|| other.name == "Enemy_Trigger(Clone)" || other.name == "Enemy_Sharp_2(Clone)" || other.name == "Enemy_Sharp_3(Clone)" || other.name == "Enemy_Sharp_4(Clone)" || other.name == "Enemy_Sharp_5(Clone)"
			|| other.name == "Enemy_06(Clone)" || other.name == "Enemy_07(Clone)" || other.name == "Enemy_08(Clone)" || other.name == "Enemy_09(Clone)" || other.name == "Enemy_10(Clone)"
			|| other.name == "Enemy_11(Clone)" || other.name == "Enemy_12(Clone)" || other.name == "Enemy_13(Clone)" || other.name == "Enemy_14(Clone)" || other.name == "Enemy_15(Clone)"
			|| other.name == "Enemy_16(Clone)" || other.name == "Enemy_17(Clone)" || other.name == "Enemy_18(Clone)" || other.name == "Enemy_19(Clone)" || other.name == "Enemy_20(Clone)"
			|| other.name == "Enemy_21(Clone)" || other.name == "Enemy_22(Clone)" || other.name == "Enemy_23(Clone)" || other.name == "Enemy_24(Clone)" || other.name == "Enemy_25(Clone)"
			|| other.name == "Enemy_26(Clone)" || other.name == "Enemy_27(Clone)" || other.name == "Enemy_28(Clone)" || other.name == "Enemy_29(Clone)" || other.name == "Enemy_30(Clone)"
			|| other.name == "Enemy_31(Clone)" || other.name == "Enemy_32(Clone)" || other.name == "Enemy_33(Clone)" || other.name == "Enemy_34(Clone)" || other.name == "Enemy_35(Clone)"
			|| other.name == "Enemy_36(Clone)" || other.name == "Enemy_37(Clone)" || other.name == "Enemy_38(Clone)" || other.name == "Enemy_39(Clone)" || other.name == "Enemy_40(Clone)"
			|| other.name == "Enemy_41(Clone)" || other.name == "Enemy_42(Clone)" || other.name == "Enemy_43(Clone)" || other.name == "Enemy_44(Clone)" || other.name == "Enemy_45(Clone)"
			|| other.name == "Enemy_46(Clone)" || other.name == "Enemy_47(Clone)" || other.name == "Enemy_48(Clone)") {

			GameManager.AddScore ();
			GameObject partExp = Instantiate (particalExp, other.transform.position,Quaternion.identity) as GameObject;
			// GetComponentInChildren checks the effect's root first, so only the first
			// ParticleSystem it finds is recolored.
			partExp.GetComponentInChildren<ParticleSystem>().startColor = GetComponent<SpriteRenderer>().color;
			// The effect prefab needs a ParticleSystem and a Renderer on its root object for this
			// line to work.
			partExp.GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingLayerName = "Particle";
			Destroy (other.gameObject);
			gameController.GetComponent<GameManager>().circels.Remove(other.transform);
			GameManager.currentDestroy -- ;
			GameManager.DestroyedEnemy ();
			// Sound plays only while GameManager's shared enabeldSound is on; sounds is assigned
			// in the inspector.
			if (GameManager.enabeldSound) {
				sounds.GetComponent<AudioSource> ().PlayOneShot (explosionSound, 1f);
			}
			}
	}
}
