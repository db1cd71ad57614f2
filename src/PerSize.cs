/*
 * Stores the screen's height-to-width ratio in the static perSize during Awake, for example 1920 /
 * 1080 ≈ 1.78 on a portrait screen.
 */
using UnityEngine;

public class PerSize : MonoBehaviour {

    float height;
    float width;

    public static float perSize = 0;

    void Awake()
    {
        height = Screen.height;
        width = Screen.width;

        perSize = height/width;

        if (perSize > 1.76f && perSize < 1.78f)
        {
        }

        else if (perSize > 1.45f && perSize < 1.55f) {
        }

        else if (perSize > 1.55f && perSize < 1.65f)
        {
        }

        else if (perSize > 1.32f && perSize < 1.34f)
        {
        }
    }
	
}
