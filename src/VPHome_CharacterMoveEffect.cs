/*
 * Plays the level-up clip and shows clones of the effect and text templates under the templates'
 * own parent at their local positions. The clones are activated and destroyed after 4 seconds, so
 * the templates themselves are not changed.
 */
using UnityEngine;

public class VPHome_CharacterMoveEffect : MonoBehaviour {

    [Tooltip("Effect & Sound")]
    public GameObject LevelUpEffect;
    public GameObject LvUp_text;
    public AudioClip levelUp_Sound;

    public void PlayLevelUpEffect()
    {
        AudioSource.PlayClipAtPoint(levelUp_Sound, transform.position);
        // Created at the pet's world position, then reparented and moved to the template's local
        // position.
        GameObject effectCopy = Instantiate(LevelUpEffect, transform.position, LevelUpEffect.transform.rotation);
        effectCopy.transform.SetParent(LevelUpEffect.transform.parent);
        effectCopy.transform.localPosition = LevelUpEffect.transform.localPosition;
        effectCopy.SetActive(true);
        Destroy(effectCopy, 4);

        GameObject textCopy = Instantiate(LvUp_text, transform.position, LvUp_text.transform.rotation);
        textCopy.transform.SetParent(LvUp_text.transform.parent);
        textCopy.transform.localPosition = LvUp_text.transform.localPosition;
        textCopy.SetActive(true);
        Destroy(textCopy, 4);
    }
}
