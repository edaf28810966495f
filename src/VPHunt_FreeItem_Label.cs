using UnityEngine;

// The pet game's ultimate pack is unlockAllSkill.
public class VPHunt_FreeItem_Label : DinoHome_FreeItem_Label {
	protected override bool IsBoughtUltimatePack () { return PlayerPrefs.GetInt ("unlockAllSkill") == 1; }
}
