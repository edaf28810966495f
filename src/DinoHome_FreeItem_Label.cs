using UnityEngine;

/// <summary>
/// The free-items offer: shown while it stands (expiredFreeItems is 0 and the ultimate pack is not
/// bought), else hidden.
/// </summary>
public class DinoHome_FreeItem_Label : MonoBehaviour {

	public void OpenFreeItem () {
		gameObject.SetActive (PlayerPrefs.GetInt ("expiredFreeItems") == 0 && !IsBoughtUltimatePack ());
	}

	protected virtual bool IsBoughtUltimatePack () {
		return StaticStatus_Player.Character_2.isUnlock;
	}
}
