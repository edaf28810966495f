using UnityEngine;

public class VPHome_CharacterMoveEffect : MonoBehaviour {

    [Tooltip("Effect & Sound")]
    public GameObject LevelUpEffect;
    public GameObject LvUp_text;
    public AudioClip levelUp_Sound;

    /// <summary>
    /// Both clones are parented and placed like their templates, so they follow the same rig; they
    /// are removed after 4 seconds.
    /// </summary>
    public void PlayLevelUpEffect()
    {
        AudioSource.PlayClipAtPoint(levelUp_Sound, transform.position);
        GameObject temp = Instantiate(LevelUpEffect, transform.position, LevelUpEffect.transform.rotation);
        temp.transform.SetParent(LevelUpEffect.transform.parent);
        temp.transform.localPosition = LevelUpEffect.transform.localPosition;
        temp.SetActive(true);
        Destroy(temp, 4);

        GameObject temp2 = Instantiate(LvUp_text, transform.position, LvUp_text.transform.rotation);
        temp2.transform.SetParent(LvUp_text.transform.parent);
        temp2.transform.localPosition = LvUp_text.transform.localPosition;
        temp2.SetActive(true);
        Destroy(temp2, 4);
    }
}
