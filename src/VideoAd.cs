/*
 * A watch button that stores its videoId and its own GameObject in the statics of
 * UnityAdsRewardedButton, then after 0.1 s calls AdsManager.ShowUnityAd.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class VideoAd : MonoBehaviour
{
    public int videoId;

	// Use this for initialization
	void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    public void watchButton()
    {
        UnityAdsRewardedButton.videoRewardId = videoId;
        UnityAdsRewardedButton._gameObject = this.gameObject;
        // Started by name, so the string must match ShowVideo exactly.
        StartCoroutine("ShowVideo");
    }

    IEnumerator ShowVideo()
    {
        yield return new WaitForSeconds(0.1f);
        AdsManager.ShowUnityAd();
    }
}
