// Stand-in for Google Play Games, not the service: no Google account is on this machine, so sign-in
// fails unless PLAYGAMES_PLAYER names a player. Reported scores are kept for this run, a list a
// leaderboard, and ShowLeaderboardUI prints that list.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform, ILocalUser
	{
		readonly Dictionary<string, List<long>> boards = new Dictionary<string, List<long>>();

		/// <summary>Makes Play Games the active social platform.</summary>
		public static PlayGamesPlatform Activate()
		{
			if (!(Social.Active is PlayGamesPlatform)) Social.Active = new PlayGamesPlatform();
			return (PlayGamesPlatform)Social.Active;
		}

		public ILocalUser localUser { get { return this; } }
		public bool authenticated { get; private set; }

		public void Authenticate(Action<bool> callback)
		{
			authenticated = !string.IsNullOrEmpty(Environment.GetEnvironmentVariable("PLAYGAMES_PLAYER"));
			callback(authenticated);
		}

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			if (authenticated)
			{
				if (!boards.ContainsKey(board)) boards[board] = new List<long>();
				boards[board].Add(score);
			}
			callback(authenticated);
		}

		public void ShowLeaderboardUI(string board)
		{
			Engine.Say("leaderboard " + board + ": " + string.Join(", ", (boards.ContainsKey(board) ? boards[board] : new List<long>()).OrderByDescending(s => s)));
		}
	}
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
	public class Invitation { }
	public class TurnBasedMatch { }
}
