// Stand-in for the iOS share sheet plug-in (Diffusion): the share sheet is not here, so it logs what would be
// shared; no account is signed in.
using UnityEngine;

public class Diffusion : MonoBehaviour
{
	public void Share(string message, string url, string file)
	{
		Debug.Log("share sheet: message \"" + message + "\", url \"" + url + "\", file " + file);
	}

	public void PostToFacebook(string message, string url, string file)
	{
		Debug.Log("facebook post: message \"" + message + "\", url \"" + url + "\", file " + file);
	}

	public static bool isFacebookConnected()
	{
		return false;
	}
}
