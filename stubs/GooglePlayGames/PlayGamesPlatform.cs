// Stand-in for the game-services plugin: sign-in, leaderboard scores and achievements, kept in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform
    {
        public static bool DebugLogEnabled;
        /// <summary>Says the service can't be reached, so every sign-in fails.</summary>
        public static bool serviceUnreachable;
        static PlayGamesPlatform instance;

        readonly PlayGamesLocalUser user = new PlayGamesLocalUser();
        readonly Dictionary<string, long> scores = new Dictionary<string, long>();
        readonly Dictionary<string, double> achievements = new Dictionary<string, double>();

        public static PlayGamesPlatform Instance { get { return instance ?? (instance = new PlayGamesPlatform()); } }

        public static void Activate() { Social.Active = Instance; }

        public ILocalUser localUser { get { return user; } }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            // Keeps the last score reported, even a lower one. The real service keeps the player's
            // best score for each board.
            if (user.authenticated) scores[board] = score;
            callback(user.authenticated);
        }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            if (user.authenticated) achievements[achievementID] = progress;
            callback(user.authenticated);
        }

        public void IncrementAchievement(string achievementID, int steps, Action<bool> callback)
        {
            if (user.authenticated) achievements[achievementID] = achievements.GetValueOrDefault(achievementID) + steps;
            callback(user.authenticated);
        }

        public void ShowAchievementsUI() { Console.WriteLine("achievements:" + List(achievements)); }
        public void ShowLeaderboardUI() { Console.WriteLine("leaderboards:" + List(scores)); }

        public void ShowLeaderboardUI(string board)
        {
            Console.WriteLine("leaderboard " + board + ": " + (scores.TryGetValue(board, out var score) ? score.ToString() : "no score"));
        }

        public void SignOut() { user.authenticated = false; }

        static string List<T>(Dictionary<string, T> values)
        {
            return string.Concat(values.Select(kv => " " + kv.Key + "=" + kv.Value));
        }

        class PlayGamesLocalUser : ILocalUser
        {
            internal bool authenticated;

            public void Authenticate(Action<bool> callback)
            {
                // Succeeds at once unless serviceUnreachable is set. The real plugin runs the
                // service's sign-in flow.
                authenticated = !serviceUnreachable;
                callback(authenticated);
            }
        }
    }
}
