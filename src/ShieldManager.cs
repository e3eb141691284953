/*
 * Resolves what happens when the shield's 2D trigger touches enemy or gift clones, with color
 * matching as the deciding test. A matching enemy is handled per GameManager.gamemode: counters,
 * score and sound are updated, the enemy is destroyed and dropped from GameManager's circels list,
 * and the spinning "Switch" object reverses direction. A mismatched enemy in modes 0 to 2 ends the
 * game. A gift of the shield's color sets GameManager.giftTaken and shows giftText, and every gift
 * that touches the shield is removed.
 */
using System.Collections.Generic;
using UnityEngine;

public class ShieldManager : MonoBehaviour
{


    public static int shieldColor;
    public GameObject particalExp;
    public GameObject sounds;

    public GameObject giftText;

    public AudioClip explosionSound;
    public AudioClip giftSound;

    public AudioClip gameOverSound;


    /// <summary>
    /// Found in Awake by tag; an object tagged GameController carrying a GameManager must exist, or
    /// every later GetComponent call on it fails.
    /// </summary>
    private GameObject gameController;
    /// <summary>
    /// Found by exact name "Switch"; it must carry a RotateSwitch for the direction flip after each
    /// hit.
    /// </summary>
    private GameObject switchParent;

   void Awake()
    {
        gameController = GameObject.FindGameObjectWithTag("GameController");
        switchParent = GameObject.Find("Switch");

    }

    void Update()
    {
 
            // Resets the shield to 0.2 on its parent's local Y every frame, so any local movement
            // is undone by the next frame.
            transform.localPosition = new Vector2(0,0.2f);
        

    }




    void OnTriggerEnter2D(Collider2D other)
    {

        // Enemies are matched only by exact clone name, which Instantiate forms by adding
        // "(Clone)" to the prefab name; an enemy prefab not listed here matches neither this
        // branch nor game over.
        if (other.name == "Enemy(Clone)" || other.name == "Enemy_Sharp(Clone)" || other.name == "Enemy_Square(Clone)"
            || other.name == "Enemy_Trigger(Clone)" || other.name == "Enemy_Sharp_2(Clone)" || other.name == "Enemy_Sharp_3(Clone)"
            || other.name == "Enemy_Sharp_4(Clone)" || other.name == "Enemy_Sharp_5(Clone)" || other.name == "Enemy_06(Clone)" || other.name == "Enemy_07(Clone)"
            || other.name == "Enemy_08(Clone)" || other.name == "Enemy_09(Clone)" || other.name == "Enemy_10(Clone)" || other.name == "Enemy_11(Clone)"
            || other.name == "Enemy_12(Clone)" || other.name == "Enemy_13(Clone)" || other.name == "Enemy_14(Clone)" || other.name == "Enemy_15(Clone)"
            || other.name == "Enemy_16(Clone)" || other.name == "Enemy_17(Clone)" || other.name == "Enemy_18(Clone)" || other.name == "Enemy_19(Clone)"
            || other.name == "Enemy_20(Clone)" || other.name == "Enemy_21(Clone)" || other.name == "Enemy_22(Clone)" || other.name == "Enemy_23(Clone)" 
            || other.name == "Enemy_24(Clone)" || other.name == "Enemy_25(Clone)" || other.name == "Enemy_26(Clone)" || other.name == "Enemy_27(Clone)" 
            || other.name == "Enemy_28(Clone)" || other.name == "Enemy_29(Clone)" || other.name == "Enemy_30(Clone)" || other.name == "Enemy_31(Clone)"
            || other.name == "Enemy_32(Clone)" || other.name == "Enemy_33(Clone)" || other.name == "Enemy_34(Clone)" || other.name == "Enemy_35(Clone)"
            || other.name == "Enemy_36(Clone)" || other.name == "Enemy_37(Clone)" || other.name == "Enemy_38(Clone)" || other.name == "Enemy_39(Clone)"
            || other.name == "Enemy_40(Clone)" || other.name == "Enemy_41(Clone)" || other.name == "Enemy_42(Clone)" || other.name == "Enemy_43(Clone)"
            || other.name == "Enemy_44(Clone)" || other.name == "Enemy_45(Clone)" || other.name == "Enemy_46(Clone)" || other.name == "Enemy_47(Clone)"
            || other.name == "Enemy_48(Clone)" )
        {
          
            // Takes the first SpriteRenderer on the enemy or its children and compares its color
            // with the shield's own.
            if (other.GetComponentInChildren<SpriteRenderer>().color == GetComponent<SpriteRenderer>().color)
            {
                // Mode 0 decrements currentDestroy, while modes 1 and 2 increment it.
                if (GameManager.gamemode == 0) // Two colors mode 
                {
                    GameManager.currentDestroy--;

                    if (GameManager.enabeldSound == true)
                    {
                        sounds.GetComponent<AudioSource>().PlayOneShot(explosionSound, 1);

                    }
                    GameManager.AddScore();
                    GameObject Effect = Instantiate(particalExp, other.transform.position, Quaternion.identity) as GameObject;

                    foreach (Transform child in Effect.transform)
                    {
                        if(child.name == "PS")
                        {
                            // Tints the effect's child named PS with the shield color, so the
                            // burst matches the hit.
                            child.GetComponent<ParticleSystem>().startColor = GetComponent<SpriteRenderer>().color;
                        }

                    }
                    GameManager.DestroyedEnemy();

                    // Destroy takes effect at the end of the frame, so other.transform is still
                    // valid for removal from the list on the next line.
                    Destroy(other.gameObject);
                    gameController.GetComponent<GameManager>().circels.Remove(other.transform);

                }
                else if (GameManager.gamemode == 1)// Light Mode
                {
                    GameManager.currentDestroy++;

                    if (GameManager.enabeldSound == true)
                    {
                        sounds.GetComponent<AudioSource>().PlayOneShot(explosionSound,1);

                    }
                    GameManager.AddScore();
                    GameObject Effect = Instantiate(particalExp, other.transform.position, Quaternion.identity) as GameObject;

                    foreach (Transform child in Effect.transform)
                    {
                        if (child.name == "PS")
                        {
                            child.GetComponent<ParticleSystem>().startColor = GetComponent<SpriteRenderer>().color;
                        }

                    }
                    GameManager.DestroyedEnemy();

                    Destroy(other.gameObject);
                    gameController.GetComponent<GameManager>().circels.Remove(other.transform);

                  
                }
            
                else if (GameManager.gamemode == 2) // Tow Colors Gift Mode
                {
                    // Gift mode plays giftSound instead of the explosion and spawns no particle
                    // effect.
                    GameManager.currentDestroy++;

                    GameManager.AddScore();
                    if (GameManager.enabeldSound == true)
                    {
                        sounds.GetComponent<AudioSource>().PlayOneShot(giftSound, 1);

                    }
                    GameManager.DestroyedEnemy();



                    Destroy(other.gameObject);


                    gameController.GetComponent<GameManager>().circels.Remove(other.transform);

                }
                // Runs after any matching hit, whatever the mode: a speed of 2 becomes -2, -2
                // becomes 2, and 0 stays 0.
                float tempSpeed = switchParent.GetComponent<RotateSwitch>().speed;

                if (tempSpeed > 0)
                {
                    switchParent.GetComponent<RotateSwitch>().speed = -Mathf.Abs(tempSpeed);
                }
                else
                {
                    switchParent.GetComponent<RotateSwitch>().speed = Mathf.Abs(tempSpeed);
                }
               

            }
            else if (GameManager.gamemode == 0 || GameManager.gamemode == 1 || GameManager.gamemode == 2)
            {
                // A mismatch resets the spawn interval to its starting value, clears all spawned
                // objects and the tracking list, then calls GameOver; the game-over sound plays
                // last.
                GameManager.staticSpwanTime = GameManager.startedStaticSpawnTime;
                gameController.GetComponent<GameManager>().DestroyAllObjects();
                gameController.GetComponent<GameManager>().circels.Clear();
                gameController.GetComponent<GameManager>().GameOver();
                if (GameManager.enabeldSound == true)
                {
                    sounds.GetComponent<AudioSource>().PlayOneShot(gameOverSound, 1);

                }
            }

        }
        // This is a separate if, so it is tested even after the enemy branch has run; only
        // children named Sprite are color-compared.
        if (other.name == "Gift(Clone)")
        {

            foreach (Transform child in other.transform)
            {
                if (child.name == "Sprite")
                {
                    if (child.GetComponent<SpriteRenderer>().color == GetComponent<SpriteRenderer>().color)
                    {
                        // Only a gift whose color matches the shield sets the flag and shows the
                        // gift text.
                        GameManager.giftTaken = true;
                        giftText.SetActive(true);


                        if (GameManager.enabeldSound == true)
                        {
                            sounds.GetComponent<AudioSource>().PlayOneShot(giftSound, 1);
                        }

                    }
                    else
                    {
                        // A mismatched gift only plays the explosion sound and does not end the
                        // game.
                        if (GameManager.enabeldSound == true)
                        {
                            sounds.GetComponent<AudioSource>().PlayOneShot(explosionSound, 1);

                        }
                    }



                }
            }


            // The gift is removed and destroyed whether or not its color matched.
            gameController.GetComponent<GameManager>().circels.Remove(other.transform);
            Destroy(other.gameObject);

        }


    }


}
