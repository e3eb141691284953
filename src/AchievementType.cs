/// <summary>
/// The goal groups that Achievements.CheckAchievement reports.
/// </summary>
public enum AchievementType
{
    score,
    noPlatforms,
    platformsHit,
    cloudsHit
}
