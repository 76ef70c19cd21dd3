/*
 * A MonoBehaviour that plays a chosen clip from audios through the AudioSource on its own
 * GameObject.
 */
using UnityEngine;

namespace SDK.Lib
{
public class PlaySoundManager : MonoBehaviour
{

    public static PlaySoundManager ins;

    public AudioClip[] audios;
    AudioSource As;

    void Awake()
    {
        // Whichever instance runs Awake last becomes ins.
        ins = this;
        As = this.transform.GetComponent<AudioSource>();
    }

    public void playsound(uint index)
    {
        As.clip = audios[index];
        As.Play();
    }
}
}
