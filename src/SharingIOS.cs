/*
 * Stores the scene's Diffusion component in a static field on Start, so the static Share and
 * ShareFace calls work after any instance has started. Any exception, including a null diffusion,
 * is caught and only logged.
 */
using UnityEngine;

public class SharingIOS : MonoBehaviour
{
    static Diffusion diffusion;

    void Start()
    {
        diffusion = GameObject.Find("_Diffusion").GetComponent<Diffusion>();
    }

    public static void Share(string message, string url, string file)
    {
		try{
			
			diffusion.Share(message, url, file);
			
		}catch{
    		Debug.Log("diff.share failed");
		}
    }

    public static void ShareFace(string message, string url, string file)
    {
		try{
		Debug.Log("diff.shareFace");
        diffusion.PostToFacebook(message, url, file);
		}catch{
			Debug.Log("diff.shareFace failed");
		}
    }

    private void OnCompleted(DiffusionPlatform platform)
    {
        Debug.Log("sharing OnCompleted");
    }

    private void OnCancelled()
    {
        Debug.Log("sharing OnCancelled");
    }
}
