/*
 * Runs a timed shield that destroys enemies it touches. While the shared static enabelShield is
 * true, Update counts endTime down. At zero it restores the timer, plays the hide animation and
 * deactivates the object two seconds later. Each enemy entering the trigger is scored, dropped
 * from GameManager's circels list, destroyed and replaced by a particle burst in its own color.
 */
using UnityEngine;
using System.Collections;

public class GreenShieldManager : MonoBehaviour {

	public static GreenShieldManager instance;
	public GameObject particalExp;
	public GameObject sounds;
	public AudioClip explosionSound;

	GameObject gameController;

	public static bool enabelShield;

	/// <summary>
	/// Holds the inspector value of endTime captured in Start, so ReaetSpeed can restore the full
	/// duration. Example: an endTime of 10 means the shield lasts 10 seconds of frames with
	/// enabelShield true.
	/// </summary>
	float startTime;
	public float endTime = 10f;


	void Start (){
		instance = this;
		gameController = GameObject.FindGameObjectWithTag ("GameController");
		startTime = endTime;
	}

	void Update () {
		if (enabelShield == true) {
			endTime -= Time.deltaTime;	
			if (endTime <= 0) {
				// DesactiveObject restores endTime through ReaetSpeed before the flag is cleared,
				// so the next activation gets the full duration again.
				DesactiveObject ();
				enabelShield = false;
			}
		}
	}

	void OnTriggerEnter2D (Collider2D other){
		// Only prefab clones with these exact names count as enemies; any other name passes
		// through untouched.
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
			gameController.GetComponent<GameManager>().circels.Remove(other.transform);
			// Destroy takes effect at the end of the frame, so other.transform and its renderer
			// are still readable for the burst below.
			Destroy (other.gameObject);
			GameObject partExp = Instantiate (particalExp, other.transform.position,Quaternion.identity) as GameObject;
			foreach (Transform childrenParticl in partExp.transform){
				// Only children named PS are recolored, to the first SpriteRenderer color found on
				// the enemy or its children.
				if (childrenParticl.name == "PS") {
					childrenParticl.GetComponent<ParticleSystem>().startColor = other.GetComponentInChildren<SpriteRenderer>().color;
				}
			}

			// Lowers GameManager's shared count before DestroyedEnemy runs, so that call sees the
			// updated value.
			GameManager.currentDestroy -- ;
			GameManager.DestroyedEnemy ();
			if (GameManager.enabeldSound) {
				sounds.GetComponent<AudioSource> ().PlayOneShot (explosionSound, 1f);
			}
				
		}
	}

	void  DesactiveObject (){
		ReaetSpeed();
		GetComponent<Animator> ().SetBool ("HideObj",true);
		GetComponent<Animator> ().Play ("HideShieldAnim");
		StartCoroutine ("RemoveObj");

	}

	IEnumerator RemoveObj (){
		// The two-second wait lets the hide animation play before the object is switched off.
		yield return new WaitForSeconds (2f);
		GetComponent<Animator> ().SetBool ("HideObj",false);
		gameObject.SetActive (false);
	}


	public void ReaetSpeed (){
		endTime = startTime;
	}

}
