/*
 * Static values shared across scenes: an ad counter and two leaderboard IDs for score reporting.
 */
using UnityEngine;

public class Constants
{
	public static int adsCounter;

	public static string endless_hockey_leaderboard = "YOUR_ENDLESS_HOCKEY_LEADERBOARD_ID";
	public static string endless_shootout_leaderboard = "YOUR_ENDLESS_SHOOTOUT_LEADERBOARD_ID";
	
}
