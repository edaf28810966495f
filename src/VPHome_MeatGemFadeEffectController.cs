using UnityEngine;
using TextFx;

/// <summary>
/// Pulses the food and gem counters and spawns the floating "+N" text and particles, as
/// DinoHome_GoldGemBuyEffectController does for gold and gems. The home scene links the food and
/// mini gem parts, the hunt scene the gem part.
/// </summary>
public class VPHome_MeatGemFadeEffectController : MonoBehaviour
{
	[Header ("Spawn Mark")]
	public GameObject Food_Mark;
	public GameObject Gem_Mark;
	public GameObject MiniGem_Mark;

	[Header ("Spawn Text")]
	public GameObject FoodText;
	public GameObject GemText;
	public GameObject MiniGemText;

	[Header ("TextFxUGUI")]
	public TextFxUGUI showFood_text;
	public TextFxUGUI showGem_text;
	public TextFxUGUI showMiniGem_text;

	[Header ("Spawn Effect")]
	public GameObject Food_effect;
	public GameObject Gem_effect;

	[Header ("GameObject Effect")]
	public FadeEffectShowText_Effect FadeEffectShowText_Effect;

	[Tooltip ("Sound")]
	public AudioClip food_sound;
	public AudioClip gem_sound;
	public AudioClip fade_sound;

	void Start ()
	{
		StaticVPHome_MeatGemFadeEffectController.meatGemFadeEffectController = this;
	}

	public void SpawnFoodHomeEffect ()
	{
		SpawnEffect (showFood_text, StaticPetStatus_Game.totalFood, FoodText, StaticPetStatus_Game.valueFoodReward, Food_effect, Food_Mark, food_sound);
	}

	public void SpawnGemEffect ()
	{
		SpawnEffect (showGem_text, StaticPetStatus_Game.totalGem, GemText, StaticPetStatus_Game.valueGemReward, Gem_effect, Gem_Mark, gem_sound);
	}

	public void SpawnMiniGemEffect ()
	{
		SpawnEffect (showMiniGem_text, StaticPetStatus_Game.totalGem, MiniGemText, StaticPetStatus_Game.valueGemReward, Gem_effect, MiniGem_Mark, gem_sound);
	}

	public void SpawnBuyEffect (string word)
	{
		FadeEffectShowText_Effect.StartShowText (word);
		AudioSource.PlayClipAtPoint (fade_sound, transform.position);
	}

	/// <summary>
	/// Shows the new total, then a copy of the template text under the same parent floats the
	/// reward; the particle copy goes after 0.5 s.
	/// </summary>
	private void SpawnEffect (TextFxUGUI showText, double total, GameObject text, double reward, GameObject effect, GameObject mark, AudioClip sound)
	{
		showText.text = total + "";
		showText.AnimationManager.PlayAnimation (0, 0);
		GameObject textCopy = Instantiate (text, text.transform.position, text.transform.rotation);
		textCopy.transform.SetParent (text.transform.parent);
		textCopy.transform.localScale = text.transform.localScale;
		textCopy.transform.localPosition = text.transform.localPosition;
		textCopy.SetActive (true);
		textCopy.SendMessage ("SetStartMove", reward + "");
		Destroy (Instantiate (effect, mark.transform.position, effect.transform.rotation), 0.5f);
		AudioSource.PlayClipAtPoint (sound, transform.position);
	}
}

public static class StaticVPHome_MeatGemFadeEffectController
{
	public static VPHome_MeatGemFadeEffectController meatGemFadeEffectController;

	public static void SpawnFoodHomeEffect ()
	{
		meatGemFadeEffectController.SpawnFoodHomeEffect ();
	}

	public static void SpawnGemEffect ()
	{
		meatGemFadeEffectController.SpawnGemEffect ();
	}

	public static void SpawnMiniGemEffect ()
	{
		meatGemFadeEffectController.SpawnMiniGemEffect ();
	}

	public static void SpawnBuyEffect (string word)
	{
		meatGemFadeEffectController.SpawnBuyEffect (word);
	}
}
