/*
 * Public static project settings: languages, resolutions, banner method and position, orientation,
 * and a _loaded flag that starts false.
 */
using UnityEngine;

public static class MProjectInfo
{
	public static string[] availableLanguages;
	public static string[] resolutions;
	public static string bannerMethod;
	public static banPos bannerPosition;
	public static string orientation;

	public static bool _loaded = false;

	public struct banPos
	{
		public string x;
		public string y;
	}
}
