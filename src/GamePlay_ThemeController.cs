/*
 * Fades the shared block material toward the color of the current level, wrapping back to the
 * first level after the last.
 */
using UnityEngine;

public class GamePlay_ThemeController : MonoBehaviour {

	public Material Block_Base;
	public Material[] Block_Lv;
	private int level;
	private bool isActiveChange;

	void Start () {
		isActiveChange = false;
		Block_Base.color = Block_Lv [0].color;
	}

	void BlockLevelUp () {
		level = (level + 1) % Block_Lv.Length;
		if (level <= Block_Lv.Length - 1) {
			isActiveChange = true;
		}
	}

	void FixedUpdate () {
		if (isActiveChange) {
			if (Vector4.Distance (Block_Base.color, Block_Lv [level].color) < 0.01f) {
				Block_Base.color = Block_Lv [level].color;
				isActiveChange = false;
			} else {
				// Each step closes a fraction of the remaining gap, so the color eases in and
				// snaps once within 0.01.
				Block_Base.color = Vector4.Lerp (Block_Base.color, Block_Lv [level].color, 1 * Time.deltaTime);
			}

		}
	}
}
