/*
 * Holds project settings as static fields visible only inside this assembly. The banner position
 * is a pair of strings, and _loaded starts false.
 */
namespace AMConfigsParser
{
	static internal class AMProjectInfoInside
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
}
