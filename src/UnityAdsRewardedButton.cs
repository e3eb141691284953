/*
 * Shows a Unity Ads video and, if it plays to the end, grants the reward chosen by the static
 * videoRewardId, which VideoAd.watchButton sets along with _gameObject. Id 0 adds 20 stars and
 * briefly shows a win or game-over star panel with a burst of sound. Ids 1 to 4 each add one ice,
 * laser, shield or shot charge. Each grant is saved under the PlayerPrefs keys the shop and tools
 * use, and _gameObject is then hidden. The static callback reaches scene objects through instance.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class UnityAdsRewardedButton : MonoBehaviour
{
    public static UnityAdsRewardedButton instance;

    public static int videoRewardId;
    public static GameObject _gameObject;

    public GameObject ShowStars_Win, ShowStars_GameOver;

    public GameObject sounds;
    public AudioClip rewards;

    public string zoneId;
    public int rewardQty = 250;


    public void ShowUnityAds()
    {
        // instance is assigned only here, so HandleShowResult needs this method to have run on
        // this object first.
        instance = this;
       // Because the callback is static, it reaches the panels and sounds only through instance.
       var options = new ShowOptions { resultCallback = HandleShowResult };
       Advertisement.Show(zoneId, options);
    }

    private static void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                
                // The id is read when the result arrives, so the last value set decides the
                // reward. An id outside 0 to 4 grants nothing but still hides _gameObject.
                if(videoRewardId == 0)
                {
                    // A balance of 100 becomes 120 and is saved at once.
                    GameManager.totalstars += 20;
                    PlayerPrefs.SetInt("TotalStarsSave", GameManager.totalstars);
                    if (GameManager.playerWinGame == true)
                    {
                        instance.ShowStars_Win.SetActive(true);
                    }
                    else
                    {
                        instance.ShowStars_GameOver.SetActive(true);
                    }

                    // The panel shown above stays up until PlaySound hides it.
                    instance.StartCoroutine(instance.PlaySound());
                    

                }

                if(videoRewardId == 1)
                {
                    ToolsManager.totalIce += 1;
                    PlayerPrefs.SetInt("IceSave",ToolsManager.totalIce);
                }

                if(videoRewardId == 2)
                {
                    ToolsManager.totalLeasr += 1;
                    PlayerPrefs.SetInt("LeaserSave", ToolsManager.totalLeasr);
                }

                if(videoRewardId == 3)
                {
                    ToolsManager.totalShield += 1;
                    PlayerPrefs.SetInt("ShieldSave", ToolsManager.totalShield);
                }
                
                if(videoRewardId == 4)
                {
                    ToolsManager.totalShoot += 1;
                    PlayerPrefs.SetInt("ShotSave", ToolsManager.totalShoot);
                }

                // _gameObject is static and is not cleared, so a later reward hides the same
                // object again unless it is replaced.
                if (_gameObject != null)
                {
                    _gameObject.SetActive(false);
                }
                    


                break;
            // Skipped and failed ads only log, and grant nothing.
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                break;
        }
    }

   /// <summary>
   /// Five gaps of 0.1 s plus a final 1 s means both panels hide 1.5 s after start, the same delay
   /// as the silent branch.
   /// </summary>
   IEnumerator PlaySound()
    {
        if (GameManager.enabeldSound == true)
        {
            instance.sounds.GetComponent<AudioSource>().PlayOneShot(instance.rewards, 1f);
            yield return new WaitForSeconds(0.1f);
            instance.sounds.GetComponent<AudioSource>().PlayOneShot(instance.rewards, 1f);
            yield return new WaitForSeconds(0.1f);
            instance.sounds.GetComponent<AudioSource>().PlayOneShot(instance.rewards, 1f);
            yield return new WaitForSeconds(0.1f);
            instance.sounds.GetComponent<AudioSource>().PlayOneShot(instance.rewards, 1f);
            yield return new WaitForSeconds(0.1f);
            instance.sounds.GetComponent<AudioSource>().PlayOneShot(instance.rewards, 1f);
            yield return new WaitForSeconds(0.1f);
            instance.sounds.GetComponent<AudioSource>().PlayOneShot(instance.rewards, 1f);
            yield return new WaitForSeconds(1f);
            ShowStars_Win.SetActive(false);
            ShowStars_GameOver.SetActive(false);
        }
        else
        {
            yield return new WaitForSeconds(1.5f);
            ShowStars_Win.SetActive(false);
            ShowStars_GameOver.SetActive(false);

        }
    }
}
