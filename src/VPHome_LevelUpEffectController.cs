/*
 * Runs a level-up show of about seven seconds. It mutes the background sound, plays the level-up
 * clip, shows a clone of the first effect for 4 seconds and makes a big camera shake. After 0.5 s
 * it switches on random booms for 5.5 s, and it unmutes 1 s after they stop. Update fires the
 * booms through CheckBoom while isPlayBoom is set, at points gathered in Start from the children
 * of LevelUpEffect_Points.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public static class StaticVPHome_LevelUpEffectController
{
    public static VPHome_LevelUpEffectController levelUpEffectController;

    public static void PlayLevelUpEffect()
    {
        levelUpEffectController.PlayLevelUpEffect();
    }
}

public class VPHome_LevelUpEffectController : MonoBehaviour {

    [Header("Effect & Points")]
    public GameObject LevelUpEffect_Points;
    public GameObject VPBoomEffect;
    public GameObject LevelUpEffect_1;
    public AudioSource BG_Sound;

    public AudioClip LevelUp_Sound;
    public AudioClip Boom_Sound;

    public List<GameObject> AllPoints;

    private bool isPlayBoom;
    private float boomTime;

    void Start () {

        //Initialized Static
        StaticVPHome_LevelUpEffectController.levelUpEffectController = this;

        LoadAllPoints();
	}

    private void Update()
    {
        CheckBoom();
    }

    public void PlayLevelUpEffect()
    {
        StartCoroutine("StartLevelUpEffect");
    }

    private void LoadAllPoints()
    {
        foreach(Transform child in LevelUpEffect_Points.transform)
        {
            // Added after whatever the list already holds from the inspector.
            AllPoints.Add(child.gameObject);
        }
    }

    private void CheckBoom()
    {
        if (isPlayBoom)
        {
            boomTime -= Time.deltaTime;
            if (boomTime <= 0)
            {
                // The next boom comes after 0.3–0.5 s, at a random point, and its effect copy is
                // removed after 2 s; an empty AllPoints makes index 0 out of range.
                boomTime = Random.Range(0.3f, 0.5f);
                Destroy(Instantiate(VPBoomEffect, AllPoints[Random.Range(0, AllPoints.Count)].transform.position, VPBoomEffect.transform.rotation), 2);
                AudioSource.PlayClipAtPoint(Boom_Sound, transform.position);
                StaticVPHome_CameraEffect.BoomShake();
            }
        }
    }

    IEnumerator StartLevelUpEffect()
    {
        BG_Sound.mute = true;

        AudioSource.PlayClipAtPoint(LevelUp_Sound, transform.position);

        GameObject effectCopy = Instantiate(LevelUpEffect_1, LevelUpEffect_1.transform.position, LevelUpEffect_1.transform.rotation);
        effectCopy.transform.SetParent(LevelUpEffect_1.transform.parent);
        effectCopy.transform.localPosition = LevelUpEffect_1.transform.localPosition;
        effectCopy.SetActive(true);
        Destroy(effectCopy, 4);
        StaticVPHome_CameraEffect.BigBoomShake();

        yield return new WaitForSeconds(0.5f);

        isPlayBoom = true;
        // Set to zero so the first boom fires on the very next Update.
        boomTime = 0f;

        yield return new WaitForSeconds(5.5f);
        isPlayBoom = false;
        yield return new WaitForSeconds(1f);

        BG_Sound.mute = false;
    }
}
