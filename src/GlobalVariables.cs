using UnityEngine;

/// <summary>
/// State shared by the scripts across scenes.
/// </summary>
public static class GlobalVariables
{
	public static SoundPlayer player;
	public static int bangCount = 3;
	public static bool bangClicked = false;
	// Colours 1..maxColors show the sprites ball0..ball(maxColors-1).
	public static int maxColors = 5;
	// A ball's radius in UI units.
	public static float size = 40;
	// One count for each bonus type 10..13.
	public static int[] bonuses = new int[4];
}
