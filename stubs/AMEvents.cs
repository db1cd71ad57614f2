// Stand-in for the ad network's exit pop-up (AMEvents): there is no ad network here, so no pop-up is shown.
namespace AMEvents
{
	public static class AMEvents
	{
		public static bool isShowExitPopup()
		{
			return false;
		}
	}
}
