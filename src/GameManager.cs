/*
 * Runs a one-screen arcade game with four modes held in the static gamemode: PlayNow sets 0,
 * ScoredButton 1, ColeredButton 2 and ShapsButton 3. Enemies are spawned around the screen edge
 * and aimed at the centre. Each mode button plays a door transition and may show a tutorial. It
 * then runs a timed countdown that resets round state and starts the self-restarting SpawnColor
 * coroutine. Kills reported through AddScore and DestroyedEnemy raise scores, shorten the spawn
 * interval and speed enemies up; in mode 0 a remaining count of zero calls PlayerWin, which
 * advances and saves the level. GameOver resets the target, and both end screens share one
 * ad-counting rule; most state is static and reached through the static instance that Start
 * assigns.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using ArabicSupport;
using UnityEngine.Advertisements;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;
using UnityEngine.SocialPlatforms.Impl;
using CompleteProject;


/// <summary>
/// Start stores this component in the static instance, which every static method dereferences, so
/// one scene object is expected to carry it and static calls made before Start runs find instance
/// null.
/// </summary>
public class GameManager : MonoBehaviour 
{
	public static GameManager instance;
	/// <summary>
	/// Chooses the spawning, scoring and speed-up rules; 0, 1, 2 and 3 are set by PlayNow,
	/// ScoredButton, ColeredButton and ShapsButton respectively.
	/// </summary>
	public static int gamemode;

	/// <summary>
	/// IncreaseSpeed checks this cap before adding, so the speed can finish one step above it.
	/// </summary>
	public float maxSpeed;
	/// <summary>
	/// Degrees added to destroyedParent's z rotation on every frame while RotateCircle is set, so a
	/// quarter turn takes more frames, and more time, at a lower frame rate.
	/// </summary>
	public float rotateSpeed;

	/// <summary>
	/// Raised only by AddScore, not by AddScoreOnly, and saved under TotalStarsSave.
	/// </summary>
	public static int totalstars; 

	public static int score;
	/// <summary>
	/// Lifetime score, loaded from TotalScoreSave in LoadSaveFiles and saved again on every kill.
	/// </summary>
	public static int totalScore;
	/// <summary>
	/// Kills in the current round; every countdown coroutine zeroes it, lossScore takes 5 from it
	/// and PauseGameButton shows it.
	/// </summary>
	public static int levelScore;
	public static Text staticScoreText;

	public GameObject enemyPrefab;
	public GameObject giftPrefab;
	public GameObject colorsParent;
	public GameObject colorsButtons;

	public GameObject mainMenu;
	public GameObject gameArea;
	public GameObject gameOver;
	public GameObject buttons;
	public GameObject gameOverPartical;
	public GameObject sounds;
	public GameObject leaserPrefab;
	public GameObject door;
	public GameObject getReadyText;
	public GameObject winPopup;
	public GameObject levelParent;
	public GameObject destroyedParent;
	public GameObject winScalle;
	public GameObject slowEffect;
	public GameObject shieldObj;
	public GameObject leaserCircle;
	public GameObject tools;
	public GameObject tutorialObject;
	public GameObject tutorialText;
	public GameObject giftPopup;
	public GameObject shopObject;
	public GameObject nextLevelText;
	public GameObject exitPopup;
	public GameObject guidImages;
	public GameObject[] videoAdsObj_Stars;
	public GameObject[] videoAdsObj_Tools;
	public GameObject leaderBoard;
	public GameObject inappObject;
	public GameObject pauseObj;
	public GameObject settingsObject;
	public GameObject roundColor;
	public GameObject achivmentsObj;
	public GameObject chnageLanguge;
	public GameObject gameCenter;
	public GameObject modesMenu;
	public GameObject[] spawnEnemyPrefab;
	public GameObject switchObj;
	public GameObject drawLineObj;
	public GameObject[] shapsObj;
	public GameObject rotateSwitch;
	public GameObject[] ShapsEnemyPrefab;
	public GameObject[] colliders;

	public GameObject coloredTutorial;
	public GameObject shapsTutorial;
	public GameObject[] coloresLine;
	public GameObject removeadsPopup;
	public GameObject purchaserObject;

	public GameObject menuTotalScore;
	public GameObject pasueText;
	public GameObject settingsParent;


	/// <summary>
	/// Copied into staticSpwanTime at Start and again at each countdown: every time in mode 1, and
	/// in GetReady only up to level 10.
	/// </summary>
	public float spawnTime;
	/// <summary>
	/// Starting enemy speed, copied into staticEnemySpeed and startedEnemySpeed at Start.
	/// </summary>
	public float enemySpeed;

	/// <summary>
	/// Seconds SpawnColor waits between spawns in modes 0 and 1; AddScore shrinks it towards 1.8.
	/// </summary>
	public static float staticSpwanTime = 3.0f;
	public static float startedStaticSpawnTime = 2.0f;
	public static int gamerunning;

	/// <summary>
	/// Base speed each round starts from; GetReady raises it to 2.3, 2.6 or 2.8 from levels 11, 21
	/// and 31, and nothing in this class lowers it again.
	/// </summary>
	public static float startedEnemySpeed;
	/// <summary>
	/// Live enemy speed shared with other components: iceffect halves it, IncreaseSpeed raises it
	/// and every countdown resets it to startedEnemySpeed.
	/// </summary>
	public static float staticEnemySpeed;

	/// <summary>
	/// Needs at least four entries, because SpawnColor maps its colour roll to indexes 0 to 3 and
	/// roundColor is tinted with index 0.
	/// </summary>
	public Color[] colors ;


	/// <summary>
	/// Kills required to clear the current level; loaded from EnemyDestroiedSave and raised by one
	/// on every win.
	/// </summary>
	public static int needToDestroy;
	/// <summary>
	/// Restored into needToDestroy when a round is lost or abandoned; PlayerWin raises both by one,
	/// so they stay equal after a win.
	/// </summary>
	public static int needToDestroyStart;


	/// <summary>
	/// Remaining kills shown in mode 0; DestroyedEnemy wins the level once it is zero or less.
	/// Level starts reset it to needToDestroy, and nothing in this class lowers it.
	/// </summary>
	public static int currentDestroy;
	/// <summary>
	/// Kills in the current round, zeroed by every countdown and reduced by 5 in lossScore; modes 1
	/// to 3 display it, and gifts can spawn only once it exceeds 3.
	/// </summary>
	private static int currentDestroied;
	/// <summary>
	/// In mode 0, SpawnColor keeps its loop going only while this is above zero; the other modes
	/// ignore it. It is reset to needToDestroy whenever a level starts or the player returns home.
	/// </summary>
	public static int currentEnemies;

	/// <summary>
	/// Loaded from FirstTimeSave; 0 means the guide has not been seen. The first play saves 1 but
	/// leaves this in-memory copy at 0 for the rest of the launch.
	/// </summary>
	public  static int firstTimePlay;
	public static int currentLevel = 1;
	public static bool enabeldSound = true;
	/// <summary>
	/// Start sets it to true and the Tutorial coroutine clears it, so the animated demo plays once
	/// per launch.
	/// </summary>
	public static bool FirstPlayToday = true;

	public Text scoreText;

	public Text level_Text;
	public Text destroyNeeded_Text;
	public Text[] destroyNeededTexts;
	public Text WinTexts;

	public Text MenuTotalScore;
	public Text totalScoreWin;
	public Text pausescore;
	public Text pauseHighScore;

	public AudioClip buttonsPressed;
	public AudioClip[] WinSounds;
	public AudioClip slowMotion;
	public AudioClip gameStart;
	public AudioClip showGASound;
	public AudioClip[] backGroundSound;
	public AudioClip getReady;
	public AudioClip guidSound;

	/// <summary>
	/// Seconds left on the visual freeze; Update counts it down in scaled time and sets it back to
	/// 15 when it runs out.
	/// </summary>
	public static float frozenTime = 15.0f;
	/// <summary>
	/// Delay before ResetSpeed doubles the speed again; it matches the 15 s starting value of
	/// frozenTime.
	/// </summary>
	private static float frozenTimeOut = 15.0f;

	/// <summary>
	/// Update recomputes it on every frozen frame as frozenTime / 0.05, so it falls from 300 to 0;
	/// with 7.5 s left it is 150.
	/// </summary>
	public static float alphaColor = 255.0f;
	private static bool frozenMode = false;
	/// <summary>
	/// The pending ResetSpeed; a new round stops it, as its speed reset already ends the freeze.
	/// </summary>
	private static Coroutine resetSpeed;

	/// <summary>
	/// Target z angle of the current quarter turn: 90, 180, 270, then 0, which stands for the full
	/// turn.
	/// </summary>
	public float nextRotation;
	/// <summary>
	/// Set by DestroyedEnemy on each kill; Update clears it once the circle reaches nextRotation.
	/// </summary>
	public bool RotateCircle;

	public float testSpeed;
	public string[] winWords;

	/// <summary>
	/// Counted up on every win and every loss and never reset in this class; with showAds at 2 or
	/// more an interstitial is shown after each end screen.
	/// </summary>
	public static int showAds;
	/// <summary>
	/// Counted with showAds; from 10 on, a video ad is chosen instead of an interstitial.
	/// </summary>
	public static int showVideoAd;
	/// <summary>
	/// Allows one gift per round: SpawnColor clears it when a gift spawns, and the mode 0 and mode
	/// 1 countdowns set it again; the mode 2 and mode 3 countdowns leave it false.
	/// </summary>
	public static bool enabelGift;
	/// <summary>
	/// When set, both end-of-round paths show the gift popup instead of their screen, and AfterGift
	/// shows the skipped screen later.
	/// </summary>
	public static bool giftTaken = false;
	/// <summary>
	/// Records whether the round ended in a win, so AfterGift knows which screen to show.
	/// </summary>
	public static bool playerWinGame= false;

	public static GameObject staticleaserObj;
	private GameObject LocalLanugage;
	public static Text stringLevel_text;
	public static Text stringDestroyNeeded_Text;

	/// <summary>
	/// Index of the destroyNeededTexts label that is written next; DestroyedEnemy advances it
	/// round-robin.
	/// </summary>
	private int currenttext;
	private int bgSound;
	/// <summary>
	/// Screen that ShopButton hid, so CloseShope can restore it: 0 is the main menu, 1 the
	/// game-over panel and 2 the win popup.
	/// </summary>
	private int isGameOver;

	public static Color giftColor;

	/// <summary>
	/// Per-launch flag: while it is 0 the colored-mode tutorial is shown. OnColeredButton sets it
	/// to 1, and HomeButton sets it back to 0.
	/// </summary>
	private static int coloredStard;
	/// <summary>
	/// Same role for shapes mode, but HomeButton sets it to 1, so after a return home the shapes
	/// tutorial is skipped.
	/// </summary>
	private static int shapsStart;

	public int testStars;
	public Text frameRateText;

	public float testcurrentEnemies,testdestroiedEnemies;

	private static int totalEnemy;
	/// <summary>
	/// Objects whose child named "Frozeen" Update toggles during a freeze; null entries are skipped
	/// there. PauseBackToHome destroys these objects and clears the list.
	/// </summary>
	public List<Transform> circels = new List<Transform>();

	// Use this for initialization
	void Start() 
	{
		// Inspector references and values are mirrored into statics so that static methods such as
		// AddScore and PlayerWin can reach them.
		staticScoreText = scoreText;

		staticSpwanTime = spawnTime;
		startedStaticSpawnTime = spawnTime;

		gameOver.SetActive(false);
		gameArea.SetActive(false);
		staticEnemySpeed = enemySpeed;
		instance  = this;
		staticleaserObj = leaserPrefab;
		stringLevel_text = level_Text;
		stringDestroyNeeded_Text = destroyNeeded_Text;
		startedEnemySpeed = staticEnemySpeed;
		enabelGift = true;
		FirstPlayToday = true;
		giftPopup.SetActive(false);
		// Save data loads after a 0.1 s delay, so currentLevel, totalScore and LocalLanugage keep
		// their defaults for the first frames.
		StartCoroutine("LoadSaveFiles");

		if (PlayerPrefs.GetInt(string.Empty) >= 0)
		{
		}


		// Starts the FPS readout, which reschedules itself every half second.
		StartCoroutine(CheckFrams());
	}
		

	void Awake () 
	{

	}

	void Update()
	{
		testcurrentEnemies = needToDestroy;
		testdestroiedEnemies = currentEnemies;
		testSpeed = staticEnemySpeed;

	

		// Keeps the colour buttons at colorsParent's z angle on every frame and overwrites any x
		// or y rotation they had.
		colorsButtons.transform.rotation = Quaternion.Euler(0, 0, colorsParent.transform.eulerAngles.z);

		// While frozen, each tracked circle's "Frozeen" child is enabled again on every frame, so
		// circles added during the freeze also show it.
		if(frozenMode)
		{
            if (  circels.Count > 0 )
            {
                foreach (Transform child in circels)
                {
                    if (child != null)
                    {
                        foreach (Transform child2 in child)
                        {
                            if (child2.name == "Frozeen")
                            {
                                child2.gameObject.SetActive(true);
                            }
                        }
                    }
                }
            }
			
			frozenTime -= Time.deltaTime;
			// Example: with 15 s left alphaColor is 300, and with 3 s left it is 60.
			alphaColor = frozenTime / 0.050f;

			// At expiry the overlays are hidden and the timer is reset; the speed is restored
			// separately by ResetSpeed.
			if(frozenTime <= 0)
			{
                foreach (Transform child in circels)
                {
                    if (child != null)
                    {
                        foreach (Transform child2 in child)
                        {
                            if (child2.name == "Frozeen")
                            {
                                child2.gameObject.SetActive(false);
                            }
                        }
                    }
                }

                frozenTime = 15.0f;
				frozenMode = false;
            }

		}

		// Turns the circle by rotateSpeed degrees per frame until it passes the next quarter mark,
		// then stops.
		if(RotateCircle)
		{
			destroyedParent.transform.Rotate(Vector3.forward * rotateSpeed);
			// A target of 0 means the last quarter: the circle stops once z reads 355 or more,
			// snaps back to the start pose and aims for 90 next.
			if(nextRotation == 0)
			{
				if(destroyedParent.transform.eulerAngles.z >= 355)
				{
					destroyedParent.transform.eulerAngles = new Vector3(0, 180,0);
					nextRotation += 90;
					RotateCircle = false;
				}
			}else
			{
				// Example: with a target of 180, rotation stops once z reads 180 or more and the
				// target becomes 270; after 270 it becomes 360, which is stored as 0.
				if(destroyedParent.transform.eulerAngles.z >= nextRotation)
				{
					nextRotation += 90;
					if(nextRotation == 360)
					{
						nextRotation = 0;
					}
					RotateCircle = false;
				}

			}

		}
			// Escape opens the exit popup and freezes scaled time; closeExitPopup sets timeScale
			// back to 1.
			if( Input.GetKey( "escape" ) )
			{
				exitPopup.SetActive(true);
				Time.timeScale = 0f;
			}

	}

	/// <summary>
	/// Spawns one enemy or gift per pass, then waits an interval that depends on the mode and
	/// starts itself again by name, which lets StopCoroutine("SpawnColor") end the chain. Each
	/// object is placed near the screen edge and turned to face the origin.
	/// </summary>
	private IEnumerator SpawnColor()
	{
		// Modes 1 and 2 pick an index from 0 to 49, so spawnEnemyPrefab needs 50 entries; mode 3
		// picks 0 to 3 from ShapsEnemyPrefab; mode 0 uses whatever enemyPrefab holds at the time.
		if(gamemode >= 1 && gamemode < 3)
		{
			enemyPrefab = spawnEnemyPrefab[Random.Range(0,50)];
		}

		if(gamemode >= 3)
		{
			enemyPrefab = ShapsEnemyPrefab[Random.Range(0,4)];
		}

		// In mode 0 the chain ends once currentEnemies is no longer above zero; the other modes
		// spawn until they are stopped.
		if(currentEnemies > 0 || gamemode >= 1 )
		{
			// The gift-capable branch needs a gift still allowed this round, a level of 3 or
			// higher, and more than three kills this round.
			if(enabelGift && currentLevel >= 3 && currentDestroied > 3)
			{
				// The integer Random.Range excludes its max: spawnEnemy is 0 to 59 and picks one
				// of six zones, and choosenColor is 0 to 19.
				int spawnEnemy = UnityEngine.Random.Range(0,60);
				int choosenColor = UnityEngine.Random.Range(0,20);

				// The rolls are taken before this end-of-frame wait and used after it.
				yield return new WaitForEndOfFrame();

				// Colour buckets: 0 to 5 give colour 0, 6 to 10 give 1, 11 to 15 give 2 and 16 to
				// 19 give 3, so colour 0 has 6 chances in 20 and colour 3 has 4.
				if(choosenColor <= 5)
				{
					choosenColor= 0;
				}

				if(choosenColor > 5 && choosenColor <= 10)
				{
					choosenColor = 1;
				}
				if(choosenColor > 10 && choosenColor <= 15)
				{
					choosenColor = 2;
				}
				if(choosenColor > 15)
				{
					choosenColor = 3;
				}

				// Zones: 0 to 10 is the right side low, 11 to 20 the right side high, 21 to 30 the
				// left side low, 31 to 40 the left side high, 41 to 50 the bottom edge and 51 to
				// 59 the top edge.
				if(spawnEnemy <= 10 )
				{
					// chooseEnemy is 0 to 12; a roll of 11 or 12, 2 chances in 13, spawns a gift
					// instead of an enemy.
					int chooseEnemy = UnityEngine.Random.Range(0, 13);

					// The integer overload is used, so y is -6 or -5.
					float spawnPostionY = UnityEngine.Random.Range(-6, -4);



					Vector2 enemySpawnPosition = new Vector2(4,spawnPostionY);



					if(chooseEnemy <= 10)
					{
						GameObject enemy = Instantiate(enemyPrefab,enemySpawnPosition,Quaternion.identity) as GameObject;
						// The sprite and the child named "ParticleSystem" both get the chosen
						// colour, so they match.
						enemy.GetComponentInChildren<SpriteRenderer>().color = colors[choosenColor];

						foreach (Transform child in enemy.transform)
						{
							if(child.name == "ParticleSystem")
							{
								child.GetComponent<ParticleSystem>().startColor = colors[choosenColor];
							}
						}

						// LookAt turns the object's forward axis towards the origin, where every
						// spawn is aimed.
						enemy.transform.LookAt(new Vector3(0 , 0 ,0));


					}else
					{
						// A gift stores its colour in giftColor and clears enabelGift, so no
						// further gift spawns until a countdown enables gifts again.
						GameObject enemy = Instantiate(giftPrefab,enemySpawnPosition,Quaternion.identity) as GameObject;
						enemy.transform.LookAt(new Vector3(enemy.transform.rotation.x , enemy.transform.rotation.y, 0));

						enemy.transform.LookAt(new Vector3(0 , 0 ,0));
						enemy.GetComponentInChildren<SpriteRenderer>().color = colors[choosenColor];
						giftColor = colors[choosenColor];
						enabelGift = false;
					}

				}
				if(spawnEnemy >= 11 && spawnEnemy <= 20 )
				{
					int chooseEnemy = UnityEngine.Random.Range(0, 13);

					float spawnPostionY = UnityEngine.Random.Range(6, 4);



					Vector2 enemySpawnPosition = new Vector2(4,spawnPostionY);



					if(chooseEnemy <= 10)
					{
						GameObject enemy = Instantiate(enemyPrefab,enemySpawnPosition,Quaternion.identity) as GameObject;
						enemy.GetComponentInChildren<SpriteRenderer>().color = colors[choosenColor];

						foreach (Transform child in enemy.transform)
						{
							if(child.name == "ParticleSystem")
							{
								child.GetComponent<ParticleSystem>().startColor = colors[choosenColor];
							}
						}

						enemy.transform.LookAt(new Vector3(0 , 0 ,0));



					}else
					{
						GameObject enemy = Instantiate(giftPrefab,enemySpawnPosition,Quaternion.identity) as GameObject;
						enemy.transform.LookAt(new Vector3(enemy.transform.rotation.x , enemy.transform.rotation.y, 0));

						enemy.transform.LookAt(new Vector3(0 , 0 ,0));
						enemy.GetComponentInChildren<SpriteRenderer>().color = colors[choosenColor];
						giftColor = colors[choosenColor];
						enabelGift = false;
					}

				}
				if(spawnEnemy >= 21 && spawnEnemy <= 30 )
				{
					int chooseEnemy = UnityEngine.Random.Range(0, 13);

					float spawnPostionY = UnityEngine.Random.Range(-6,-4);



					Vector2 enemySpawnPosition = new Vector2(-4,spawnPostionY);



					if(chooseEnemy <= 10)
					{
						GameObject enemy = Instantiate(enemyPrefab,enemySpawnPosition,Quaternion.identity) as GameObject;
						enemy.GetComponentInChildren<SpriteRenderer>().color = colors[choosenColor];

						foreach (Transform child in enemy.transform)
						{
							if(child.name == "ParticleSystem")
							{
								child.GetComponent<ParticleSystem>().startColor = colors[choosenColor];
							}
						}

						enemy.transform.LookAt(new Vector3(0 , 0 ,0));



					}else
					{
						GameObject enemy = Instantiate(giftPrefab,enemySpawnPosition,Quaternion.identity) as GameObject;
						enemy.transform.LookAt(new Vector3(enemy.transform.rotation.x , enemy.transform.rotation.y, 0));

						enemy.transform.LookAt(new Vector3(0 , 0 ,0));
						enemy.GetComponentInChildren<SpriteRenderer>().color = colors[choosenColor];
						giftColor = colors[choosenColor];
						enabelGift = false;
					}

				}
				if(spawnEnemy >= 31 && spawnEnemy <= 40 )
				{
					int chooseEnemy = UnityEngine.Random.Range(0, 13);

					float spawnPostionY = UnityEngine.Random.Range(6,4);



					Vector2 enemySpawnPosition = new Vector2(-4,spawnPostionY);



					if(chooseEnemy <= 10)
					{
						GameObject enemy = Instantiate(enemyPrefab,enemySpawnPosition,Quaternion.identity) as GameObject;
						enemy.GetComponentInChildren<SpriteRenderer>().color = colors[choosenColor];

						foreach (Transform child in enemy.transform)
						{
							if(child.name == "ParticleSystem")
							{
								child.GetComponent<ParticleSystem>().startColor = colors[choosenColor];
							}
						}

						enemy.transform.LookAt(new Vector3(0 , 0 ,0));


					}else
					{
						GameObject enemy = Instantiate(giftPrefab,enemySpawnPosition,Quaternion.identity) as GameObject;
						enemy.transform.LookAt(new Vector3(enemy.transform.rotation.x , enemy.transform.rotation.y, 0));

						enemy.transform.LookAt(new Vector3(0 , 0 ,0));
						enemy.GetComponentInChildren<SpriteRenderer>().color = colors[choosenColor];
						giftColor = colors[choosenColor];
						enabelGift = false;
					}

				}
				if(spawnEnemy >= 41 && spawnEnemy <= 50 )
				{
					int chooseEnemy = UnityEngine.Random.Range(0, 13);

					// x is an integer from -4 to 3; at exactly 0 the object sits straight below
					// the origin, and its angles are set directly further down.
					float spawnPostionX = UnityEngine.Random.Range(-4, 4);



					Vector2 enemySpawnPosition = new Vector2(spawnPostionX,-6);



					if(chooseEnemy <= 10)
					{
						GameObject enemy = Instantiate(enemyPrefab,enemySpawnPosition,Quaternion.identity) as GameObject;
						enemy.GetComponentInChildren<SpriteRenderer>().color = colors[choosenColor];

						foreach (Transform child in enemy.transform)
						{
							if(child.name == "ParticleSystem")
							{
								child.GetComponent<ParticleSystem>().startColor = colors[choosenColor];
							}
						}

						enemy.transform.LookAt(new Vector3(0 , 0 ,0));
						// Straight below or above the origin, the angles become (x, 270, 0),
						// because the Vector2 converts to a Vector3 with z set to 0.
						if(spawnPostionX == 0)
						{
							enemy.transform.eulerAngles =  new Vector2(enemy.transform.eulerAngles.x, 270);
						}


					}else
					{
						GameObject enemy = Instantiate(giftPrefab,enemySpawnPosition,Quaternion.identity) as GameObject;
						enemy.transform.LookAt(new Vector3(enemy.transform.rotation.x , enemy.transform.rotation.y, 0));

						enemy.transform.LookAt(new Vector3(0 , 0 ,0));
						if(spawnPostionX == 0)
						{
							enemy.transform.eulerAngles =  new Vector2(enemy.transform.eulerAngles.x, 270);
						}
						enemy.GetComponentInChildren<SpriteRenderer>().color = colors[choosenColor];
						giftColor = colors[choosenColor];
						enabelGift = false;
					}

				}

				if(spawnEnemy >= 51)
				{
					int chooseEnemy = UnityEngine.Random.Range(0, 13);

					float spawnPostionX = UnityEngine.Random.Range(-4, 4);



					Vector2 enemySpawnPosition = new Vector2(spawnPostionX,6);



					if(chooseEnemy <= 10)
					{
						GameObject enemy = Instantiate(enemyPrefab,enemySpawnPosition,Quaternion.identity) as GameObject;
						enemy.GetComponentInChildren<SpriteRenderer>().color = colors[choosenColor];

						foreach (Transform child in enemy.transform)
						{
							if(child.name == "ParticleSystem")
							{
								child.GetComponent<ParticleSystem>().startColor = colors[choosenColor];
							}
						}

						enemy.transform.LookAt(new Vector3(0 , 0 ,0));
						if(spawnPostionX == 0)
						{
							enemy.transform.eulerAngles =  new Vector2(enemy.transform.eulerAngles.x, 270);
						}


					}else
					{
						// This gift also tints its particle system, found with
						// GetComponentInChildren rather than by name.
						GameObject enemy = Instantiate(giftPrefab,enemySpawnPosition,Quaternion.identity) as GameObject;
						enemy.GetComponentInChildren<SpriteRenderer>().color = colors[choosenColor];
						enemy.GetComponentInChildren<ParticleSystem>().startColor = colors[choosenColor];
						enemy.transform.LookAt(new Vector3(enemy.transform.rotation.x , enemy.transform.rotation.y, 0));

						enemy.transform.LookAt(new Vector3(0 , 0 ,0));
						if(spawnPostionX == 0)
						{
							enemy.transform.eulerAngles =  new Vector2(enemy.transform.eulerAngles.x, 270);
						}
						enemy.GetComponentInChildren<SpriteRenderer>().color = colors[choosenColor];
						giftColor = colors[choosenColor];
						enabelGift = false;
					}

				}
				
				
				
			}else if(currentEnemies > 0 || gamemode >= 1 )
			{
				// Branch without gifts: the same six zones, with colours drawn from 0 to 11 and
				// split evenly, three values per colour.
				int spawnEnemy = UnityEngine.Random.Range(0,60);
				int choosenColor = UnityEngine.Random.Range(0,12);

				yield return new WaitForEndOfFrame();

				if(choosenColor <= 2)
				{
					choosenColor= 0;
				}

				if(choosenColor > 2 && choosenColor <= 5)
				{
					choosenColor = 1;
				}
				if(choosenColor > 5 && choosenColor <= 8)
				{
					choosenColor = 2;
				}
				if(choosenColor >= 9)
				{
					choosenColor = 3;
				}

				if(spawnEnemy <= 10 )
				{
					// chooseEnemy is 0 to 9 here, so the enemy test always passes and this branch
					// never spawns a gift.
					int chooseEnemy = UnityEngine.Random.Range(0, 10);

					float spawnPostionY = UnityEngine.Random.Range(-6, -4);



					Vector2 enemySpawnPosition = new Vector2(4,spawnPostionY);



					if(chooseEnemy <= 10)
					{
						GameObject enemy = Instantiate(enemyPrefab,enemySpawnPosition,Quaternion.identity) as GameObject;
						enemy.GetComponentInChildren<SpriteRenderer>().color = colors[choosenColor];

						foreach (Transform child in enemy.transform)
						{
							if(child.name == "ParticleSystem")
							{
								child.GetComponent<ParticleSystem>().startColor = colors[choosenColor];
							}
						}

						enemy.transform.LookAt(new Vector3(0 , 0 ,0));

					}
				}
				if(spawnEnemy >= 11 && spawnEnemy <= 20 )
				{
					int chooseEnemy = UnityEngine.Random.Range(0, 10);

					float spawnPostionY = UnityEngine.Random.Range(6, 4);



					Vector2 enemySpawnPosition = new Vector2(4,spawnPostionY);



					if(chooseEnemy <= 10)
					{
						GameObject enemy = Instantiate(enemyPrefab,enemySpawnPosition,Quaternion.identity) as GameObject;
						enemy.GetComponentInChildren<SpriteRenderer>().color = colors[choosenColor];

						foreach (Transform child in enemy.transform)
						{
							if(child.name == "ParticleSystem")
							{
								child.GetComponent<ParticleSystem>().startColor = colors[choosenColor];
							}
						}

						enemy.transform.LookAt(new Vector3(0 , 0 ,0));

					}
				}
				if(spawnEnemy >= 21 && spawnEnemy <= 30 )
				{
					int chooseEnemy = UnityEngine.Random.Range(0, 10);

					float spawnPostionY = UnityEngine.Random.Range(-6,-4);



					Vector2 enemySpawnPosition = new Vector2(-4,spawnPostionY);



					if(chooseEnemy <= 10)
					{
						GameObject enemy = Instantiate(enemyPrefab,enemySpawnPosition,Quaternion.identity) as GameObject;
						enemy.GetComponentInChildren<SpriteRenderer>().color = colors[choosenColor];

						foreach (Transform child in enemy.transform)
						{
							if(child.name == "ParticleSystem")
							{
								child.GetComponent<ParticleSystem>().startColor = colors[choosenColor];
							}
						}
						enemy.transform.LookAt(new Vector3(0 , 0 ,0));

					}
				}
				if(spawnEnemy >= 31 && spawnEnemy <= 40 )
				{
					int chooseEnemy = UnityEngine.Random.Range(0, 10);

					float spawnPostionY = UnityEngine.Random.Range(6,4);



					Vector2 enemySpawnPosition = new Vector2(-4,spawnPostionY);



					if(chooseEnemy <= 10)
					{
						GameObject enemy = Instantiate(enemyPrefab,enemySpawnPosition,Quaternion.identity) as GameObject;
						enemy.GetComponentInChildren<SpriteRenderer>().color = colors[choosenColor];

						foreach (Transform child in enemy.transform)
						{
							if(child.name == "ParticleSystem")
							{
								child.GetComponent<ParticleSystem>().startColor = colors[choosenColor];
							}
						}

						enemy.transform.LookAt(new Vector3(0 , 0 ,0));

					}
				}
				if(spawnEnemy >= 41 && spawnEnemy <= 50 )
				{
					int chooseEnemy = UnityEngine.Random.Range(0, 10);

					float spawnPostionX = UnityEngine.Random.Range(-4, 4);



					Vector2 enemySpawnPosition = new Vector2(spawnPostionX,-6);



					if(chooseEnemy <= 10)
					{
						GameObject enemy = Instantiate(enemyPrefab,enemySpawnPosition,Quaternion.identity) as GameObject;
						enemy.GetComponentInChildren<SpriteRenderer>().color = colors[choosenColor];

						foreach (Transform child in enemy.transform)
						{
							if(child.name == "ParticleSystem")
							{
								child.GetComponent<ParticleSystem>().startColor = colors[choosenColor];
							}
						}

						enemy.transform.LookAt(new Vector3(0 , 0 ,0));
						if(spawnPostionX == 0)
						{
							enemy.transform.eulerAngles =  new Vector2(enemy.transform.eulerAngles.x, 270);
						}

					}
				}
				
				if(spawnEnemy >= 51)
				{
					int chooseEnemy = UnityEngine.Random.Range(0, 10);

					float spawnPostionX = UnityEngine.Random.Range(-4, 4);



					Vector2 enemySpawnPosition = new Vector2(spawnPostionX,6);



					if(chooseEnemy <= 10)
					{
						GameObject enemy = Instantiate(enemyPrefab,enemySpawnPosition,Quaternion.identity) as GameObject;
						enemy.GetComponentInChildren<SpriteRenderer>().color = colors[choosenColor];

						foreach (Transform child in enemy.transform)
						{
							if(child.name == "ParticleSystem")
							{
								child.GetComponent<ParticleSystem>().startColor = colors[choosenColor];
							}
						}

						enemy.transform.LookAt(new Vector3(0 , 0 ,0));
						if(spawnPostionX == 0)
						{
							enemy.transform.eulerAngles =  new Vector2(enemy.transform.eulerAngles.x, 270);
						}

					}
				}
			}


			// Interval: staticSpwanTime in modes 0 and 1, a random 0.2 to 1 s in mode 2, and 2 to
			// 3.5 s in mode 3.
			if(gamemode == 0 || gamemode == 1)
			{
				yield return new WaitForSeconds(staticSpwanTime);
			}else
				if(gamemode == 2)
				{
					yield return new WaitForSeconds(Random.Range(0.2f,1));
				}else
					if(gamemode == 3)
					{
						yield return new WaitForSeconds(Random.Range(2f,3.5f));
					}
			// Restarting by name keeps the chain stoppable with the same string.
			StartCoroutine("SpawnColor");
		}



	}

	/// <summary>
	/// Records one kill and stars. It raises every score counter, shortens the spawn interval in
	/// modes 0 and 1, refreshes the menu and win totals, saves the totals, and has the leaderboard
	/// and achievement components check their state. Example in mode 0 from 3.0 s: after 10 kills
	/// the interval is 2.5 s, and it stops shrinking once it is no longer above 1.8 s.
	/// </summary>
	public static void AddScore()
	{
		TotalScore.score++;
		currentDestroied++;
		totalScore++;
		totalstars++;
		levelScore++;
		score++;
		if(gamemode == 0 || gamemode == 1 )
		{
			// Mode 1 shrinks the interval twice as fast, 0.1 s per kill against 0.05 s.
			if(staticSpwanTime > 1.8f)
			{
				if(gamemode == 0)
				{
					staticSpwanTime -= 0.050f;
				}else

					if(gamemode == 1)
					{
						staticSpwanTime -= 0.1f;
					}
					
			}
		}
		// The same string is written to the Text and to the FixArabic component's text field.
		instance.MenuTotalScore.text = instance.MenuTotalScore.GetComponent<FixArabic>().text = localization.totalScoreText + totalScore;
		// Totals are saved on every kill, not only at the end of a round.
		PlayerPrefs.SetInt("TotalScoreSave", totalScore);
		PlayerPrefs.SetInt("TotalStarsSave", totalstars);
		instance.leaderBoard.GetComponent<AchievementManager>().OnAddScoreToLeaderBorad();
		instance.achivmentsObj.GetComponent<AchievementManager>().CheckAchivments();

		instance.totalScoreWin.text = totalScore.ToString("F0"); 
	}

	/// <summary>
	/// Same as AddScore, except that stars are neither added nor saved.
	/// </summary>
	public static void AddScoreOnly()
	{
		TotalScore.score++;
		currentDestroied++;
		totalScore++;
		levelScore++;
		score++;

		if(gamemode == 0 || gamemode == 1 )
		{
			if(staticSpwanTime > 1.8f)
			{
				if(gamemode == 0)
				{
					staticSpwanTime -= 0.050f;
				}else

					if(gamemode == 1)
					{
						staticSpwanTime -= 0.1f;
					}
					
			}
		}

		instance.MenuTotalScore.text = instance.MenuTotalScore.GetComponent<FixArabic>().text = localization.totalScoreText + totalScore;
		PlayerPrefs.SetInt("TotalScoreSave", totalScore);

		instance.leaderBoard.GetComponent<AchievementManager>().OnAddScoreToLeaderBorad();
		instance.achivmentsObj.GetComponent<AchievementManager>().CheckAchivments();

		instance.totalScoreWin.text = totalScore.ToString("F0"); 
	}

	/// <summary>
	/// A penalty of 5 on the round counters only; totalScore and the saved totals are untouched,
	/// and the counters may go below zero.
	/// </summary>
	public static void lossScore()
	{
		currentDestroied -= 5;
		levelScore -= 5;
		score -= 5;
		TotalScore.score -= 5;
	}

	/// <summary>
	/// Resumes the start flow for mode 0 or mode 1; modes 2 and 3 are not handled here.
	/// </summary>
	public static void TutorialPlayNow()
	{
		if(gamemode == 0)
		{
			instance.StartCoroutine(instance.StartPlayArea());
		}else
		if(gamemode == 1)
		{
			instance.StartCoroutine(instance.OnScoredButton());
		}
	}
	/// <summary>
	/// Starts mode 0: shows the door, moves the play area and the game-over panel back to the
	/// origin, and runs StartPlayArea.
	/// </summary>
	public void PlayNow()
	{
		gamemode = 0;

		door.SetActive(true);

		gameArea.transform.position = new Vector2(0,0);
		gameOver.transform.localPosition = new Vector2(0,0);

		ButtonPressedSound();

		StartCoroutine("StartPlayArea");
	}

	/// <summary>
	/// Plays the intro sound and hides the modes menu after 0.25 s. It then shows the four-page
	/// guide if it was never seen, or animates the game area in.
	/// </summary>
	private IEnumerator StartPlayArea()
	{
		if(firstTimePlay <= 0)
		{
			if(enabeldSound)
			{
				sounds.GetComponent<AudioSource>().PlayOneShot(guidSound);
			}
			// Marks the guide as seen in PlayerPrefs; the static firstTimePlay stays 0 for this
			// launch.
			PlayerPrefs.SetInt("FirstTimeSave",1);
			
		}else
		{
			if(enabeldSound)
			{
				sounds.GetComponent<AudioSource>().PlayOneShot(showGASound);
			}
		}
		
		yield return new WaitForSeconds(0.25f);

		GetComponent<LevelsManager>().LevelsLevelColor();
		modesMenu.SetActive(false);

		if(firstTimePlay <= 0)
		{
			TutorialManager.firstTime = true;
			guidImages.SetActive(true);
			// The guide's strings are filled from localization before StartOver runs.
			guidImages.GetComponentInChildren<TutorialManager>()._string[0] = localization.tutrial_1;
			guidImages.GetComponentInChildren<TutorialManager>()._string[1] = localization.tutrial_2;
			guidImages.GetComponentInChildren<TutorialManager>()._string[2] = localization.tutrial_3;
			guidImages.GetComponentInChildren<TutorialManager>()._string[3] = localization.tutrial_4;

			guidImages.GetComponentInChildren<TutorialManager>().StartOver();
		}else
		{
			gameArea.GetComponent<Animator>().Play("ShowGameArea");
			gameArea.SetActive(true);
		}

		roundColor.GetComponent<SpriteRenderer>().color = colors[0];

		yield return new WaitForSeconds(0.25f);
		roundColor.GetComponent<SpriteRenderer>().color = colors[0];
		door.SetActive(false);

		// The flow goes on to the Tutorial demo (once per launch) or straight to the countdown
		// only when firstTimePlay is at least 1.
		if(firstTimePlay >= 1)
		{
			if(FirstPlayToday)
			{
				StartCoroutine("Tutorial");
			}else
			{
				StartCoroutine("GetReady");
			}
		}

	}

	/// <summary>
	/// A timed demo of about 4.4 s: the text appears, then the tutorial object with four button
	/// clicks 0.8 s apart, and then the countdown for the current mode starts.
	/// </summary>
	private IEnumerator Tutorial()
	{
		yield return new WaitForSeconds(1);

		tutorialText.SetActive(true);

		yield return new WaitForSeconds(0.5f);
		tutorialObject.SetActive(true);
		if(enabeldSound)
		{
			sounds.GetComponent<AudioSource>().PlayOneShot(buttonsPressed);
		}
		yield return new WaitForSeconds(0.8f);

		if(enabeldSound)
		{
			sounds.GetComponent<AudioSource>().PlayOneShot(buttonsPressed);
		}

		yield return new WaitForSeconds(0.8f);

		if(enabeldSound)
		{
			sounds.GetComponent<AudioSource>().PlayOneShot(buttonsPressed);
		}
		yield return new WaitForSeconds(0.8f);

		if(enabeldSound)
		{
			sounds.GetComponent<AudioSource>().PlayOneShot(buttonsPressed);
		}

		yield return new WaitForSeconds(0.5f);

		tutorialObject.SetActive(false);
		tutorialText.SetActive(false);

		if(gamemode == 0)
		{
			StartCoroutine("GetReady");
		}else
			if(gamemode == 1)
			{
				StartCoroutine("ScoredLeveGetReady");
			}


		FirstPlayToday = false;
	}

	/// <summary>
	/// Countdown for a mode 0 level. It sets the speed for the level, resets rotation and counters,
	/// and shows the level number, "Get Ready" and "START". About 5.75 s in, it enables the play
	/// objects and starts spawning.
	/// </summary>
	private IEnumerator GetReady()
	{
		// Up to level 10 the spawn interval is reset; from level 11 it keeps the value it was
		// shortened to in earlier rounds, and the starting speed is raised instead.
		if(currentLevel <= 10)
		{
			staticSpwanTime = spawnTime;
		}
		
		if(currentLevel >= 11 && currentLevel <= 20)
		{
			startedEnemySpeed = 2.3f;
		}
		if(currentLevel >= 21 && currentLevel <= 30)
		{
			startedEnemySpeed = 2.6f;
		}
		if(currentLevel >= 31)
		{
			startedEnemySpeed = 2.8f;
		}

		// Rotation returns to the start pose, with 90 as the first quarter target.
		destroyedParent.transform.eulerAngles = new Vector3(0, 180,0);
		nextRotation = 90;
		currenttext = 0;
		levelScore = 0;

		
		yield return new WaitForSeconds(0.25f);

		AdsManager.ShowBanner();
		getReadyText.SetActive(true);

		// LocalLanugage is set at the end of LoadSaveFiles; if no Localization object was found,
		// the English strings are used.
		if(LocalLanugage != null)
		{
			
			getReadyText.GetComponent<Text>().text =  localization.level+currentLevel;
			getReadyText.GetComponent<Text>().text = ArabicFixer.Fix(getReadyText.GetComponent<Text>().text, true, false);
			

		}else
		{
			getReadyText.GetComponent<Text>().text = "LEVEL " + currentLevel;
		}
		if(enabeldSound)
		{
			sounds.GetComponent<AudioSource>().PlayOneShot(buttonsPressed);
		}

		GetComponent<ToolsManager>().checkTools();
		yield return new WaitForSeconds(2);

		if(LocalLanugage != null)
		{

			getReadyText.GetComponent<Text>().text = localization.getReady;
			getReadyText.GetComponent<Text>().text = ArabicFixer.Fix(getReadyText.GetComponent<Text>().text, true, false);
		}else
		{
			getReadyText.GetComponent<Text>().text = "Get Ready";
		}

		if(enabeldSound)
		{
			sounds.GetComponent<AudioSource>().PlayOneShot(buttonsPressed);
		}
		yield return new WaitForSeconds(2);

		if(LocalLanugage != null)
		{
			

			getReadyText.GetComponent<Text>().text = localization.start;
			getReadyText.GetComponent<Text>().text = ArabicFixer.Fix(getReadyText.GetComponent<Text>().text, true, false);
		}else
		{
			getReadyText.GetComponent<Text>().text = "START";
		}

		if(enabeldSound)
		{
			sounds.GetComponent<AudioSource>().PlayOneShot(buttonsPressed);
		}
		yield return new WaitForSeconds(1);

		getReadyText.GetComponent<Animator>().speed = 2;

		yield return new WaitForSeconds(0.5f);

		if(enabeldSound)
		{
			sounds.GetComponent<AudioSource>().PlayOneShot(gameStart, 1);
		}

		levelParent.SetActive(true);
		destroyedParent.SetActive(true);
		getReadyText.GetComponent<Animator>().speed = 1;
		getReadyText.SetActive(false);
		buttons.SetActive(true);

		// Round start: the speed returns to the level's base, and a pending ResetSpeed is stopped
		// so it cannot double the fresh speed. The gift flag and kill counter are reset before
		// SpawnColor begins.
		staticEnemySpeed = startedEnemySpeed;
		if(resetSpeed != null) StopCoroutine(resetSpeed);
		currentDestroied = 0;
		enabelGift = true;
		tools.SetActive(true);
		StartCoroutine("SpawnColor");


		TotalScore.score = 0;
		TotalScore._Score = 0;
		TotalScore.Showscore = true;
		colorsButtons.SetActive(true);
		instance.destroyNeededTexts[0].text = needToDestroy.ToString("F0");

	}
		
	/// <summary>
	/// Ends a lost round: hides the round UI, counts towards ads, starts the particle and
	/// end-screen sequence, stops spawning and restores needToDestroy.
	/// </summary>
	public void GameOver()
	{
		rotateSwitch.SetActive(false);
		drawLineObj.SetActive(false);
		colorsButtons.SetActive(false);
		AdsManager.HideBanner();
		// Both counters feed the ad choice made in startGameOver, ShowScoreInWin and AfterGift.
		showAds++;
		showVideoAd++;
		playerWinGame = false;

		tools.SetActive(false);

		StartCoroutine(startGameOver());
		// Stopping by name ends the SpawnColor chain, which is started and restarted by string.
		StopCoroutine("SpawnColor");
		needToDestroy = needToDestroyStart;

		// The play area is moved to (250,250); PlayAgian and the mode buttons move it back to the
		// origin.
		gameArea.transform.position = new Vector2(250,250);

		gameArea.GetComponent<Animator>().SetBool("ShowGameArea",false);
	
		gameArea.GetComponent<Animator>().Play("GameAreaAnim");
		if(shieldObj.activeSelf)
		{
			shieldObj.GetComponent<Animator>().SetBool("HideObj", false);
			shieldObj.SetActive(false);
		}
		buttons.SetActive(false);

		levelParent.SetActive(false);
		destroyedParent.SetActive(false);
		destroyedParent.SetActive(false);

		// The stars video offer is shown only when Unity Ads reports an ad ready.
		if(Advertisement.IsReady())
		{
			videoAdsObj_Stars[1].SetActive(true);
		}
		
		instance.destroyNeededTexts[0].text = needToDestroy.ToString("F0");
	}

	/// <summary>
	/// Plays four particle bursts at the origin, 0.2 s apart, and removes them after 2 s. It then
	/// shows the game-over screen, or the gift popup if a gift was taken. A second later comes the
	/// ad rule: a video once showVideoAd reaches 10, otherwise an interstitial when showAds is at
	/// least 2.
	/// </summary>
	private IEnumerator startGameOver()
	{
		
		staticleaserObj.SetActive(false);
		GameObject GOPartical = Instantiate(gameOverPartical,new Vector2(0,0),Quaternion.identity) as GameObject;

		yield return new WaitForSeconds(0.2f);

		GameObject GOPartical_02 = Instantiate(gameOverPartical,new Vector2(0,0),Quaternion.identity) as GameObject;

		yield return new WaitForSeconds(0.2f);

		GameObject GOPartical_03 = Instantiate(gameOverPartical,new Vector2(0,0),Quaternion.identity) as GameObject;

		yield return new WaitForSeconds(0.2f);

		GameObject GOPartical_04 = Instantiate(gameOverPartical,new Vector2(0,0),Quaternion.identity) as GameObject;

		yield return new WaitForSeconds(2);

		Destroy(GOPartical.gameObject) ;
		Destroy(GOPartical_02.gameObject);
		Destroy(GOPartical_03.gameObject);
		Destroy(GOPartical_04.gameObject);

		yield return new WaitForSeconds(0.25f);

		if(!giftTaken)
		{
			gameOver.SetActive(true);

			gameOver.GetComponent<Animator>().SetBool("BackToHome", false);
			gameOver.GetComponent<Animator>().Play("GameOverAnim");
			if(enabeldSound)
			{
				sounds.GetComponent<AudioSource>().PlayOneShot(showGASound);
			}
		}else
		{
			ShowTakingGift();
		}

		yield return new WaitForSeconds(1.0f);

		// Example: showVideoAd 4 with showAds 2 gives an interstitial, and showVideoAd 10 gives a
		// video. With a gift taken, this step is skipped and AfterGift runs it instead.
		if(!giftTaken)
		{
			TotalScore.Showscore = true;
			if(showVideoAd >= 10)
			{
				AdsManager.ShowUnityVideoAd();
			}else
				if(showVideoAd < 10 && showAds >= 2)
				{
					AdsManager.ShowInterstitial();
				}
		}
		
	}

	/// <summary>
	/// Replays the last chosen mode: mode 0 restarts the level through ResetLevel, and the other
	/// modes rerun their button handler with its transition.
	/// </summary>
	public void PlayAgian()
	{

		if(enabeldSound)
		{
			sounds.GetComponent<AudioSource>().PlayOneShot(buttonsPressed);
		}
		gameOver.SetActive(false);


		gameArea.transform.position = new Vector2(0,0);

		if(gamemode == 0)
		{
			gameArea.SetActive(true);
			buttons.SetActive(true);
			ButtonPressedSound();

			ResetLevel();
			roundColor.GetComponent<SpriteRenderer>().color = colors[0];
		}
		if(gamemode == 1)
		{
			ScoredButton();

		}
		if(gamemode == 2)
		{
			ColeredButton();
		}

        if (gamemode == 3)
        {
            ShapsButton();
        }
    }

	/// <summary>
	/// Freeze power: halves the current speed, starts the visual freeze in Update and schedules
	/// ResetSpeed to double the speed again. Example: 2.4 drops to 1.2 and returns to 2.4 after 15
	/// s, unless a new round starts first and stops it.
	/// </summary>
	public static void iceffect()
	{
		staticEnemySpeed /= 2.0f;
		frozenMode = true;
		resetSpeed = instance.StartCoroutine(ResetSpeed());
		instance.IceButton();
		
	}
	/// <summary>
	/// Multiplies rather than restoring a stored value, so any speed gained during the freeze is
	/// doubled too; for example, 1.2 plus 0.5 gained becomes 3.4.
	/// </summary>
	private static IEnumerator ResetSpeed()
	{
		yield return new WaitForSeconds(frozenTimeOut);
		staticEnemySpeed *= 2;
	}

	/// <summary>
	/// Shows the laser object and hides it again after 10 s.
	/// </summary>
	public static void LeaserEffect()
	{
		staticleaserObj.SetActive(true);
		instance.StartCoroutine(DestroyLaser());
	}
	private static IEnumerator DestroyLaser()
	{
		yield return new WaitForSeconds(10);
		staticleaserObj.SetActive(false);
	}
	/// <summary>
	/// Toggles the camera's music source and the effects source together, keeping enabeldSound in
	/// step; the camera source's current state decides the direction.
	/// </summary>
	public void SoundButton()
	{
		if(Camera.main.GetComponent<AudioSource>().enabled == true)
		{
			Camera.main.GetComponent<AudioSource>().enabled = false;
			sounds.GetComponent<AudioSource>().enabled = false;
			enabeldSound = false;
		}else
		{
			Camera.main.GetComponent<AudioSource>().enabled = true;
			sounds.GetComponent<AudioSource>().enabled = true;
			enabeldSound = true;
		}
	}

	/// <summary>
	/// Destroys the object of every tracked circle; the list keeps its entries.
	/// </summary>
	public void DestroyAllObjects()
	{
		foreach (Transform child in circels) {
			Destroy(child.gameObject);
		}



	}

	/// <summary>
	/// Leaves the game-over screen. It restores the level's counters, sets the colored tutorial to
	/// show again and the shapes tutorial to be skipped, and hides the screen after its 1.5 s back
	/// animation.
	/// </summary>
	public void HomeButton()
	{
        currentEnemies = needToDestroy;
        currentDestroy = needToDestroy;
        shapsStart = 1;
        coloredStard = 0;

        if (enabeldSound)
		{
			sounds.GetComponent<AudioSource>().PlayOneShot(buttonsPressed);
		}
		gameOver.GetComponent<Animator>().SetBool("BackToHome", true);
		mainMenu.SetActive(true);
		settingsParent.SetActive(true);
		StartCoroutine("DisactiveGameOver");
		// For a saved language value of 6 or more, FixArabic redraws the menu total.
		if(PlayerPrefs.GetInt("LangugeSave") >= 6)
		{
			menuTotalScore.GetComponent<FixArabic>().ShowText();
		}
	}

	private IEnumerator DisactiveGameOver()
	{
		yield return new WaitForSeconds(1.5f);
		gameOver.GetComponent<Animator>().SetBool("BackToHome", false);
		gameOver.SetActive(false);
	}



	private void ButtonPressedSound()
	{
		if(enabeldSound)
		{
			sounds.GetComponent<AudioSource>().PlayOneShot(buttonsPressed, 1);
			
		}
	}

	/// <summary>
	/// Called for each kill. It writes the count to the next destroyNeededTexts label, raises the
	/// speed and starts a quarter turn; with three labels, currenttext cycles 0, 1, 2, 0. Mode 0
	/// shows the remaining count and wins the level at zero, while the other modes show kills this
	/// round.
	/// </summary>
	public static void DestroyedEnemy()
	{
		if(gamemode == 0)
		{
			if(instance.currenttext >= instance.destroyNeededTexts.Length-1)
			{
				instance.currenttext = 0;
			}else
			{
				instance.currenttext += 1;
			}

			instance.destroyNeededTexts[instance.currenttext].text = currentDestroy.ToString("F0");
            if(currentDestroy <= 0)
            {
                instance.StopCoroutine(instance.SpawnColor());
                // PlayerWin ends spawning by name and runs the win flow; the tracked circles are
                // then destroyed.
                PlayerWin();
                instance.DestroyAllObjects();
            }

            instance.IncreaseSpeed();
			instance.RotateCircle = true;
		}else
			if(gamemode == 1)
			{
				if(instance.currenttext >= instance.destroyNeededTexts.Length-1)
				{
					instance.currenttext = 0;
				}else
				{
					instance.currenttext += 1;
				}



				instance.destroyNeededTexts[instance.currenttext].text = currentDestroied.ToString("F0");

				instance.IncreaseSpeed();
				instance.RotateCircle = true;
			}else
				if(gamemode == 2)
				{
					if(instance.currenttext >= instance.destroyNeededTexts.Length-1)
					{
						instance.currenttext = 0;
					}else
					{
						instance.currenttext += 1;
					}
					instance.destroyNeededTexts[instance.currenttext].text = currentDestroied.ToString("F0");
					instance.IncreaseSpeed();
					instance.RotateCircle = true;
				}else
					if(gamemode == 3)
					{
						if(instance.currenttext >= instance.destroyNeededTexts.Length-1)
						{
							instance.currenttext = 0;
						}else
						{
							instance.currenttext += 1;
						}
						instance.destroyNeededTexts[instance.currenttext].text = currentDestroied.ToString("F0");
						instance.IncreaseSpeed();
						instance.RotateCircle = true;
					}
	}

	/// <summary>
	/// Completes a level. It hides the round UI, levels up through LevelsManager, resets an active
	/// shield, stops spawning and plays the win sounds, then advances the level, raises the kill
	/// target by one and saves both. Example: winning level 5 with a target of 8 saves level 6 with
	/// a target of 9.
	/// </summary>
	private static void PlayerWin()
	{
		instance.colorsButtons.SetActive(false);
		AdsManager.HideBanner();
		showAds++;
		showVideoAd++;

		instance.levelParent.SetActive(false);
		instance.destroyedParent.SetActive(false);


		instance.GetComponent<LevelsManager>().LevelUp();

		instance.tools.SetActive(false);

				if(instance.shieldObj.activeSelf)
				{
					instance.shieldObj.GetComponent<Animator>().SetBool("HideObj", false);
					instance.shieldObj.GetComponent<GreenShieldManager>().ReaetSpeed();
					instance.shieldObj.SetActive(false);
				}

		instance.StopCoroutine("SpawnColor");



		if(enabeldSound)
		{
			instance.sounds.GetComponent<AudioSource>().PlayOneShot(instance.WinSounds[0]);
			instance.sounds.GetComponent<AudioSource>().PlayOneShot(instance.WinSounds[1]);
			instance.sounds.GetComponent<AudioSource>().PlayOneShot(instance.WinSounds[2],0.5f);




		}

		instance.StartCoroutine("activeWinSalling");

		currentLevel ++;
		needToDestroy ++;
		needToDestroyStart ++;

		currentEnemies = needToDestroy;
		currentDestroy = needToDestroy;
		instance.ShowWinPopup();
		instance.nextLevelText.GetComponent<Text>().text = localization.nextLevel + currentLevel;
		instance.nextLevelText.GetComponent<Text>().text = ArabicFixer.Fix(instance.nextLevelText.GetComponent<Text>().text, true, false);



		instance.destroyNeededTexts[0].text = needToDestroy.ToString("F0");
		instance.nextLevelText.GetComponent<Animator>().Play(0);


		staticleaserObj.SetActive(false);

		PlayerPrefs.SetInt("LevelSave", currentLevel);
		PlayerPrefs.SetInt("EnemyDestroiedSave", needToDestroy);

		instance.gameArea.transform.position = new Vector2(250,250);

		if(Advertisement.IsReady())
		{
			instance.videoAdsObj_Stars[0].SetActive(true);
		}

		// Achievements are checked again when level 99 is reached.
		if(currentLevel == 99)
		{
			instance.achivmentsObj.GetComponent<AchievementManager>().CheckAchivments();
		}

	}

	/// <summary>
	/// Moves the play area out, then shows either the gift popup or, after 0.3 s, the win popup.
	/// </summary>
	public void ShowWinPopup()
	{
		playerWinGame = true;
		gameArea.GetComponent<Animator>().SetBool("ShowGameArea",false);
		gameArea.GetComponent<Animator>().Play("GameAreaAnim");

		if(giftTaken)
		{
			ShowTakingGift();
		}else
		{
			StartCoroutine("ShowWinAfter");
		}

		
		
	}

	/// <summary>
	/// Fills winWords from localization, so it needs at least ten entries, and shows one of the ten
	/// at random after ArabicFixer shaping. It then schedules the score display and the ad.
	/// </summary>
	private IEnumerator ShowWinAfter()
	{
		winWords[0] = localization.youwin;
		winWords[1] = localization.nice;
		winWords[2] = localization.verygood;
		winWords[3] = localization.nicejob;
		winWords[4] = localization.cool;
		winWords[5] = localization.done;
		winWords[6] = localization.wow;
		winWords[7] = localization.great;
		winWords[8] = localization.willdone;
		winWords[9] = localization.greatjob;

		int changeText = UnityEngine.Random.Range(0, 10);

		yield return new WaitForSeconds(0.3f);
		WinTexts.text = winWords[changeText];
		winPopup.SetActive(true);
		WinTexts.GetComponent<Text>().text = ArabicFixer.Fix(WinTexts.GetComponent<Text>().text, true, false);
		winPopup.GetComponent<Animator>().enabled = true;
		winPopup.GetComponent<Animator>().Play("WinPopupAnim");



		StartCoroutine("ShowScoreInWin");
	}

	/// <summary>
	/// After 1.5 s the popup animator is turned off and the same ad rule as the game-over path
	/// applies.
	/// </summary>
	private IEnumerator ShowScoreInWin()
	{
		yield return new WaitForSeconds(1.5f);
		TotalScore.Showscore = true;

		winPopup.GetComponent<Animator>().enabled = false;

		if(showVideoAd >= 10)
		{
			AdsManager.ShowUnityVideoAd();
		}else
		if(showVideoAd < 10 && showAds >= 2)
		{
			AdsManager.ShowInterstitial();
		}
		
	}

	/// <summary>
	/// Starts the next level's countdown; PlayerWin already advanced currentLevel, so the label
	/// shows the new number.
	/// </summary>
	public void NextLevel()
	{
		
		winScalle.GetComponent<Animator>().enabled = false;
		winPopup.GetComponent<Animator>().enabled = true;
		stringLevel_text.text = currentLevel.ToString("F0");


		winPopup.GetComponent<Animator>().Play("NextLeveButtonAnim");
		gameArea.GetComponent<Animator>().SetBool("ShowGameArea",false);
		gameArea.GetComponent<Animator>().Play("ShowGameArea");

		gameArea.transform.position = new Vector2(0,0);
		StartCoroutine("GetReady");
		StartCoroutine("DisactiveWinPopup");

		if(enabeldSound)
		{
			sounds.GetComponent<AudioSource>().PlayOneShot(showGASound);
		}

		roundColor.GetComponent<SpriteRenderer>().color = colors[0];
	}

	/// <summary>
	/// Restarts the current mode 0 level: restores the remaining counts and reruns GetReady.
	/// </summary>
	private void ResetLevel()
	{
		currentEnemies = needToDestroy;
		currentDestroy = needToDestroy;
		stringLevel_text.text = currentLevel.ToString("F0");

		gameArea.transform.position = new Vector2(0,0);

		gameArea.GetComponent<Animator>().SetBool("ShowGameArea",false);
		gameArea.GetComponent<Animator>().Play("ShowGameArea");

		StartCoroutine("GetReady");
	}

	/// <summary>
	/// Speeds enemies up per kill while below maxSpeed: by 0.05 in mode 0, and by 0.1 in mode 1 and
	/// 0.01 in mode 2, where the RotateSwitch speeds up as well; mode 3 gets no increase. Example:
	/// in mode 0, going from 2.0 to a cap of 3.0 takes about 20 kills.
	/// </summary>
	private void IncreaseSpeed()
	{
		if(staticEnemySpeed < maxSpeed)
		{
			if(gamemode == 0)
			{
				staticEnemySpeed += 0.050f;
			}else
				if(gamemode == 1)
			{
				staticEnemySpeed += 0.1f;
				if(switchObj.GetComponent<RotateSwitch>().speed < maxSpeed)
				{
					switchObj.GetComponent<RotateSwitch>().speed += 0.1f;
				}
			}else
				if(gamemode == 2)
			{
				staticEnemySpeed += 0.01f;
					if(switchObj.GetComponent<RotateSwitch>().speed < maxSpeed)
					{
						switchObj.GetComponent<RotateSwitch>().speed += 0.01f;
					}
			}



			print("Enemy Speed has beeh increset to : " + staticEnemySpeed);
		}
	}

	/// <summary>
	/// Leaves the win popup for the main menu and hides the level objects; the popup is deactivated
	/// after 1 s.
	/// </summary>
	public void WinPopupMainMenuButton()
	{
		
		
		winScalle.GetComponent<Animator>().enabled = false;
		winPopup.GetComponent<Animator>().enabled = true;
		winPopup.GetComponent<Animator>().Play("BackToMainMenu");
		mainMenu.SetActive(true);
		settingsParent.SetActive(true);
		if(PlayerPrefs.GetInt("LangugeSave") >= 6)
		{
			menuTotalScore.GetComponent<FixArabic>().ShowText();
		}
		StartCoroutine("DisactiveWinPopup");
		levelParent.SetActive(false);
		destroyedParent.SetActive(false);
	}

	private IEnumerator DisactiveWinPopup()
	{
		yield return new WaitForSeconds(1);
		winPopup.SetActive(false);
		winPopup.transform.localPosition = new Vector2(0,0);
	}

	/// <summary>
	/// 1.5 s after a win, the scaling animation takes over from the popup animator; NextLevel and
	/// the main-menu button turn it off again.
	/// </summary>
	private IEnumerator activeWinSalling()
	{
		yield return new WaitForSeconds(1.5f);
		winScalle.GetComponent<Animator>().enabled = true;
		winPopup.GetComponent<Animator>().enabled = false;
	}

	/// <summary>
	/// Plays the slow-motion overlay at full opacity and its sound; iceffect calls this for the
	/// visual side.
	/// </summary>
	public void IceButton()
	{
		slowEffect.SetActive(true);
		slowEffect.GetComponent<Image>().color = new Color(1,1,1,1);
		slowEffect.GetComponent<Animator>().Play(0);
		if(enabeldSound)
		{
			sounds.GetComponent<AudioSource>().PlayOneShot(slowMotion, 1);
		}
	}

	public void LeasrButton()
	{
		LeaserEffect();
		if(enabeldSound)
		{
			sounds.GetComponent<AudioSource>().PlayOneShot(slowMotion, 1);
		}
	}

	public void ShieldButton()
	{
		shieldObj.SetActive(true);
		GreenShieldManager.enabelShield = true;
		shieldObj.GetComponent<Animator>().Play("ShowShieldAnim");
	}

	/// <summary>
	/// Spawns a laser circle just above the origin, at (0, 0.2).
	/// </summary>
	public void leaserCircleButton()
	{
		Instantiate(leaserCircle, new Vector2(0,0.2f) , Quaternion.identity);
	}
	public static void ShowTakingGift()
	{
		instance.giftPopup.SetActive(true);
		GiftController.StartGiftSystem();
	}

	/// <summary>
	/// Shows the screen that the gift popup replaced: the win popup flow, or the game-over screen
	/// followed by the usual ad rule.
	/// </summary>
	public static void AfterGift()
	{
		if(playerWinGame)
		{
			instance.StartCoroutine(instance.ShowWinAfter());
		}else
		{
			instance.gameOver.SetActive(true);
			instance.gameOver.GetComponent<Animator>().SetBool("BackToHome", false);
			instance.gameOver.GetComponent<Animator>().Play("GameOverAnim");
			TotalScore.Showscore = true;
			if(enabeldSound)
			{
				instance.sounds.GetComponent<AudioSource>().PlayOneShot(instance.showGASound);
			}

			if(showVideoAd >= 10)
			{
				AdsManager.ShowUnityVideoAd();
			}
			else if(showVideoAd < 10 && showAds >= 2)
			{
				AdsManager.ShowInterstitial();
			}
		}
			
		
		
	}

	/// <summary>
	/// Opens the shop over whichever of the main menu, game-over panel or win popup is showing, and
	/// records it in isGameOver; if more than one is active, the last check wins. From level 2 on,
	/// with an ad ready, one videoAdsObj_Tools entry with index 0 to 14 is shown, so the array
	/// needs 15 entries.
	/// </summary>
	public void ShopButton()
	{
		int videoAd = UnityEngine.Random.Range(0, 15);

		shopObject.SetActive(true);

		if(mainMenu.activeSelf)
		{
			mainMenu.SetActive(false);
			settingsParent.SetActive(false);
			isGameOver = 0;
		}
		if(gameOver.activeSelf)
		{
			gameOver.SetActive(false);
			isGameOver = 1;
		}
		if(winPopup.activeSelf)
		{
			winPopup.SetActive(false);
			isGameOver = 2;
		}

		shopObject.GetComponent<Animator>().SetBool("Close",false);
		shopObject.GetComponent<Animator>().Play("OpenShopAnim");
		if(enabeldSound)
		{
			sounds.GetComponent<AudioSource>().PlayOneShot(buttonsPressed);
		}

		shopObject.GetComponent<ShopManager>().UpdateStars();

		if(Advertisement.IsReady() && currentLevel > 1 )
		{
			videoAdsObj_Tools[videoAd].SetActive(true);
		}
	}

	/// <summary>
	/// Restores the recorded screen, hides every tools video offer, and deactivates the shop after
	/// its 0.5 s close animation.
	/// </summary>
	public void CloseShope()
	{
		shopObject.GetComponent<Animator>().SetBool("Close", true);



		if(isGameOver == 0)
		{
			mainMenu.SetActive(true);
			settingsParent.SetActive(true);
			if(PlayerPrefs.GetInt("LangugeSave") >= 6)
			{
				menuTotalScore.GetComponent<FixArabic>().ShowText();
			}
		}else
		if(isGameOver == 1)
		{
			gameOver.SetActive(true);
		}else
		if(isGameOver == 2)
		{
			winPopup.SetActive(true);
			winPopup.GetComponent<Animator>().enabled = true;
			winPopup.GetComponent<Animator>().SetBool("NextLevel", false);
			winPopup.GetComponent<Animator>().SetBool("MainMenu", false);
			winPopup.GetComponent<Animator>().Play("WinPopupAnim");

		}
		if(enabeldSound)
		{
			sounds.GetComponent<AudioSource>().PlayOneShot(buttonsPressed);
		}

		foreach(GameObject child in videoAdsObj_Tools)
		{
			child.SetActive(false);
		}


		StartCoroutine("StartTextAnim");
		StartCoroutine("startClose");

	}

	private IEnumerator startClose()
	{
		yield return new WaitForSeconds(0.5f);
		shopObject.SetActive(false);
	}
	private IEnumerator StartTextAnim()
	{
		yield return new WaitForSeconds(1.5f);
		winPopup.GetComponent<Animator>().enabled = false;
	}

	/// <summary>
	/// Moves the music to the next background clip and wraps after the last one; with three clips,
	/// bgSound goes 1, 2, 0. Nothing happens while sound is off.
	/// </summary>
	public void AudioSound()
	{
		if(enabeldSound)
		{
			if(bgSound >= backGroundSound.Length - 1)
			{
				bgSound = 0;
			}else
			{
				bgSound += 1;
			}


			Camera.main.GetComponent<AudioSource>().clip = backGroundSound[bgSound];
			Camera.main.GetComponent<AudioSource>().Play();

		}



	}

	public void ExitButton()
	{
		Application.Quit();
	}

	public void closeExitPopup()
	{
		Time.timeScale = 1;
		exitPopup.SetActive(false);
	}

	/// <summary>
	/// Restores saved progress after 0.1 s. PlayerPrefs.GetInt returns 0 for a missing key, so on a
	/// first launch FirstTimeSave is 0 and the language chooser replaces the main menu.
	/// </summary>
	private IEnumerator LoadSaveFiles()
	{
		yield return new WaitForSeconds(0.1f);
		totalScore = PlayerPrefs.GetInt("TotalScoreSave");
		// This label is written in English here; AddScore later writes the localized form.
		MenuTotalScore.text = "Total Score : " + totalScore;
		currentLevel = PlayerPrefs.GetInt("LevelSave");
		needToDestroy = PlayerPrefs.GetInt("EnemyDestroiedSave");
		currentEnemies = needToDestroy;
		currentDestroy = needToDestroy;
		stringLevel_text.text = currentLevel.ToString("F0");
		stringDestroyNeeded_Text.text = currentDestroy.ToString("F0");
		firstTimePlay = PlayerPrefs.GetInt("FirstTimeSave");
		needToDestroyStart = needToDestroy;
		totalstars = PlayerPrefs.GetInt("TotalStarsSave");

		if(PlayerPrefs.GetInt("FirstTimeSave") <= 0)
		{
			chnageLanguge.SetActive(true);
			mainMenu.SetActive(false);
			settingsParent.SetActive(false);

		}else
		{
			mainMenu.SetActive(true);
			settingsParent.SetActive(true);
		}


		// Looked up last, so any countdown that runs before this point uses the English text.
		LocalLanugage = GameObject.Find("Localization");
	}

	/// <summary>
	/// Shows the round score and the total, then stops scaled time; ResumeGame and PauseBackToHome
	/// set it back to 1.
	/// </summary>
	public void PauseGameButton()
	{
		pauseObj.SetActive(true);
		pausescore.GetComponent<Text>().text = levelScore.ToString("F0");
		pauseHighScore.GetComponent<Text>().text = pauseHighScore.GetComponent<FixArabic>().text = localization.pauseTotalScore + totalScore.ToString("F0");
		if(PlayerPrefs.GetInt("LangugeSave") >= 6)
		{
			pauseHighScore.GetComponent<FixArabic>().ShowText();
		}
		Time.timeScale = 0;
	}

	public void ResumeGame()
	{
		pauseObj.SetActive(false);
		Time.timeScale = 1;
	}

	/// <summary>
	/// Reopens the guide with firstTime false and fills its four strings from localization.
	/// </summary>
	public void HelpButton()
	{
		TutorialManager.firstTime = false;
		guidImages.SetActive(true);
		guidImages.GetComponentInChildren<TutorialManager>().StartOver();
		guidImages.GetComponentInChildren<TutorialManager>()._string[0] = localization.tutrial_1;
		guidImages.GetComponentInChildren<TutorialManager>()._string[1] = localization.tutrial_2;
		guidImages.GetComponentInChildren<TutorialManager>()._string[2] = localization.tutrial_3;
		guidImages.GetComponentInChildren<TutorialManager>()._string[3] = localization.tutrial_4;
	}

	/// <summary>
	/// Door transition: the door covers the screen, the panels are swapped after 0.25 s, and the
	/// door is hidden 0.25 s later.
	/// </summary>
	public void SettingsButton()
	{
		door.SetActive(true);
		StartCoroutine("ShowSettings");
	}

	private IEnumerator ShowSettings()
	{
		yield return new WaitForSeconds(0.25f);
		mainMenu.SetActive(false);
		settingsParent.SetActive(false);
		settingsObject.SetActive(true);
		yield return new WaitForSeconds(0.25f);
		door.SetActive(false);
	}

	public void okSettingsButton()
	{
		

		door.SetActive(true);
		StartCoroutine("CloseSettings");
	}

	private IEnumerator CloseSettings()
	{
		
		yield return new WaitForSeconds(0.25f);
		mainMenu.SetActive(true);
		settingsParent.SetActive(true);
		settingsObject.SetActive(false);
		yield return new WaitForSeconds(0.25f);
		door.SetActive(false);

	}

	/// <summary>
	/// Plays the click sound and opens an external page through Application.OpenURL.
	/// </summary>
	public void LikeButton()
	{
		ButtonPressedSound();
		Application.OpenURL("fb://page/000000000000000");
	}


	public void ModesButton()
	{
		door.SetActive(true);
		StartCoroutine("ShowModesMenu");
	}

	private IEnumerator ShowModesMenu()
	{
		yield return new WaitForSeconds(0.25f);
		mainMenu.SetActive(false);
		settingsParent.SetActive(false);
		modesMenu.SetActive(true);
		// Each colour line in the modes menu starts its own colour animation when the menu opens.
		foreach(GameObject child in coloresLine)
		{
			child.GetComponent<ChangeLinesColor>().StartCahnge();
		}
		yield return new WaitForSeconds(0.25f);
		door.SetActive(false);
	}

	public void ScoredButton()
	{
		gamemode = 1;
		door.SetActive(true);

		gameArea.transform.position = new Vector2(0,0);
		gameOver.transform.localPosition = new Vector2(0,0);

		ButtonPressedSound();

		StartCoroutine("OnScoredButton");
	}
	/// <summary>
	/// The mode 1 version of StartPlayArea. It uses ScoredLevelColors and waits for the end of the
	/// frame before the guide, then continues into ScoredLeveGetReady.
	/// </summary>
	private IEnumerator OnScoredButton()
	{
		if(firstTimePlay <= 0)
		{
			if(enabeldSound)
			{
				sounds.GetComponent<AudioSource>().PlayOneShot(guidSound);
			}
			PlayerPrefs.SetInt("FirstTimeSave",1);
		}else
		{
			if(enabeldSound)
			{
				sounds.GetComponent<AudioSource>().PlayOneShot(showGASound);
			}
		}

		yield return new WaitForSeconds(0.25f);
		GetComponent<LevelsManager>().ScoredLevelColors();
		modesMenu.SetActive(false);
		yield return new WaitForEndOfFrame();
		if(firstTimePlay <= 0)
		{
			TutorialManager.firstTime = true;
			guidImages.SetActive(true);
			guidImages.GetComponentInChildren<TutorialManager>().StartOver();
			guidImages.GetComponentInChildren<TutorialManager>()._string[0] = localization.tutrial_1;
			guidImages.GetComponentInChildren<TutorialManager>()._string[1] = localization.tutrial_2;
			guidImages.GetComponentInChildren<TutorialManager>()._string[2] = localization.tutrial_3;
			guidImages.GetComponentInChildren<TutorialManager>()._string[3] = localization.tutrial_4;
		}else
		{
			gameArea.GetComponent<Animator>().Play("ShowGameArea");
			roundColor.GetComponent<SpriteRenderer>().color = colors[0];
			gameArea.SetActive(true);
		}

		yield return new WaitForSeconds(0.25f);
		door.SetActive(false);

		if(firstTimePlay >= 1)
		{
			if(FirstPlayToday)
			{
				StartCoroutine("Tutorial");
			}else
			{
				StartCoroutine("ScoredLeveGetReady");
			}
		}
	}

	/// <summary>
	/// Mode 1 countdown. It always resets the spawn interval and shows "Get Ready" twice instead of
	/// the level number. Its label counts kills this round, starting from 0.
	/// </summary>
	private IEnumerator ScoredLeveGetReady()
	{
		staticSpwanTime = spawnTime;
		destroyedParent.transform.eulerAngles = new Vector3(0, 180,0);
		nextRotation = 90;
		currenttext = 0;
		levelScore = 0;

		yield return new WaitForSeconds(0.25f);

		AdsManager.ShowBanner();
		getReadyText.SetActive(true);

		if(LocalLanugage != null)
		{

			getReadyText.GetComponent<Text>().text = localization.getReady;
			getReadyText.GetComponent<Text>().text = ArabicFixer.Fix(getReadyText.GetComponent<Text>().text, true, false);
		}else
		{
			getReadyText.GetComponent<Text>().text = "Get Ready ";
		}
		if(enabeldSound)
		{
			sounds.GetComponent<AudioSource>().PlayOneShot(buttonsPressed);
		}

		GetComponent<ToolsManager>().checkTools();

		yield return new WaitForSeconds(2);

		if(LocalLanugage != null)
		{

			getReadyText.GetComponent<Text>().text = localization.getReady;
			getReadyText.GetComponent<Text>().text = ArabicFixer.Fix(getReadyText.GetComponent<Text>().text, true, false);
		}else
		{
			getReadyText.GetComponent<Text>().text = "Get Ready";
		}

		if(enabeldSound)
		{
			sounds.GetComponent<AudioSource>().PlayOneShot(buttonsPressed);
		}
		yield return new WaitForSeconds(2);

		if(LocalLanugage != null)
		{

			getReadyText.GetComponent<Text>().text = localization.start;
			getReadyText.GetComponent<Text>().text = ArabicFixer.Fix(getReadyText.GetComponent<Text>().text, true, false);
		}else
		{
			getReadyText.GetComponent<Text>().text = "START";
		}

		if(enabeldSound)
		{
			sounds.GetComponent<AudioSource>().PlayOneShot(buttonsPressed);
		}
		yield return new WaitForSeconds(1);

		getReadyText.GetComponent<Animator>().speed = 2;

		yield return new WaitForSeconds(0.5f);

		if(enabeldSound)
		{
			sounds.GetComponent<AudioSource>().PlayOneShot(gameStart, 1);
		}

		levelParent.SetActive(true);
		destroyedParent.SetActive(true);
		getReadyText.GetComponent<Animator>().speed = 1;
		getReadyText.SetActive(false);
		buttons.SetActive(true);

		staticEnemySpeed = startedEnemySpeed;
		if(resetSpeed != null) StopCoroutine(resetSpeed);
		currentDestroied = 0;
		enabelGift = true;

		tools.SetActive(true);
		StartCoroutine("SpawnColor");

		TotalScore.score = 0;
		TotalScore._Score = 0;
		TotalScore.Showscore = true;
		colorsButtons.SetActive(true);

		instance.destroyNeededTexts[0].text = currentDestroied.ToString("F0");
	}

	public void ColeredButton()
	{
		gamemode = 2;
		door.SetActive(true);

		gameArea.transform.position = new Vector2(0,0);
		gameOver.transform.localPosition = new Vector2(0,0);

		ButtonPressedSound();

		StartCoroutine("OnColeredButton");
	}
	/// <summary>
	/// Mode 2 start: the first entry since the flag was last reset shows the colored tutorial
	/// instead of the countdown, and later entries go straight to ColoredLeveGetReady.
	/// </summary>
	private IEnumerator OnColeredButton()
	{
		if(coloredStard <= 0)
		{
			if(enabeldSound)
			{
				sounds.GetComponent<AudioSource>().PlayOneShot(buttonsPressed);
			}
		}else
		{
			if(enabeldSound)
			{
				sounds.GetComponent<AudioSource>().PlayOneShot(showGASound);
			}
		}

		yield return new WaitForSeconds(0.25f);
		GetComponent<LevelsManager>().ColoredLevelColors();
		modesMenu.SetActive(false);
		yield return new WaitForEndOfFrame();
		if(coloredStard <= 0)
		{
			coloredTutorial.SetActive(true);
			coloredTutorial.GetComponentInChildren<ColoredTutorial>().StartOver();
		}else
		{
			gameArea.GetComponent<Animator>().Play("ShowGameArea");
			gameArea.SetActive(true);
		}
		yield return new WaitForSeconds(0.25f);
		door.SetActive(false);

		if(coloredStard > 0)
		{
			StartCoroutine("ColoredLeveGetReady");
		}
		coloredStard = 1;
	}

	/// <summary>
	/// Mode 2 countdown: like ScoredLeveGetReady, except that gifts stay off and the line-drawing
	/// object is enabled after spawning starts; the spawn interval is not reset, because mode 2
	/// uses random waits.
	/// </summary>
	private IEnumerator ColoredLeveGetReady()
	{
		destroyedParent.transform.eulerAngles = new Vector3(0, 180,0);
		nextRotation = 90;
		currenttext = 0;
		levelScore = 0;

		yield return new WaitForSeconds(0.25f);

		AdsManager.ShowBanner();
		getReadyText.SetActive(true);

		if(LocalLanugage != null)
		{

			getReadyText.GetComponent<Text>().text = localization.getReady;
			getReadyText.GetComponent<Text>().text = ArabicFixer.Fix(getReadyText.GetComponent<Text>().text, true, false);
		}else
		{
			getReadyText.GetComponent<Text>().text = "Get Ready ";
		}
		if(enabeldSound)
		{
			sounds.GetComponent<AudioSource>().PlayOneShot(buttonsPressed);
		}

		GetComponent<ToolsManager>().checkTools();

		yield return new WaitForSeconds(2);

		if(LocalLanugage != null)
		{

			getReadyText.GetComponent<Text>().text = localization.getReady;
			getReadyText.GetComponent<Text>().text = ArabicFixer.Fix(getReadyText.GetComponent<Text>().text, true, false);
		}else
		{
			getReadyText.GetComponent<Text>().text = "Get Ready";
		}

		if(enabeldSound)
		{
			sounds.GetComponent<AudioSource>().PlayOneShot(buttonsPressed);
		}
		yield return new WaitForSeconds(2);

		if(LocalLanugage != null)
		{

			getReadyText.GetComponent<Text>().text = localization.start;
			getReadyText.GetComponent<Text>().text = ArabicFixer.Fix(getReadyText.GetComponent<Text>().text, true, false);
		}else
		{
			getReadyText.GetComponent<Text>().text = "START";
		}

		if(enabeldSound)
		{
			sounds.GetComponent<AudioSource>().PlayOneShot(buttonsPressed);
		}
		yield return new WaitForSeconds(1);

		getReadyText.GetComponent<Animator>().speed = 2;

		yield return new WaitForSeconds(0.5f);

		if(enabeldSound)
		{
			sounds.GetComponent<AudioSource>().PlayOneShot(gameStart, 1);
		}

		levelParent.SetActive(true);
		destroyedParent.SetActive(true);
		getReadyText.GetComponent<Animator>().speed = 1;
		getReadyText.SetActive(false);
		buttons.SetActive(true);

		staticEnemySpeed = startedEnemySpeed;
		if(resetSpeed != null) StopCoroutine(resetSpeed);
		currentDestroied = 0;
		enabelGift = false;

		tools.SetActive(true);
		StartCoroutine("SpawnColor");

		TotalScore.score = 0;
		TotalScore._Score = 0;
		TotalScore.Showscore = true;
		colorsButtons.SetActive(true);

		instance.destroyNeededTexts[0].text = currentDestroied.ToString("F0");

		drawLineObj.SetActive(true);

	}

	/// <summary>
	/// Starts mode 3 and enables every shapes object before the transition.
	/// </summary>
	public void ShapsButton()
	{
		gamemode = 3;
		door.SetActive(true);

		gameArea.transform.position = new Vector2(0,0);
		gameOver.transform.localPosition = new Vector2(0,0);

		ButtonPressedSound();
		foreach(GameObject child in shapsObj)
		{
			child.SetActive(true);
		}
		StartCoroutine("OnShapsButton");
	}
	private IEnumerator OnShapsButton()
	{
		if(shapsStart <= 0)
		{
			if(enabeldSound)
			{
				sounds.GetComponent<AudioSource>().PlayOneShot(buttonsPressed);
			}
		}else
		{
			if(enabeldSound)
			{
				sounds.GetComponent<AudioSource>().PlayOneShot(showGASound);
			}
		}

		yield return new WaitForSeconds(0.25f);
		GetComponent<LevelsManager>().ShapsLevelColors();
		modesMenu.SetActive(false);
		yield return new WaitForEndOfFrame();
		if(shapsStart <= 0)
		{
			shapsTutorial.SetActive(true);
			shapsTutorial.GetComponentInChildren<ShapeTutorial>().StartOver();

		}else
		{
			gameArea.GetComponent<Animator>().Play("ShowGameArea");
			gameArea.SetActive(true);
		}
		yield return new WaitForSeconds(0.25f);
		door.SetActive(false);

		if(shapsStart <= 0)
		{
		}else
		{
			StartCoroutine("ShapsLeveGetReady");
		}
		shapsStart = 1;
	}

	/// <summary>
	/// Mode 3 countdown. It enables the rotating switch, and once spawning starts it sets the speed
	/// to a fixed 1.2. It also returns the four colliders to their local origin, so colliders needs
	/// four entries.
	/// </summary>
	private IEnumerator ShapsLeveGetReady()
	{
		destroyedParent.transform.eulerAngles = new Vector3(0, 180,0);
		nextRotation = 90;
		currenttext = 0;
		levelScore = 0;

		yield return new WaitForSeconds(0.25f);

		AdsManager.ShowBanner();

		rotateSwitch.SetActive(true);

		getReadyText.SetActive(true);

		if(LocalLanugage != null)
		{

			getReadyText.GetComponent<Text>().text = localization.getReady;
			getReadyText.GetComponent<Text>().text = ArabicFixer.Fix(getReadyText.GetComponent<Text>().text, true, false);
		}else
		{
			getReadyText.GetComponent<Text>().text = "Get Ready ";
		}
		if(enabeldSound)
		{
			sounds.GetComponent<AudioSource>().PlayOneShot(buttonsPressed);
		}

		GetComponent<ToolsManager>().checkTools();

		yield return new WaitForSeconds(2);

		if(LocalLanugage != null)
		{

			getReadyText.GetComponent<Text>().text = localization.getReady;
			getReadyText.GetComponent<Text>().text = ArabicFixer.Fix(getReadyText.GetComponent<Text>().text, true, false);
		}else
		{
			getReadyText.GetComponent<Text>().text = "Get Ready";
		}

		if(enabeldSound)
		{
			sounds.GetComponent<AudioSource>().PlayOneShot(buttonsPressed);
		}
		yield return new WaitForSeconds(2);

		if(LocalLanugage != null)
		{

			getReadyText.GetComponent<Text>().text = localization.start;
			getReadyText.GetComponent<Text>().text = ArabicFixer.Fix(getReadyText.GetComponent<Text>().text, true, false);
		}else
		{
			getReadyText.GetComponent<Text>().text = "START";
		}

		if(enabeldSound)
		{
			sounds.GetComponent<AudioSource>().PlayOneShot(buttonsPressed);
		}
		yield return new WaitForSeconds(1);

		getReadyText.GetComponent<Animator>().speed = 2;

		yield return new WaitForSeconds(0.5f);

		if(enabeldSound)
		{
			sounds.GetComponent<AudioSource>().PlayOneShot(gameStart, 1);
		}

		levelParent.SetActive(true);
		destroyedParent.SetActive(true);
		getReadyText.GetComponent<Animator>().speed = 1;





		getReadyText.SetActive(false);
		buttons.SetActive(true);

		staticEnemySpeed = startedEnemySpeed;
		if(resetSpeed != null) StopCoroutine(resetSpeed);
		currentDestroied = 0;
		enabelGift = false;

		tools.SetActive(true);
		StartCoroutine("SpawnColor");

		TotalScore.score = 0;
		TotalScore._Score = 0;
		TotalScore.Showscore = true;
		colorsButtons.SetActive(true);

		instance.destroyNeededTexts[0].text = currentDestroied.ToString("F0");





		rotateSwitch.transform.Rotate(0,0,0);
		staticEnemySpeed = 1.2f;
		colliders[0].transform.localPosition = new Vector2(0,0);
		colliders[1].transform.localPosition = new Vector2(0,0);
		colliders[2].transform.localPosition = new Vector2(0,0);
		colliders[3].transform.localPosition = new Vector2(0,0);

	}

	/// <summary>
	/// Shows the frame rate from a single frame's deltaTime every 0.5 s; a 0.02 s frame shows 50.0.
	/// The wait runs in scaled time, so the readout stalls while timeScale is 0.
	/// </summary>
	private IEnumerator CheckFrams()
	{
		
		yield return new WaitForSeconds(0.5f);
		float frame = 1.0f/Time.deltaTime;
		frameRateText.text =   "FPS : "  + frame.ToString("F1");
		StartCoroutine(CheckFrams());
	}


	public void CloseModes()
	{
		modesMenu.SetActive(false);
		mainMenu.SetActive(true);
		settingsParent.SetActive(true);
	}

	public void RemoveAdsButton()
	{
		purchaserObject.GetComponent<Purchaser>().BuyNonConsumable();
	}

	public void ExitRemodeAds()
	{
		removeadsPopup.SetActive(false);
	}

	/// <summary>
	/// Abandons a paused round. It restores timeScale and tears down the round UI as GameOver does,
	/// but counts no ads and shows no end screen. It also restores the kill target, destroys and
	/// clears the tracked circles, and returns to the main menu.
	/// </summary>
	public void PauseBackToHome()
	{
		Time.timeScale = 1;
		rotateSwitch.SetActive(false);
		drawLineObj.SetActive(false);
		colorsButtons.SetActive(false);
		AdsManager.HideBanner();
		playerWinGame = false;

		tools.SetActive(false);

		StopCoroutine("SpawnColor");
		needToDestroy = needToDestroyStart;

		currentEnemies = needToDestroy;
        currentDestroy = needToDestroy;
		gameArea.transform.position = new Vector2(250,250);

		gameArea.GetComponent<Animator>().SetBool("ShowGameArea",false);

		gameArea.GetComponent<Animator>().Play("GameAreaAnim");
		if(shieldObj.activeSelf)
		{
			shieldObj.GetComponent<Animator>().SetBool("HideObj", false);
			shieldObj.SetActive(false);
		}
		buttons.SetActive(false);

		levelParent.SetActive(false);
		destroyedParent.SetActive(false);
		destroyedParent.SetActive(false);

		instance.destroyNeededTexts[0].text = needToDestroy.ToString("F0");

		foreach (Transform child in circels) {
			Destroy(child.gameObject);
		}

		circels.Clear();

		pauseObj.SetActive(false);

		mainMenu.SetActive(true);
		settingsParent.SetActive(true);
		if(PlayerPrefs.GetInt("LangugeSave") >= 6)
		{
			menuTotalScore.GetComponent<FixArabic>().ShowText();
		}

		if(enabeldSound)
		{
			sounds.GetComponent<AudioSource>().PlayOneShot(showGASound);
		}
	}

}
