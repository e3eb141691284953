/*
 * Turns this object into a touch point that follows the held finger and, in game mode 2, destroys
 * any listed enemy clone it touches. Start caches the controller and sound objects. Update moves
 * the object and enables its collider only while the button is held, so triggers fire only during
 * a touch. OnTriggerEnter2D compares the enemy's sprite colour with the shield colour to reward or
 * penalise, then spawns tinted particles and removes the enemy from the controller's list.
 */
using UnityEngine;
public class DestroyByTouch : MonoBehaviour {

	public GameObject particalExp;
	public AudioClip explosionSound;
	public AudioClip gameOverSound;
	public AudioClip deniedSound;
	GameObject gameController;

	GameObject sounds;

	void Start ()
	{
		// Both lookups run once here and are used in every trigger call, so objects tagged
		// GameController and named Sound must exist when this starts.
		gameController = GameObject.FindGameObjectWithTag("GameController");
		sounds = GameObject.Find("Sound");
	}

	/// <summary>
	/// Hold and drag: while a finger is held the object stands at it with its collider on; with no
	/// finger held its collider is off.
	/// </summary>
	void Update ()
	{
		if (Input.GetMouseButton(0))
		{
			// ScreenToWorldPoint returns a point at the camera's own depth, so z is reset to 0
			// below to keep the object on the play plane.
			Vector3 finger = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			transform.position = new Vector3(finger.x, finger.y, 0);
			GetComponent<Collider2D>().enabled = true;
		}
		else
		{
			GetComponent<Collider2D>().enabled = false;
		}
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		
		if(GameManager.gamemode == 2){
			
			// Enemies are matched only by instance name, so only clones of these listed prefabs
			// react and any other collider is ignored.
			if (other.name == "Enemy(Clone)" || other.name == "Enemy_Sharp(Clone)" || other.name == "Enemy_Square(Clone)" || other.name == "Enemy_Trigger(Clone)" || other.name == "Enemy_Sharp_2(Clone)" || other.name == "Enemy_Sharp_3(Clone)" || other.name == "Enemy_Sharp_4(Clone)" || other.name == "Enemy_Sharp_5(Clone)" ||
			    other.name == "Enemy_06(Clone)" || other.name == "Enemy_07(Clone)" || other.name == "Enemy_08(Clone)" || other.name == "Enemy_09(Clone)" || other.name == "Enemy_10(Clone)" || other.name == "Enemy_11(Clone)" || other.name == "Enemy_12(Clone)" || other.name == "Enemy_13(Clone)" || other.name == "Enemy_14(Clone)" || other.name == "Enemy_15(Clone)" || other.name == "Enemy_16(Clone)" ||
			    other.name == "Enemy_17(Clone)" || other.name == "Enemy_18(Clone)" || other.name == "Enemy_19(Clone)" || other.name == "Enemy_20(Clone)" || other.name == "Enemy_21(Clone)" || other.name == "Enemy_22(Clone)" || other.name == "Enemy_23(Clone)" || other.name == "Enemy_24(Clone)" || other.name == "Enemy_25(Clone)" || other.name == "Enemy_26(Clone)" || other.name == "Enemy_27(Clone)" ||
			    other.name == "Enemy_28(Clone)" || other.name == "Enemy_29(Clone)" || other.name == "Enemy_30(Clone)" || other.name == "Enemy_31(Clone)" || other.name == "Enemy_32(Clone)" || other.name == "Enemy_33(Clone)" || other.name == "Enemy_34(Clone)" || other.name == "Enemy_35(Clone)" || other.name == "Enemy_36(Clone)" || other.name == "Enemy_37(Clone)" || other.name == "Enemy_38(Clone)" ||
			    other.name == "Enemy_39(Clone)" || other.name == "Enemy_40(Clone)" || other.name == "Enemy_41(Clone)" || other.name == "Enemy_42(Clone)" || other.name == "Enemy_43(Clone)" || other.name == "Enemy_44(Clone)" || other.name == "Enemy_45(Clone)" || other.name == "Enemy_46(Clone)" || other.name == "Enemy_47(Clone)" || other.name == "Enemy_48(Clone)")
			{

				// SHIELD CONDITIONAL
				if(other.GetComponentInChildren<SpriteRenderer>().color != LevelsManager.shieldColor )
				{
					// An enemy whose colour differs from the shield colour counts as destroyed:
					// currentDestroy goes up by one and score is added.
					GameManager.currentDestroy++;

					if ( GameManager.enabeldSound )
					{
						sounds.GetComponent<AudioSource>().PlayOneShot(explosionSound, 1);
					}

					GameManager.AddScoreOnly();


					GameObject particals = Instantiate(particalExp, other.transform.position, Quaternion.identity) as GameObject;
					foreach(Transform child in particals.transform)
					{
						if (child.name == "PS"){
							
							
							// The particle child named PS takes the enemy's colour, which is read
							// here before the enemy is destroyed.
							child.GetComponent<ParticleSystem>().startColor = other.GetComponentInChildren<SpriteRenderer>().color;


						}
					}
					GameManager.DestroyedEnemy();
					Destroy(other.gameObject);
					// Unity destroys the object at the end of the frame, so other.transform is
					// still valid for removing it from circels.
					gameController.GetComponent<GameManager>().circels.Remove(other.transform);
				}
				else
				{
					// A shield-coloured enemy costs 5 from currentDestroy and calls lossScore, but
					// it is still exploded and removed like any other.
					GameManager.currentDestroy -= 5;

					// PLAY DENIED SOUND
					if ( GameManager.enabeldSound )
					{
						sounds.GetComponent<AudioSource>().PlayOneShot(deniedSound, 1);
					}

					GameManager.lossScore();

					GameObject particals = Instantiate(particalExp, other.transform.position, Quaternion.identity) as GameObject;
					foreach(Transform child in particals.transform)
					{
						if (child.name == "PS"){
							
							
							child.GetComponent<ParticleSystem>().startColor = other.GetComponentInChildren<SpriteRenderer>().color;


						}
					}
					GameManager.DestroyedEnemy();
					Destroy(other.gameObject);
					gameController.GetComponent<GameManager>().circels.Remove(other.transform);
				
				}

		
			}
		}
	}

}
