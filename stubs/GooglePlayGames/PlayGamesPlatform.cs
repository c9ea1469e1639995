// Stand-in for Google Play Games (not rebuilt): sign-in signs in one local player; leaderboard
// scores and achievement progress are kept and printed; saved games are files in the folder
// named by PlayGamesPlatform.SavedGamesFolder (a setting of the host).
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;

namespace GooglePlayGames
{
    public class PlayGamesLocalUser : ILocalUser
    {
        internal bool signedIn;
        public bool authenticated { get { return signedIn; } }
        public void Authenticate(Action<bool> callback)
        {
            signedIn = true;
            Debug.Log("[Google Play Games] signed in as Local Player");
            callback?.Invoke(true);
        }
    }

    public class PlayGamesPlatform : ISocialPlatform
    {
        static PlayGamesPlatform instance;
        public static bool DebugLogEnabled;
        /// <summary>Where saved games are kept (a setting of the host).</summary>
        public static string SavedGamesFolder = Path.Combine(Path.GetTempPath(), "SlimeGreatWar", "SavedGames");
        internal readonly PlayGamesLocalUser user = new PlayGamesLocalUser();
        /// <summary>The best score reported to each leaderboard, and each achievement's progress.</summary>
        public readonly Dictionary<string, long> Scores = new Dictionary<string, long>();
        public readonly Dictionary<string, double> Achievements = new Dictionary<string, double>();

        public static PlayGamesPlatform Instance { get { return instance ?? (instance = new PlayGamesPlatform()); } }
        public static void InitializeInstance(PlayGamesClientConfiguration configuration) { if (instance == null) instance = new PlayGamesPlatform(); }
        public static PlayGamesPlatform Activate() { Social.Active = Instance; return Instance; }

        public ILocalUser localUser { get { return user; } }
        public ISavedGameClient SavedGame { get { return new FileSavedGameClient(this); } }
        public void SignOut() { user.signedIn = false; Debug.Log("[Google Play Games] signed out"); }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (!user.signedIn) { callback?.Invoke(false); return; }
            long best;
            if (!Scores.TryGetValue(board, out best) || score > best) Scores[board] = score;
            Debug.Log("[Google Play Games] score " + score + " to " + board);
            callback?.Invoke(true);
        }
        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            if (!user.signedIn) { callback?.Invoke(false); return; }
            double had;
            if (!Achievements.TryGetValue(achievementID, out had) || progress > had) Achievements[achievementID] = progress;
            Debug.Log("[Google Play Games] achievement " + achievementID + " " + progress + "%");
            callback?.Invoke(true);
        }
        public void ShowAchievementsUI()
        {
            Debug.Log("[Google Play Games] achievements: " + (Achievements.Count == 0 ? "none" : string.Join(", ", Achievements)));
        }
        public void ShowLeaderboardUI()
        {
            Debug.Log("[Google Play Games] leaderboards: " + (Scores.Count == 0 ? "none" : string.Join(", ", Scores)));
        }
        public void ShowLeaderboardUI(string leaderboardId)
        {
            long score;
            Debug.Log("[Google Play Games] leaderboard " + leaderboardId + ": " + (Scores.TryGetValue(leaderboardId, out score) ? score.ToString() : "no score"));
        }
    }

    class FileSavedGameClient : ISavedGameClient
    {
        readonly PlayGamesPlatform platform;
        internal FileSavedGameClient(PlayGamesPlatform platform) { this.platform = platform; }

        class Metadata : ISavedGameMetadata
        {
            public string Filename { get; set; }
            public bool IsOpen { get; set; }
        }
        static string PathOf(string name) { return Path.Combine(PlayGamesPlatform.SavedGamesFolder, name + ".sav"); }

        public void OpenWithAutomaticConflictResolution(string filename, DataSource source, ConflictResolutionStrategy resolutionStrategy, Action<SavedGameRequestStatus, ISavedGameMetadata> callback)
        {
            if (!platform.user.signedIn) { callback(SavedGameRequestStatus.AuthenticationError, null); return; }
            callback(SavedGameRequestStatus.Success, new Metadata { Filename = filename, IsOpen = true });
        }
        public void CommitUpdate(ISavedGameMetadata metadata, SavedGameMetadataUpdate updateForMetadata, byte[] updatedBinaryData, Action<SavedGameRequestStatus, ISavedGameMetadata> callback)
        {
            if (metadata == null || !metadata.IsOpen) { callback(SavedGameRequestStatus.BadInputError, metadata); return; }
            Directory.CreateDirectory(PlayGamesPlatform.SavedGamesFolder);
            File.WriteAllBytes(PathOf(metadata.Filename), updatedBinaryData);
            Debug.Log("[Google Play Games] saved game " + metadata.Filename + " (" + updatedBinaryData.Length + " bytes)");
            callback(SavedGameRequestStatus.Success, metadata);
        }
        public void ReadBinaryData(ISavedGameMetadata metadata, Action<SavedGameRequestStatus, byte[]> completedCallback)
        {
            string p = metadata == null ? null : PathOf(metadata.Filename);
            if (p == null || !metadata.IsOpen) { completedCallback(SavedGameRequestStatus.BadInputError, null); return; }
            completedCallback(SavedGameRequestStatus.Success, File.Exists(p) ? File.ReadAllBytes(p) : new byte[0]);
        }
    }
}

namespace GooglePlayGames.BasicApi
{
    public enum DataSource { ReadCacheOrNetwork }
    public class PlayGamesClientConfiguration
    {
        public class Builder
        {
            public Builder EnableSavedGames() { return this; }
            public PlayGamesClientConfiguration Build() { return new PlayGamesClientConfiguration(); }
        }
    }
}

namespace GooglePlayGames.BasicApi.SavedGame
{
    public enum SavedGameRequestStatus { Success = 1, AuthenticationError = -3, BadInputError = -4 }
    public enum ConflictResolutionStrategy { UseLongestPlaytime }
    public interface ISavedGameMetadata
    {
        bool IsOpen { get; }
        string Filename { get; }
    }
    public interface ISavedGameClient
    {
        void OpenWithAutomaticConflictResolution(string filename, DataSource source, ConflictResolutionStrategy resolutionStrategy, Action<SavedGameRequestStatus, ISavedGameMetadata> callback);
        void CommitUpdate(ISavedGameMetadata metadata, SavedGameMetadataUpdate updateForMetadata, byte[] updatedBinaryData, Action<SavedGameRequestStatus, ISavedGameMetadata> callback);
        void ReadBinaryData(ISavedGameMetadata metadata, Action<SavedGameRequestStatus, byte[]> completedCallback);
    }
    public struct SavedGameMetadataUpdate
    {
        public class Builder
        {
            public Builder WithUpdatedDescription(string description) { return this; }
            public Builder WithUpdatedPlayedTime(TimeSpan newPlayedTime) { return this; }
            public SavedGameMetadataUpdate Build() { return new SavedGameMetadataUpdate(); }
        }
    }
}
