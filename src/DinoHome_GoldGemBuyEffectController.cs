/*
 * Shows feedback for currency changes in the home scene. The Spawn methods refresh a counter and
 * replay its text animation. They then clone a template text under the same parent and send it the
 * amount, show an effect prefab at a mark for half a second, and play a sound. The Use methods
 * only refresh and animate a counter. All amounts are read from StaticStatus_Game, so callers set
 * nowGold, nowGem, valueGoldReward or valueGemReward first. Start registers this instance in a
 * static holder, so code without a reference can still show restore text.
 */
using UnityEngine;
using TextFx;

public class DinoHome_GoldGemBuyEffectController : MonoBehaviour {

	[Header ("Spawn Mark")]
	public GameObject Gold_Mark;
	public GameObject Gem_Mark;
	public GameObject MiniGem_Mark;
	
	[Header ("Spawn Text")]
	public GameObject GoldText;
	public GameObject GemText;
	public GameObject MiniGemText;

	[Header ("TextFxUGUI")]
	public TextFxUGUI showGold_text;
	public TextFxUGUI showGem_text;
	public TextFxUGUI showMiniGem_text;

	[Header ("Spawn Effect")]
	public GameObject Gold_effect;
	public GameObject Gem_effect;

	[Header ("GameObject Effect")]
	public FadeEffectShowText_Effect FadeEffectShowText_Effect;
	public FadeEffectShowText_Effect FadeEffectRestore_Effect;

	[Tooltip ("Sound")]
	public AudioClip gold_sound;
	public AudioClip gem_sound;
	public AudioClip fade_sound;
	// Use this for initialization
	void Start () {
		StaticDinoHome_GoldGemBuyEffectController.goldGemBuyEffectController = this;
	}

	public void SpawnGoldEffect () {
		showGold_text.text = ChangeNumberToUnit.ChangeToUnit (StaticStatus_Game.nowGold);
		showGold_text.AnimationManager.PlayAnimation (0, 0);
		// The clone takes the template's parent, scale and local position, so it appears exactly
		// where the template sits. It is activated explicitly, so it shows even when the template
		// is inactive.
		GameObject GoldTextGameObject = Instantiate (GoldText, GoldText.transform.position, GoldText.transform.rotation);
		GoldTextGameObject.transform.SetParent (GoldText.transform.parent);
		GoldTextGameObject.transform.localScale = GoldText.transform.localScale;
		GoldTextGameObject.transform.localPosition = GoldText.transform.localPosition;
		GoldTextGameObject.SetActive (true);
		// SetStartMove receives a string. Gold is shortened with ChangeToUnit, while the gem
		// methods send the plain number.
		GoldTextGameObject.SendMessage ("SetStartMove", ChangeNumberToUnit.ChangeToUnit(StaticStatus_Game.valueGoldReward));
		// The spawned effect instance is destroyed 0.5 seconds after it is created.
		Destroy (Instantiate (Gold_effect, Gold_Mark.transform.position, Gold_effect.transform.rotation), 0.5f);
		AudioSource.PlayClipAtPoint (gold_sound, this.transform.position);
	}

	public void SpawnGemEffect () {
		showGem_text.text = StaticStatus_Game.nowGem +"";
		showGem_text.AnimationManager.PlayAnimation (0, 0);
		GameObject GemTextGameObject = Instantiate (GemText, GemText.transform.position, GemText.transform.rotation);
		GemTextGameObject.transform.SetParent (GemText.transform.parent);
		GemTextGameObject.transform.localScale = GemText.transform.localScale;
		GemTextGameObject.transform.localPosition = GemText.transform.localPosition;
		GemTextGameObject.SetActive (true);
		GemTextGameObject.SendMessage ("SetStartMove", StaticStatus_Game.valueGemReward +"");
		Destroy (Instantiate (Gem_effect, Gem_Mark.transform.position, Gem_effect.transform.rotation), 0.5f);
		AudioSource.PlayClipAtPoint (gem_sound, this.transform.position);
	}

	/// <summary>
	/// Uses the mini shop's counter, text and mark, but the same Gem_effect prefab and gem sound.
	/// </summary>
	public void SpawnMiniGemEffect () {
		showMiniGem_text.text = StaticStatus_Game.nowGem +"";
		showMiniGem_text.AnimationManager.PlayAnimation (0, 0);
		GameObject MiniGemTextGameObject = Instantiate (MiniGemText, MiniGemText.transform.position, MiniGemText.transform.rotation);
		MiniGemTextGameObject.transform.SetParent (MiniGemText.transform.parent);
		MiniGemTextGameObject.transform.localScale = MiniGemText.transform.localScale;
		MiniGemTextGameObject.transform.localPosition = MiniGemText.transform.localPosition;
		MiniGemTextGameObject.SetActive (true);
		MiniGemTextGameObject.SendMessage ("SetStartMove", StaticStatus_Game.valueGemReward +"");
		Destroy (Instantiate (Gem_effect, MiniGem_Mark.transform.position, Gem_effect.transform.rotation), 0.5f);
		AudioSource.PlayClipAtPoint (gem_sound, this.transform.position);
	}

	public void UseGoldEffect () {
		showGold_text.text = ChangeNumberToUnit.ChangeToUnit (StaticStatus_Game.nowGold) +"";
		showGold_text.AnimationManager.PlayAnimation (0, 0);
	}

	public void UseGemEffect () {
		showGem_text.text = StaticStatus_Game.nowGem +"";
		showGem_text.AnimationManager.PlayAnimation (0, 0);
	}
	
	public void UseMiniGemEffect () {
		showMiniGem_text.text = StaticStatus_Game.nowGem +"";
		showMiniGem_text.AnimationManager.PlayAnimation (0, 0);
	}

	/// <summary>
	/// A buy message plays fade_sound, while SpawnRestoreEffect plays no sound.
	/// </summary>
	public void SpawnBuyEffect (string word) {
		this.FadeEffectShowText_Effect.StartShowText (word);
		AudioSource.PlayClipAtPoint (fade_sound, this.transform.position);
	}

	public void SpawnRestoreEffect (string word) {
		FadeEffectRestore_Effect.StartShowText (word);
	}
}

/// <summary>
/// Holds the instance that last ran Start. Until then it is null, and SpawnRestoreEffect does
/// nothing. Unity's != null also reads false for a destroyed component, so calls stop once that
/// instance is gone.
/// </summary>
public static class StaticDinoHome_GoldGemBuyEffectController {
	public static DinoHome_GoldGemBuyEffectController goldGemBuyEffectController;

	public static void SpawnRestoreEffect (string word) {
		if (goldGemBuyEffectController != null) {
			goldGemBuyEffectController.SpawnRestoreEffect (word);
		}
	}

}
