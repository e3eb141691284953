/*
 * Runs a short-lived area that destroys enemies it touches, then destroys itself destroyTime
 * seconds after Start, 1 by default. It finds the Sound object by name and the GameController by
 * tag in Start, so both must exist when it spawns. An enemy hit is scored and gets a particle
 * burst in its own sprite color. The enemy is then destroyed, removed from GameManager's circels
 * list and counted down through currentDestroy before DestroyedEnemy runs.
 */
using UnityEngine;
using System.Collections;

public class LeaserCircleManager : MonoBehaviour {

	public GameObject particalExp;
	public AudioClip explosionSound;


	GameObject gameController;
	GameObject sounds;
	public float destroyTime = 1f;
	void Start () {
		sounds = GameObject.Find ("Sound");
		gameController = GameObject.FindGameObjectWithTag ("GameController");
		StartCoroutine ("DestroyObject");

	}



	void Update () {

	}

	void OnTriggerEnter2D (Collider2D other){
		// Uses the same name list as the shield; only clones with these exact names are handled.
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
			foreach (Transform childrenParticl in partExp.transform){
				if (childrenParticl.name == "PS") {
					// The color is read from the enemy before the Destroy call below, while its
					// SpriteRenderer is still reachable.
					childrenParticl.GetComponent<ParticleSystem>().startColor = other.GetComponentInChildren<SpriteRenderer>().color;
				}
			}
			Destroy (other.gameObject);
			// The list holds transforms, so the enemy is removed by the same transform reference
			// that was just scheduled for destruction.
			gameController.GetComponent<GameManager>().circels.Remove(other.transform);
			GameManager.currentDestroy -- ;
			GameManager.DestroyedEnemy ();
			if (GameManager.enabeldSound) {
				sounds.GetComponent<AudioSource> ().PlayOneShot (explosionSound, 1f);
			}
				
				
		}
	}

	IEnumerator DestroyObject (){
		// The object lives destroyTime seconds from Start, whether or not it hits anything.
		yield return new WaitForSeconds (destroyTime);
		Destroy (gameObject);
	}
}
