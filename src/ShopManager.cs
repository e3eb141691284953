/*
 * Runs a shop. Stars, held in GameManager.totalstars and saved under TotalStarsSave, buy single
 * charges counted in ToolsManager's static totals, and star-pack buttons add stars. Each purchase
 * compares the balance with a price field, deducts the price, adds one charge and saves both
 * values. It then refreshes the label from PlayerPrefs. A short balance with sound enabled
 * switches on the label's Animator with a denied sound, and the stopAnimation coroutine restores
 * the label a second later through StopStarsAnim.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class ShopManager : MonoBehaviour
{
    /// <summary>
    /// Assigned in Start, so it stays null until this shop has started.
    /// </summary>
    public static ShopManager instance;
    public Text totalStars_Text;
    public GameObject totalStarsText;
    public GameObject sounds;
    public AudioClip pressedSound,deniedSound;
    public Color greenColor;

    //tools Prices
    public int FreezePrice = 50;
    /// <summary>
    /// Defaults only; values set in the inspector replace them.
    /// </summary>
    public int leaserPrice = 75;
    public int shieldPrice = 125;
    public int leasrShotPrice = 130;

    public int test;

    #region Start_Update_Functions
    void Start()
    {
        instance = this;
        // Starts the label in its normal look: Animator off, white text, outline in greenColor.
        StopStarsAnim();
    }

    void Update()
    {
        test = PlayerPrefs.GetInt("TotalStarsSave");
    }
    #endregion

    #region tools_buttons_functions
    public void frozzenButton()
    {
        // Equality counts as affordable. With 50 stars and FreezePrice 50, the purchase succeeds
        // and leaves 0.
        if(GameManager.totalstars >= FreezePrice)
        {
            GameManager.totalstars -= FreezePrice;
            ToolsManager.totalIce += 1;

            if (GameManager.enabeldSound)
            {
                sounds.GetComponent<AudioSource>().PlayOneShot(pressedSound);
            }
             
            // Both keys are written so that ToolsManager.LoadAllTools later reloads a matching
            // star balance and ice count.
            PlayerPrefs.SetInt("TotalStarsSave", GameManager.totalstars);
            PlayerPrefs.SetInt("IceSave", ToolsManager.totalIce);
            // UpdateStars reads PlayerPrefs rather than totalstars, so the save above must come
            // first or the label shows the old balance.
            UpdateStars();
            
        }
        else
        {
            // All denied feedback, the label animation included, sits inside the sound check, so
            // with sound off a failed purchase shows nothing.
            if (GameManager.enabeldSound)
            {
                totalStarsText.GetComponent<Animator>().enabled = true;
                // Only this button plays DeniedAnim by name. The other three only enable the
                // Animator, which then runs from its current state.
                totalStarsText.GetComponent<Animator>().Play("DeniedAnim");
                sounds.GetComponent<AudioSource>().PlayOneShot(deniedSound);
                // Started by name, so the string must match the stopAnimation method exactly.
                StartCoroutine("stopAnimation");
            }
            
        }
    }

    public void leaerButton()
    {
        // Same flow as frozzenButton, with leaserPrice and the LeaserSave key.
        if(GameManager.totalstars >= leaserPrice)
        {
            GameManager.totalstars -= leaserPrice;
            ToolsManager.totalLeasr += 1;

            if (GameManager.enabeldSound)
            {
                sounds.GetComponent<AudioSource>().PlayOneShot(pressedSound);
            }

            PlayerPrefs.SetInt("TotalStarsSave",GameManager.totalstars);
            PlayerPrefs.SetInt("LeaserSave",ToolsManager.totalLeasr);

            UpdateStars();
        }
        else
        {
            if (GameManager.enabeldSound)
            {
                totalStarsText.GetComponent<Animator>().enabled = true;
                sounds.GetComponent<AudioSource>().PlayOneShot(deniedSound);
                StartCoroutine("stopAnimation");
            }
            
        }
    }

    public void shieldButton()
    {
        // Same flow, with shieldPrice and the ShieldSave key.
        if(GameManager.totalstars >= shieldPrice)
        {
            GameManager.totalstars -= shieldPrice;
            ToolsManager.totalShield += 1;

            if (GameManager.enabeldSound)
            {
                sounds.GetComponent<AudioSource>().PlayOneShot(pressedSound);
            }

            PlayerPrefs.SetInt("TotalStarsSave", GameManager.totalstars);
            PlayerPrefs.SetInt("ShieldSave", ToolsManager.totalShield);

            UpdateStars();
        }
        else
        {
            if (GameManager.enabeldSound)
            {
                totalStarsText.GetComponent<Animator>().enabled = true;
                sounds.GetComponent<AudioSource>().PlayOneShot(deniedSound);
                StartCoroutine("stopAnimation");
            }
        }
    }

    public void leasrShotButton()
    {
        // Same flow, with leasrShotPrice and the ShotSave key.
        if(GameManager.totalstars >= leasrShotPrice)
        {
            GameManager.totalstars -= leasrShotPrice;
            ToolsManager.totalShoot += 1;

            if (GameManager.enabeldSound)
            {
                sounds.GetComponent<AudioSource>().PlayOneShot(pressedSound);
            }

            PlayerPrefs.SetInt("TotalStarsSave", GameManager.totalstars);
            PlayerPrefs.SetInt("ShotSave", ToolsManager.totalShoot);

            UpdateStars();

        }
        else
        {
            if (GameManager.enabeldSound)
            {
                totalStarsText.GetComponent<Animator>().enabled = true;
                sounds.GetComponent<AudioSource>().PlayOneShot(deniedSound);
                StartCoroutine("stopAnimation");
            }
        }
    }
    #endregion

    #region stars_buttons_function
    /// <summary>
    /// Pack buttons add stars without a balance or GameManager.enabeldSound check. With 30 stars,
    /// this one gives 80 and saves it.
    /// </summary>
    public void smalePackButton()
    {
        sounds.GetComponent<AudioSource>().PlayOneShot(pressedSound);
        GameManager.totalstars += 50;
        PlayerPrefs.SetInt("TotalStarsSave", GameManager.totalstars);
        UpdateStars();
    }

    public void miniPackButton()
    {
        sounds.GetComponent<AudioSource>().PlayOneShot(pressedSound);
        GameManager.totalstars += 250;
        PlayerPrefs.SetInt("TotalStarsSave", GameManager.totalstars);
        UpdateStars();
    }

    public void mediumPackButton()
    {
        sounds.GetComponent<AudioSource>().PlayOneShot(pressedSound);
        GameManager.totalstars += 500;
        PlayerPrefs.SetInt("TotalStarsSave", GameManager.totalstars);
        UpdateStars();
    }

    public void extraPackButton()
    {
        sounds.GetComponent<AudioSource>().PlayOneShot(pressedSound);
        GameManager.totalstars += 1000;
        PlayerPrefs.SetInt("TotalStarsSave", GameManager.totalstars);
        UpdateStars();
    }
    #endregion

    public void UpdateStars()
    {
        // F0 on an int prints the plain whole number, so 130 shows as "130".
        totalStars_Text.text = PlayerPrefs.GetInt("TotalStarsSave").ToString("F0");
    }

    IEnumerator stopAnimation()
    {
        // WaitForSeconds counts scaled time, so with Time.timeScale at 0 the label stays in its
        // denied look until time runs again.
        yield return new WaitForSeconds(1);
        StopStarsAnim();
    }
    /// <summary>
    /// Disabling the Animator leaves the colors the animation last set, so the text color and
    /// outline are put back by hand.
    /// </summary>
    public void StopStarsAnim()
    {
        totalStarsText.GetComponent<Animator>().enabled = false;
        totalStarsText.GetComponent<Text>().color = Color.white;
        totalStarsText.GetComponent<Outline>().effectColor = greenColor;
    }
}
