using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The exp row of the upgrade panel: level, exp percent and the gem price of the next level. Its
/// button shows only while the price is affordable and the level is below maxLevel.
/// </summary>
public class DinoHome_ExpUpgrade_Label : MonoBehaviour {

	[Header ("UI Object")]
	public Text level_text;
	public Text exp_text;
	public Text gem_text;
	public GameObject upgrade_button;

	void OnEnable () {
		SetLabel ();
	}

	// FromOtherScript
	void SetLabel () {
		int gemRequired = Utility_Player.CalculateGemRequired ();
		level_text.text = "Lv. " + StaticStatus_Player.NowPlayer.nowLevel;
		exp_text.text = Utility_Player.CalculateExpPercent () + "%";
		gem_text.text = gemRequired + "";
		upgrade_button.SetActive (StaticStatus_Game.nowGem >= gemRequired && StaticStatus_Player.NowPlayer.nowLevel < StaticStatus_Player.NowPlayer.maxLevel);
	}
}
