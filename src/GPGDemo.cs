using UnityEngine;

/// <summary>
/// Holds whether the player is signed in to Play Games: AchievementManager.LogIn sets it on
/// success and OnLogOut clears it. The leaderboard and the achievements are used only while it is
/// true.
/// </summary>
public class GPGDemo : MonoBehaviour
{
    public static bool enabelLeaderboard;
}
