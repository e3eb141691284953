// Stand-in for Unity's Social API (UnityEngine.Social and UnityEngine.SocialPlatforms) and the
// Google Play Games plug-in (GooglePlayGames): a sign-in service is not rebuilt. Signing in
// succeeds; reported scores and progress are kept per id and called back with success; the
// leaderboard screen prints the scores.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.Impl;

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }
        void Authenticate(Action<bool> callback);
    }

    public interface IAchievement
    {
        string id { get; set; }
        double percentCompleted { get; set; }
        bool completed { get; }
    }

    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
        void ReportScore(long score, string board, Action<bool> callback);
        void ReportProgress(string achievementID, double progress, Action<bool> callback);
        void ShowLeaderboardUI();
        IAchievement CreateAchievement();
    }
}

namespace UnityEngine
{
    public static class Social
    {
        public static ISocialPlatform Active = new Local();
        public static ILocalUser localUser { get { return Active.localUser; } }
        public static void ReportScore(long score, string board, Action<bool> callback) { Active.ReportScore(score, board, callback); }
        public static void ReportProgress(string achievementID, double progress, Action<bool> callback) { Active.ReportProgress(achievementID, progress, callback); }
        public static void ShowLeaderboardUI() { Active.ShowLeaderboardUI(); }
        public static IAchievement CreateAchievement() { return Active.CreateAchievement(); }
    }
}

namespace UnityEngine.SocialPlatforms.Impl
{
    public class LocalUser : ILocalUser
    {
        public bool authenticated { get; internal set; }

        public void Authenticate(Action<bool> callback)
        {
            authenticated = true;
            Host.Log("[social] signed in");
            callback(true);
        }
    }

    public class Achievement : IAchievement
    {
        public string id { get; set; }
        public double percentCompleted { get; set; }
        public bool completed { get { return percentCompleted >= 100; } }
    }

    /// <summary>The platform Social uses until another is activated.</summary>
    public class Local : ISocialPlatform
    {
        protected LocalUser user = new LocalUser();
        public Dictionary<string, long> scores = new Dictionary<string, long>();
        public Dictionary<string, double> progress = new Dictionary<string, double>();

        public ILocalUser localUser { get { return user; } }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            scores[board] = score;
            Host.Log("[social] score " + score + " to " + board);
            callback(true);
        }

        public void ReportProgress(string achievementID, double value, Action<bool> callback)
        {
            progress[achievementID] = value;
            Host.Log("[social] progress " + value + " on " + achievementID);
            callback(true);
        }

        public void ShowLeaderboardUI()
        {
            Host.Log("[social] leaderboard: " + string.Join(", ", scores.Select(s => s.Key + " " + s.Value)));
        }

        public IAchievement CreateAchievement() { return new Achievement(); }
    }
}

namespace UnityEngine.SocialPlatforms.GameCenter
{
    /// <summary>Named by a using in the scripts; nothing calls it.</summary>
    public class GameCenterPlatform : Local { }
}

namespace GooglePlayGames
{
    public class PlayGamesPlatform : Local
    {
        public static bool DebugLogEnabled;
        public static PlayGamesPlatform Instance = new PlayGamesPlatform();

        public static PlayGamesPlatform Activate()
        {
            Social.Active = Instance;
            Host.Log("[social] play games activated");
            return Instance;
        }

        public void SignOut()
        {
            user.authenticated = false;
            Host.Log("[social] signed out");
        }
    }
}

namespace GooglePlayGames.BasicApi
{
    /// <summary>Named by a using in the scripts; nothing calls it.</summary>
    public enum DataSource { ReadCacheOrNetwork, ReadNetworkOnly }
}
