/*
 * Runs the gift popup. StartGiftSystem tints the four circle sides from GameManager's colors and
 * starts the popup animation. It also picks and saves a random reward, and shows the touch area
 * one second later. A touch spawns a gift at a random top or bottom position, turned toward the
 * origin. When an object named GiftFinish(Clone) enters this trigger, the popup opens and shows
 * the reward text; four seconds later it hands control back to GameManager and deactivates itself.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class GiftController : MonoBehaviour {

	/// <summary>
	/// Set in Start. StartGiftSystem reaches every field through this, so it must not run before
	/// this component has started, or instance is null.
	/// </summary>
	private static GiftController instance;
	public GameObject giftPrefab;
	public GameObject explosion;
	public GameObject sounds;
	public GameObject touchObj;
	public GameObject cong_Text;
	public GameObject[] circleSides;
	public GameObject gameManager;

	public SpriteRenderer _SR;
	public AudioClip explosionSound;
	public AudioClip congSound;

	public Sprite[] prize;
	

	void Start (){
		instance = this;
	}


	void Update () {

	}

	public static void StartGiftSystem (){
		// Each of the four sides takes the GameManager color at the same index, so colors needs at
		// least four entries.
		instance.circleSides[0].GetComponent<SpriteRenderer>().color = instance.gameManager.GetComponent<GameManager>().colors[0];
		instance.circleSides[1].GetComponent<SpriteRenderer>().color = instance.gameManager.GetComponent<GameManager>().colors[1];
		instance.circleSides[2].GetComponent<SpriteRenderer>().color = instance.gameManager.GetComponent<GameManager>().colors[2];
		instance.circleSides[3].GetComponent<SpriteRenderer>().color = instance.gameManager.GetComponent<GameManager>().colors[3];
		instance.GetComponent<Animator> ().enabled = true;
		instance.GetComponent<Animator> ().Play("ShowGiftPopUp");
		instance.GetComponent<Animator> ().SetBool ("Open",false);
		instance.GetComponent<Animator> ().SetBool ("Exit",false);
		instance.StartCoroutine ("enabelButton");
		instance.StartCoroutine ("ChangeImageSp");
	}
	IEnumerator ChangeImageSp (){

		// The integer Range excludes its max, so values run 0 to 8. Each tool pair has a 2 in 9
		// chance, and 8 gives 30 stars with a 1 in 9 chance. The reward is granted and saved here,
		// 0.1 s after the popup opens and before any touch.
		int chooseImage = Random.Range (0,9);
		yield return new WaitForSeconds (0.1f);
		instance._SR.sprite = prize [chooseImage];
		if (chooseImage == 0 || chooseImage == 4) {
			ToolsManager.totalIce ++;
			cong_Text.GetComponent<Text> ().text = "1";
			PlayerPrefs.SetInt ("IceSave",ToolsManager.totalIce);
		}
		if (chooseImage == 1 || chooseImage == 5) {
			ToolsManager.totalLeasr ++;
			cong_Text.GetComponent<Text> ().text = "1";
			PlayerPrefs.SetInt ("LeaserSave",ToolsManager.totalLeasr);
		}
		if (chooseImage == 2 || chooseImage == 6) {
			ToolsManager.totalShield ++;
			cong_Text.GetComponent<Text> ().text = "1";
			PlayerPrefs.SetInt ("ShieldSave",ToolsManager.totalShield);
		}
		if (chooseImage == 3 || chooseImage == 7) {
			ToolsManager.totalShoot ++;
			cong_Text.GetComponent<Text> ().text = "1";
			PlayerPrefs.SetInt ("ShotSave",ToolsManager.totalShoot);
		}
		if (chooseImage == 8 || chooseImage == 9) {
			GameManager.totalstars += 30;
			cong_Text.GetComponent<Text> ().text = "30";
			PlayerPrefs.SetInt ("TotalStarsSave",GameManager.totalstars);
		}
	}
	IEnumerator enabelButton (){
		yield return new WaitForSeconds (1f);
		instance.touchObj.SetActive (true);
	}

	public void ScreenTouched (){
		StartCoroutine (StartGift());
		// touchObj is shown again only by enabelButton, so hiding it here keeps a second touch
		// from spawning another gift.
		touchObj.SetActive (false);
	}

	IEnumerator StartGift (){
		// Integer overloads: x is -4 to 3 and y is 0 to 19. A y below 10 places the gift at 6,
		// else at -6, an even split between top and bottom.
		float spawnPosX = Random.Range(-4,4);
		float spawnPosY = Random.Range(0,20);
		yield return new WaitForEndOfFrame ();
		if (spawnPosY < 10f) {
					spawnPosY = 6f;
				} else {
			spawnPosY = -6f;
		}
		yield return new WaitForEndOfFrame ();
		GameObject spawn = Instantiate (giftPrefab, new Vector2(spawnPosX, spawnPosY), Quaternion.identity) as GameObject;
		spawn.transform.LookAt (new Vector3 (spawn.transform.rotation.x, spawn.transform.rotation.y, 0));
		spawn.transform.LookAt (new Vector3 (0, 0, 0));
		// The Vector2 converts to (x, 270, 0) euler angles, so a gift spawned at x 0 gets this
		// fixed rotation instead of the LookAt result.
		if (spawnPosX == 0f) {
			spawn.transform.eulerAngles = new Vector2 (spawn.transform.eulerAngles.x, 270 );
		}
	}

	void OnTriggerEnter2D (Collider2D other){
		if (other.name == "GiftFinish(Clone)") {
			Instantiate (explosion, other.transform.position, Quaternion.identity);
			if (GameManager.enabeldSound) {
				sounds.GetComponent<AudioSource> ().PlayOneShot (explosionSound, 1f);
			}
			Destroy (other.gameObject);
			GetComponent<Animator> ().SetBool ("Open",true);

			StartCoroutine ("ClosePopup");
			cong_Text.SetActive (true);
			if (GameManager.enabeldSound) {
				sounds.GetComponent<AudioSource> ().PlayOneShot (congSound, 1f);
			}

		}
	}

	IEnumerator ClosePopup (){

		// After 3 s the text hides and Exit is set, and after 1 s more giftTaken is cleared and
		// AfterGift runs, four seconds in all after the hit.
		yield return new WaitForSeconds (3f);
		cong_Text.SetActive (false);

		GetComponent<Animator> ().SetBool ("Exit",true);

		yield return new WaitForSeconds (1f);

		GameManager.giftTaken = false;
		GameManager.AfterGift ();
		// The Animator stays enabled while the object is switched off; StartGiftSystem enables and
		// replays it on the next gift.
		GetComponent<Animator> ().enabled = true;
		gameObject.SetActive (false);

	}


}
