/*
 * Plays the footstep or growl clip as a one-shot at this object's position and then calls the
 * matching camera shake hook; the race footstep plays louder, at 0.5 against 0.3.
 */
using UnityEngine;

public class VPHome_CharacterAnimEffect : MonoBehaviour
{
    [Header("Sound")]
    public AudioClip footStep_sound;
    public AudioClip growl_sound;

    public void PlayFootStep()
    {
        AudioSource.PlayClipAtPoint(footStep_sound, transform.position, 0.3f);
        StaticVPHome_CameraEffect.WalkShake();
    }

    public void PlayFootStepRace()//for race
    {
        AudioSource.PlayClipAtPoint(footStep_sound, transform.position, 0.5f);
        StaticVPHome_CameraEffect.WalkShake();
    }

    public void PlayGrowl()
    {
        AudioSource.PlayClipAtPoint(growl_sound, transform.position, 0.5f);
        StaticVPHome_CameraEffect.GrowlShake();
    }
}
