/*
 * Wraps two AudioSources. One plays background music chosen by index into bgmtrack, looping or
 * once per the matching flag. The other plays effects from setrack. Other scripts find it by
 * object name and call these methods.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {
	public AudioSource bgmSource;
	public AudioSource seSource;
    //                01/02/03/04  05/06/07/08
    public AudioClip[] bgmtrack = new AudioClip[5];
    public AudioClip[] setrack = new AudioClip[8];
    //                   01/02/03/04  05/06/07/08
    public bool[] bgmloopf = new bool[] { true,true,true,true,false };

    // Use this for initialization
    void Start () {
		
	}

    public void bgmPlay(int track, float vol)
    {
        bgmSource.clip = bgmtrack[track];
        bgmSource.volume = vol;
        // The track index also selects the loop flag; in the default table only track 4 plays
        // once.
        bgmSource.loop = bgmloopf[track];
        bgmSource.Play();
        return;
    }
    public void bgmVolC(float vol) {
        bgmSource.volume = vol;
        return;
    }
    public void bgmStop()
    {
        bgmSource.Stop();
        return;
    }
    public bool bgmCheck()
    {
        return bgmSource.isPlaying;
    }

    public void sePlay(int track, float vol)
    {
        // PlayOneShot lets effects overlap without replacing seSource's clip.
        seSource.PlayOneShot(setrack[track], vol);
        return;
    }
}
