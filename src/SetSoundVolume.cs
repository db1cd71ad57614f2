/*
 * Same as the music control for sound effects: Start loads sVolume into the bar, and Update
 * reports each change.
 */
using UnityEngine;

public class SetSoundVolume : MonoBehaviour
{

    public float volume;
    public UIScrollBar me;
	void Start ()
	{
        volume = GlobalVariables.player.sVolume;
        me.value = volume;
	}
	
	void Update ()
	{
        if (volume != me.value)
        {
            volume = me.value;
            GlobalVariables.player.SetSoundVolume();
        }
	}
}
