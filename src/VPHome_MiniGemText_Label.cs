using TextFx;
using UnityEngine;

// This script attach to "MiniGemText_Label"
public class VPHome_MiniGemText_Label : MonoBehaviour
{
	public TextFxUGUI showMiniGem_text;

	/// <summary>
	/// Refreshed on every enable so the count follows purchases made while hidden.
	/// </summary>
	void OnEnable ()
	{
		showMiniGem_text.text = StaticPetStatus_Game.totalGem + "";
	}
}
