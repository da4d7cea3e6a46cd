// Stand-in for the leaderboard service: a reported score and the shown board are printed.
using System;

namespace AppAdvisory.social {
	public static class LeaderboardManager {
		public static void ReportScore(string leaderboardId, int score) { Console.WriteLine("report " + score + " to " + leaderboardId); }

		public static void ShowLeaderboardUI() { Console.WriteLine("leaderboard shown"); }
	}
}
