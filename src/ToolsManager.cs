/*
 * Spends tool charges during play from four static counts that Start loads from PlayerPrefs and
 * that ShopManager and UnityAdsRewardedButton also change. Freeze, laser and shield each trigger
 * an effect through GameManager, spend one charge and lock until a cooldown in Update refills the
 * icon; shot has no cooldown. checkTools redraws every icon and count label after each use and
 * each cooldown end, and each use writes its count back to PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

public class ToolsManager : MonoBehaviour
{
    /// <summary>
    /// Shared through static fields. ShopManager and UnityAdsRewardedButton add to these counts and
    /// save the same keys used here.
    /// </summary>
    public static int totalIce, totalLeasr, totalShield, totalShoot;

    public GameObject freezeIcon, leasrIcon, shieldIcon,leasrShotIcon, sound;

    public Text ice_Text, leaser_Text, Shield_Text, shot_Text;

    public AudioClip leaserShotSound, effectActivetedSound, notEnughSound;

    /// <summary>
    /// For each cooled tool, the ButtonActive flag allows the next use and the LoadTime flag marks
    /// a running cooldown. The two are set opposite on use and swapped back when the cooldown ends.
    /// </summary>
    bool frozenButtonActive, frozenLoadTime, leasrButtonActive, leasrLoadTime, shieldButtonActive, shieldLoadTime;

    /// <summary>
    /// Seconds elapsed in each cooldown, reset to 0 when it ends.
    /// </summary>
    float frozenTimeEnd, leasrTimeEnd, shieldTimeEnd;


    void Start()
    {
        frozenButtonActive = true;
        leasrButtonActive = true;
        shieldButtonActive = true;
        // Counts load here but checkTools is not called, so icons and labels keep their scene
        // values until the first use.
        LoadAllTools();
    }

    void Update()
    {
        if (frozenLoadTime)
        {
            frozenTimeEnd += Time.deltaTime;
            // The icon fills from 0 to 1 over 20 seconds; after 5 seconds fillAmount is 0.25.
            freezeIcon.GetComponent<Image>().fillAmount = frozenTimeEnd/20;
            if (frozenTimeEnd >= 20)
            {
                // checkTools runs on completion, so when no ice is left the icon drops to 0
                // instead of staying full.
                checkTools();
                frozenButtonActive = true;
                frozenTimeEnd = 0;
                frozenLoadTime = false;
                
            }
        }
        if (leasrLoadTime)
        {
            
            leasrTimeEnd += Time.deltaTime;
            // The laser cooldown lasts 30 seconds, so fill reaches 0.5 at 15 seconds.
            leasrIcon.GetComponent<Image>().fillAmount = leasrTimeEnd/30;
            if (leasrTimeEnd >= 30)
            {
                checkTools();
                leasrButtonActive = true;
                leasrTimeEnd = 0;
                leasrLoadTime = false;
                
            }
        }
        if (shieldLoadTime)
        {
            
            shieldTimeEnd += Time.deltaTime;
            // The shield cooldown lasts 40 seconds, the longest of the three.
            shieldIcon.GetComponent<Image>().fillAmount = shieldTimeEnd/40;
            if (shieldTimeEnd >= 40)
            {
                checkTools();
                shieldButtonActive = true;
                shieldTimeEnd = 0;
                shieldLoadTime = false;
                
            }
        }

       

    }

    public void FreezButton()
    {
        Debug.Log("Frozen Button pressed!");

        // Charges are checked before the cooldown, so with no ice the not-enough sound plays
        // whether or not a cooldown is running.
        if (totalIce > 0)
        {
            if (frozenButtonActive)
            {
                GameManager.iceffect();

                if (GameManager.enabeldSound == true)
                {
                    sound.GetComponent<AudioSource>().PlayOneShot(effectActivetedSound, 1f);
                }

                frozenLoadTime = true;
                frozenButtonActive = false;
                totalIce -= 1;
                Debug.Log("Frozen is Worked");
            }
            else
            {
                // A press during the cooldown plays the not-enough sound and spends nothing.
                if (GameManager.enabeldSound == true)
                {
                    sound.GetComponent<AudioSource>().PlayOneShot(notEnughSound, 1f);
                }
                
            }
           
            // This sets the icon to full or empty, and while the cooldown runs the next Update
            // overwrites it with the cooldown progress.
            checkTools();
            // Written even when nothing was spent, which saves the same count again.
            PlayerPrefs.SetInt("IceSave",totalIce);
           
        }
        else
        {
            if (GameManager.enabeldSound == true)
            {
                sound.GetComponent<AudioSource>().PlayOneShot(notEnughSound, 1f);
            }
            

            Debug.Log("Not Enough Tool");
        }

       
    }

    public void LeasrButton()
    {
        if (totalLeasr > 0)
        {
            if (leasrButtonActive)
            {
                GameManager.LeaserEffect();

                if (GameManager.enabeldSound == true)
                {
                    sound.GetComponent<AudioSource>().PlayOneShot(effectActivetedSound, 1f);
                }

                leasrLoadTime = true;
                leasrButtonActive = false;
                totalLeasr -= 1;
            }
            else
            {
                if (GameManager.enabeldSound == true)
                {
                    sound.GetComponent<AudioSource>().PlayOneShot(notEnughSound, 1f);
                }
            }
           
            checkTools();
            PlayerPrefs.SetInt("LeaserSave", totalLeasr);
        }
        else
        {
            if (GameManager.enabeldSound == true)
            {
                sound.GetComponent<AudioSource>().PlayOneShot(notEnughSound, 1f);
            }

            Debug.Log("Not Enough Tool");
        }
    }

    public void ShieldButton()
    {
        if (totalShield > 0) {
            if (shieldButtonActive)
            {
                // Freeze and laser call static GameManager methods, while shield and shot call
                // instance methods on a GameManager found on this same object.
                GetComponent<GameManager>().ShieldButton();

                if (GameManager.enabeldSound == true)
                {
                    sound.GetComponent<AudioSource>().PlayOneShot(effectActivetedSound, 1f);
                }
                shieldLoadTime = true;
                shieldButtonActive = false;
                totalShield -= 1;
            }
            else
            {
                if (GameManager.enabeldSound == true)
                {
                    sound.GetComponent<AudioSource>().PlayOneShot(notEnughSound, 1f);
                }
               
            }
            
            checkTools();
            PlayerPrefs.SetInt("ShieldSave",totalShield);
        }
        else
        {
            if (GameManager.enabeldSound == true)
            {
                sound.GetComponent<AudioSource>().PlayOneShot(notEnughSound, 1f);
            }

            Debug.Log("Not Enough Tool");
        }
    }

    public void LeasrShotButton()
    {
        // With no cooldown flag, each press while charges remain fires and spends one.
        if (totalShoot > 0)
        {
            Debug.Log(" shot must work");
            GetComponent<GameManager>().leaserCircleButton();

            if (GameManager.enabeldSound == true)
            {
                sound.GetComponent<AudioSource>().PlayOneShot(leaserShotSound, 1f);
            }

            totalShoot -= 1;


            checkTools();
            PlayerPrefs.SetInt("ShotSave", totalShoot);
        }
        else
        {
            if (GameManager.enabeldSound == true)
            {
                sound.GetComponent<AudioSource>().PlayOneShot(notEnughSound, 1f);
            }

            Debug.Log("Not Enough Tool");
        }

    }


    public void checkTools()
    {
        // Each icon is simply full when any charges remain and empty at zero.
        if(totalIce > 0)
        {
            freezeIcon.GetComponent<Image>().fillAmount = 1;
        }
        else
        {
            freezeIcon.GetComponent<Image>().fillAmount = 0;
        }

        if (totalLeasr > 0)
        {
            leasrIcon.GetComponent<Image>().fillAmount = 1;
        }
        else
        {
            leasrIcon.GetComponent<Image>().fillAmount = 0;
        }

        if (totalShield > 0)
        {
            shieldIcon.GetComponent<Image>().fillAmount = 1;
        }
        else
        {
            shieldIcon.GetComponent<Image>().fillAmount = 0;
        }

        if (totalShoot > 0)
        {
            leasrShotIcon.GetComponent<Image>().fillAmount = 1;
        }
        else
        {
            leasrShotIcon.GetComponent<Image>().fillAmount = 0;
        }

        // A count of 3 shows as "x3".
        ice_Text.text = "x" + totalIce.ToString("F0");
        leaser_Text.text = "x" + totalLeasr.ToString("F0");
        Shield_Text.text = "x" + totalShield.ToString("F0");
        shot_Text.text = "x" + totalShoot.ToString("F0");

    }

    void LoadAllTools()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so a first run starts with no charges.
        totalIce = PlayerPrefs.GetInt("IceSave");
        totalLeasr = PlayerPrefs.GetInt("LeaserSave");
        totalShield = PlayerPrefs.GetInt("ShieldSave");
        totalShoot = PlayerPrefs.GetInt("ShotSave");
    }
}
