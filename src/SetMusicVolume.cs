/*
 * Keeps a scroll bar and the player's music volume in step: Start copies the volume in, and Update
 * reports each change.
 */
using UnityEngine;

public class SetMusicVolume : MonoBehaviour {

    public float volume;
    public UIScrollBar me;
    void Start()
    {
        volume = GlobalVariables.player.mVolume;
        me.value = volume;
    }

    void Update()
    {
        if (volume != me.value)
        {
            volume = me.value;
            GlobalVariables.player.SetMusicVolime();
        }
    }
}
