using UnityEngine;

/// <summary>
/// Browses Character_1 and Character_2 on the select screen. selectionIndex is the browsed one and
/// LoadDataSelection copies its lock and name; only an unlocked one becomes nowCharacterIndex.
/// </summary>
public static class Utility_SelectCharacter {
	public static int selectionIndex;
	public static int maxCharacter = 2;
	public static bool selectionIsUnlock;
	public static string selectionName;

	// Browsing starts at the character in use.
	public static void CheckSelectionCharacter () {
		selectionIndex = StaticStatus_Player.NowPlayer.nowCharacterIndex;
		LoadDataSelection ();
	}

	// Leaving the select screen without selecting drops the browsed one.
	public static void CheckMainMenuCharacter () {
		CheckSelectionCharacter ();
	}

	public static void NextSelection () {
		selectionIndex = (selectionIndex + 1) % maxCharacter;
		LoadDataSelection ();
	}

	public static void BackSelection () {
		selectionIndex = (selectionIndex + maxCharacter - 1) % maxCharacter;
		LoadDataSelection ();
	}

	public static void LoadDataSelection () {
		if (selectionIndex == 0) {
			selectionIsUnlock = StaticStatus_Player.Character_1.isUnlock;
			selectionName = StaticStatus_Player.Character_1.name;
		} else {
			selectionIsUnlock = StaticStatus_Player.Character_2.isUnlock;
			selectionName = StaticStatus_Player.Character_2.name;
		}
	}

	public static void SelectCharacterToMission () {
		if (selectionIsUnlock) {
			StaticStatus_Player.NowPlayer.nowCharacterIndex = selectionIndex;
			Utility_ResultPlayerAbility.CalculateResultAbility ();
		}
	}
}
