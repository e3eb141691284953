/*
 * Keeps one Social achievement handle per goal (birds, platform-free and cloud-free runs, score,
 * clouds hit, platforms hit), along with two static hit counters. Start resets the counters and
 * creates the handles. CheckAchievement takes a goal group and reports 100 percent progress for
 * each goal whose condition holds and whose handle is not marked completed. Every report goes to
 * AchievementSubmitted, which only logs the outcome. Because the fields are static, BirdHit can be
 * called without an instance, but the handles stay null until some instance's Start has run.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class Achievements : MonoBehaviour
{
    /// <summary>
    /// Static counters shared by every instance. CheckAchievement reads them in its platformsHit,
    /// cloudsHit and noPlatforms cases, and Start resets them to zero.
    /// </summary>
    public static int cloudsHit = 0;
    public static int platformsHit = 0;

    /// <summary>
    /// Each handle carries only an id and a completed flag. CheckAchievement reads completed to
    /// skip goals already done; no code in this class sets that flag.
    /// </summary>
    public static IAchievement allBirdsHit;
    public static IAchievement noPlatforms300;
    public static IAchievement noPlatforms500;
    public static IAchievement noPlatforms700;

    public static IAchievement noPlatformsOrClouds300;
    public static IAchievement noPlatformsOrClouds500;
    public static IAchievement noPlatformsOrClouds700;

    public static IAchievement score750;
    public static IAchievement score1500;
    public static IAchievement score3000;

    public static IAchievement fiveCloudsHit;
    public static IAchievement tenCloudsHit;
    public static IAchievement fifteenCloudsHit;

    public static IAchievement threePlatformsHit;
    public static IAchievement fivePlatformsHit;
    public static IAchievement ninePlatformsHit;

    // Use this for initialization
    void Start()
    {
        // Resetting here means any newly started instance clears the counts for everyone, because
        // the fields are static.
        cloudsHit = 0;
        platformsHit = 0;

        // Each handle is created and then given its id. CheckAchievement reports by string literal
        // rather than handle.id, so those literals must match the ids set here for the completed
        // checks to refer to the same goal.
        allBirdsHit = Social.CreateAchievement();
        allBirdsHit.id = "YOUR_ACHIEVEMENT_ID_SCORE_25";

        noPlatforms300 = Social.CreateAchievement();
        noPlatforms300.id = "YOUR_ACHIEVEMENT_ID_NO_PLATFORMS_300";

        noPlatforms500 = Social.CreateAchievement();
        noPlatforms500.id = "YOUR_ACHIEVEMENT_ID_NO_PLATFORMS_500";

        noPlatforms700 = Social.CreateAchievement();
        noPlatforms700.id = "YOUR_ACHIEVEMENT_ID_NO_PLATFORMS_700";


        noPlatformsOrClouds300 = Social.CreateAchievement();
        noPlatformsOrClouds300.id = "YOUR_ACHIEVEMENT_ID_NO_PLATFORMS_OR_CLOUDS_300";

        noPlatformsOrClouds500 = Social.CreateAchievement();
        noPlatformsOrClouds500.id = "YOUR_ACHIEVEMENT_ID_NO_PLATFORMS_OR_CLOUDS_500";

        noPlatformsOrClouds700 = Social.CreateAchievement();
        noPlatformsOrClouds700.id = "YOUR_ACHIEVEMENT_ID_NO_PLATFORMS_OR_CLOUDS_700";

        score750 = Social.CreateAchievement();
        score750.id = "YOUR_ACHIEVEMENT_ID_SCORE_750";

        score1500 = Social.CreateAchievement();
        score1500.id = "YOUR_ACHIEVEMENT_ID_SCORE_1500";

        score3000 = Social.CreateAchievement();
        score3000.id = "YOUR_ACHIEVEMENT_ID_SCORE_3000";

        fiveCloudsHit = Social.CreateAchievement();
        fiveCloudsHit.id = "YOUR_ACHIEVEMENT_ID_FIVE_CLOUDS_HIT";

        tenCloudsHit = Social.CreateAchievement();
        tenCloudsHit.id = "YOUR_ACHIEVEMENT_ID_TEN_CLOUDS_HIT";

        fifteenCloudsHit = Social.CreateAchievement();
        fifteenCloudsHit.id = "YOUR_ACHIEVEMENT_ID_FIFTEEN_CLOUDS_HIT";

        threePlatformsHit = Social.CreateAchievement();
        threePlatformsHit.id = "YOUR_ACHIEVEMENT_ID_THREE_PLATFORMS_HIT";

        fivePlatformsHit = Social.CreateAchievement();
        fivePlatformsHit.id = "YOUR_ACHIEVEMENT_ID_FIVE_PLATFORMS_HIT";

        ninePlatformsHit = Social.CreateAchievement();
        ninePlatformsHit.id = "YOUR_ACHIEVEMENT_ID_NINE_PLATFORMS_HIT";
    }

    /// <summary>
    /// One shared callback for every report. It logs success or warns on failure and does not
    /// retry.
    /// </summary>
    static void AchievementSubmitted(bool success)
    {
        if (!success)
        {
            Debug.LogWarning("Failed to submit achievement");
        }
        else
        {
            Debug.Log("Submitted achievement successfull");
        }
    }

    /// <summary>
    /// Reports through the handle's own id. Start must have run first, or allBirdsHit is null and
    /// reading completed throws a NullReferenceException.
    /// </summary>
    public static void BirdHit()
    {
        if (!allBirdsHit.completed)
        {
            Social.ReportProgress(allBirdsHit.id, 100.0, AchievementSubmitted);
        }
    }

    /// <summary>
    /// Reports the goals in the group named by type. A score goal needs GameManager.totalScore to
    /// reach its number; a goal is skipped once its handle says completed, and 100.0 reports full
    /// progress.
    /// </summary>
    void CheckAchievement(AchievementType type)
    {
        // There is no default case, so a type not listed here reports nothing.
        switch (type)
        {
            case AchievementType.score:

                // The score checks are separate ifs rather than else-ifs. A score of 1600
                // therefore reports both 750 and 1500 in one call, skipping any that are already
                // completed.
                if (GameManager.totalScore >= 750 && !score750.completed)
                {
                    Social.ReportProgress("YOUR_ACHIEVEMENT_ID_SCORE_750", 100.0, AchievementSubmitted);
                }

                if (GameManager.totalScore >= 1500 && !score1500.completed)
                {
                    Social.ReportProgress("YOUR_ACHIEVEMENT_ID_SCORE_1500", 100.0, AchievementSubmitted);
                }

                if (GameManager.totalScore >= 3000 && !score3000.completed)
                {
                    Social.ReportProgress("YOUR_ACHIEVEMENT_ID_SCORE_3000", 100.0, AchievementSubmitted);
                }

                break;

            case AchievementType.noPlatforms:

                // Any platform hit ends this case at once, so none of the six goals below is
                // reported.
                if (platformsHit != 0)
                {
                    break;
                }

                // These three also need zero clouds hit. No check in this case reads the score, so
                // every uncompleted goal whose hit condition holds is sent in the same call.
                if (cloudsHit == 0 && !noPlatformsOrClouds300.completed)
                {
                    Social.ReportProgress("YOUR_ACHIEVEMENT_ID_NO_PLATFORMS_OR_CLOUDS_300", 100.0, AchievementSubmitted);
                }

                if (cloudsHit == 0 && !noPlatformsOrClouds500.completed)
                {
                    Social.ReportProgress("YOUR_ACHIEVEMENT_ID_NO_PLATFORMS_OR_CLOUDS_500", 100.0, AchievementSubmitted);
                }

                if (cloudsHit == 0 && !noPlatformsOrClouds700.completed)
                {
                    Social.ReportProgress("YOUR_ACHIEVEMENT_ID_NO_PLATFORMS_OR_CLOUDS_700", 100.0, AchievementSubmitted);
                }


                // These three need only platformsHit == 0, which was already checked above.
                if (!noPlatforms300.completed)
                {
                    Social.ReportProgress("YOUR_ACHIEVEMENT_ID_NO_PLATFORMS_300", 100.0, AchievementSubmitted);
                }

                if (!noPlatforms500.completed)
                {
                    Social.ReportProgress("YOUR_ACHIEVEMENT_ID_NO_PLATFORMS_500", 100.0, AchievementSubmitted);
                }

                if (!noPlatforms700.completed)
                {
                    Social.ReportProgress("YOUR_ACHIEVEMENT_ID_NO_PLATFORMS_700", 100.0, AchievementSubmitted);
                }

                break;

            case AchievementType.platformsHit:

                // The branches split the count into ranges: below 3 reports nothing, 3–4 reports
                // three, 5–8 reports three and five, and 9 or more reports all three. For example,
                // platformsHit = 6 sends THREE and FIVE if they are not completed.
                if (platformsHit < 3)
                {
                    break;
                }
                
                else if (platformsHit < 5)
                {
                    if (!threePlatformsHit.completed)
                    {
                        Social.ReportProgress("YOUR_ACHIEVEMENT_ID_THREE_PLATFORMS_HIT", 100.0, AchievementSubmitted);
                    }
                }

                else if (platformsHit < 9)
                {
                    if (!threePlatformsHit.completed)
                    {
                        Social.ReportProgress("YOUR_ACHIEVEMENT_ID_THREE_PLATFORMS_HIT", 100.0, AchievementSubmitted);
                    }

                    if (!fivePlatformsHit.completed)
                    {
                        Social.ReportProgress("YOUR_ACHIEVEMENT_ID_FIVE_PLATFORMS_HIT", 100.0, AchievementSubmitted);
                    }
                }

                else
                {
                    if (!threePlatformsHit.completed)
                    {
                        Social.ReportProgress("YOUR_ACHIEVEMENT_ID_THREE_PLATFORMS_HIT", 100.0, AchievementSubmitted);
                    }

                    if (!fivePlatformsHit.completed)
                    {
                        Social.ReportProgress("YOUR_ACHIEVEMENT_ID_FIVE_PLATFORMS_HIT", 100.0, AchievementSubmitted);
                    }

                    if (!ninePlatformsHit.completed)
                    {
                        Social.ReportProgress("YOUR_ACHIEVEMENT_ID_NINE_PLATFORMS_HIT", 100.0, AchievementSubmitted);
                    }
                }
                break;

            case AchievementType.cloudsHit:
                // The same range layout applies to clouds: 5–9, 10–14 and 15 or more. For example,
                // cloudsHit = 12 reports FIVE and TEN.
                if (cloudsHit < 5)
                {
                    break;
                }
                else if (cloudsHit < 10)
                {
                    if (!fiveCloudsHit.completed)
                    {
                        Social.ReportProgress("YOUR_ACHIEVEMENT_ID_FIVE_CLOUDS_HIT", 100.0, AchievementSubmitted);
                    }
                }

                else if (cloudsHit < 15)
                {
                    if (!fiveCloudsHit.completed)
                    {
                        Social.ReportProgress("YOUR_ACHIEVEMENT_ID_FIVE_CLOUDS_HIT", 100.0, AchievementSubmitted);
                    }

                    if (!tenCloudsHit.completed)
                    {
                        Social.ReportProgress("YOUR_ACHIEVEMENT_ID_TEN_CLOUDS_HIT", 100.0, AchievementSubmitted);
                    }
                }

                else
                {
                    if (!fiveCloudsHit.completed)
                    {
                        Social.ReportProgress("YOUR_ACHIEVEMENT_ID_FIVE_CLOUDS_HIT", 100.0, AchievementSubmitted);
                    }

                    if (!tenCloudsHit.completed)
                    {
                        Social.ReportProgress("YOUR_ACHIEVEMENT_ID_TEN_CLOUDS_HIT", 100.0, AchievementSubmitted);
                    }

                    if (!fifteenCloudsHit.completed)
                    {
                        Social.ReportProgress("YOUR_ACHIEVEMENT_ID_FIFTEEN_CLOUDS_HIT", 100.0, AchievementSubmitted);
                    }
                }

                break;
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
