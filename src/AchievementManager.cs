/*
 * Sets up Google Play Games as Unity's social platform, signs the player in on request and, after
 * a successful sign-in, lets the UI open the leaderboard, post GameManager.totalScore to it and
 * report progress on fixed score and level milestones. The static flag GPGDemo.enabelLeaderboard
 * is the shared sign-in state: the login callback sets it, OnLogOut clears it, and
 * OnShowLeaderBoard and CheckAchivments test it. OnAddScoreToLeaderBorad checks
 * Social.localUser.authenticated instead. Start must run before LogIn, because Activate is what
 * routes the Social calls to Google Play Games.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine.SocialPlatforms;

public class AchievementManager : MonoBehaviour
{
    /// <summary>
    /// Passed to Social.ReportScore as the leaderboard id, not as an achievement id.
    /// </summary>
    public string Achievement;

    // Use this for initialization
    void Start()
    {
        PlayGamesPlatform.DebugLogEnabled = true;
        // After Activate, Social.Active is the PlayGamesPlatform, which the cast in OnLogOut
        // depends on.
        PlayGamesPlatform.Activate();
        // Started by name, so this string must match the coroutine's method name exactly. The
        // coroutine only waits two seconds and logs; nothing else waits on it.
        StartCoroutine("startServers");
    }

    IEnumerator startServers()
    {
        yield return new WaitForSeconds(2.0f);
        Debug.Log("log will start Now");
    }

    /// <summary>
    /// Singin button connect
    /// </summary>
    public void LogIn()
    {
        // Authentication is asynchronous, so the flag becomes true only when this callback runs
        // later, not when LogIn returns.
        Social.localUser.Authenticate((bool success) =>
        {
            if (success)
            {
                GPGDemo.enabelLeaderboard = true;
                Debug.Log("Login Sucess");
            }
            else
            {
                Debug.Log("Login failed");
            }
        });
    }

    public void OnShowLeaderBoard()
    {
        if (GPGDemo.enabelLeaderboard)
        {
            Social.ShowLeaderboardUI();
        }
    }

    public void OnAddScoreToLeaderBorad()
    {
        // Tests the platform's own sign-in state rather than GPGDemo.enabelLeaderboard, so it
        // still works if the flag and the platform disagree.
        if (Social.localUser.authenticated)
        {
            Social.ReportScore(GameManager.totalScore, Achievement, (bool success) =>
            {
                if (success)
                {
                    Debug.Log("Update Score Success");
                }
                else
                {
                    Debug.Log("Update Score Fail");
                }
            });
        }
    }

    public void OnLogOut()
    {
        ((PlayGamesPlatform)Social.Active).SignOut();
        // Clearing the flag stops OnShowLeaderBoard and CheckAchivments until the next successful
        // login.
        GPGDemo.enabelLeaderboard = false;
    }

    public void CheckAchivments()
    {

        if (GPGDemo.enabelLeaderboard)
        {
            // The score milestones use equality, so one is reported only if CheckAchivments runs
            // while the score is exactly that value. For example, a score that jumps from 24 to 26
            // between calls never reports 25.
            if (GameManager.totalScore == 25)
            {
                // Each milestone sends its own progress value (5, 20, 35, 50). The callback only
                // logs.
                Social.ReportProgress("YOUR_ACHIEVEMENT_ID_SCORE_25", 5f, (bool success) =>
                {
                    if (success)
                    {
                        Debug.Log("Update Score Success");
                    }
                    else
                    {
                        Debug.Log("Update Score Fail");
                    }
                });
            }

            if (GameManager.totalScore == 100)
            {
                Social.ReportProgress("YOUR_ACHIEVEMENT_ID_SCORE_100", 20f, (bool success) =>
                {
                    if (success)
                    {
                        Debug.Log("Update Score Success");
                    }
                    else
                    {
                        Debug.Log("Update Score Fail");
                    }
                });
            }

            if (GameManager.totalScore == 250)
            {
                Social.ReportProgress("YOUR_ACHIEVEMENT_ID_SCORE_250", 35f, (bool success) =>
                {
                    if (success)
                    {
                        Debug.Log("Update Score Success");
                    }
                    else
                    {
                        Debug.Log("Update Score Fail");
                    }
                });
            }

            if (GameManager.totalScore == 500)
            {
                Social.ReportProgress("YOUR_ACHIEVEMENT_ID_SCORE_500", 50f, (bool success) =>
                {
                    if (success)
                    {
                        Debug.Log("Update Score Success");
                    }
                    else
                    {
                        Debug.Log("Update Score Fail");
                    }
                });
            }

            // The level check is independent of the score checks, so one call can report both a
            // score milestone and this one.
            if (GameManager.currentLevel == 99)
            {
                Social.ReportProgress("YOUR_ACHIEVEMENT_ID_LEVEL_99", 50f, (bool success) =>
                {
                    if (success)
                    {
                        Debug.Log("Update Score Success");
                    }
                    else
                    {
                        Debug.Log("Update Score Fail");
                    }
                });
            }
        }

    }

}
