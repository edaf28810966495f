using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// This class contains methods that handle use case state changes Normal / LowStamina / SpeedTime.
/// </summary>
public class VPRace_ItemTimerAndLowEnergyController : MonoBehaviour 
{
	[Header("UI Object")]
	public GameObject PercentUseSpeedItem_Label;
	public GameObject SpeedItemTimer_Label;
	public GameObject LowStaminaEffect;
	public GameObject SpeedItemFill;
	public Text PercentUseSpeedItem_text;
	public Text SpeedItemTimer_text;

	[Tooltip("Normal Variable")]
	private string dinoUIState = "Normal";


	/// <summary>
	/// This function is called every frame
	/// </summary>
	void Update()
	{
		CheckUIState ();
		SetLabel ();
	}

	/// <summary>
	/// Check the use case of the stamina to use the appropriate image.
	/// </summary>
	private void CheckUIState()
	{
		// A running speed item takes priority over low stamina, so the low stamina effect is
		// hidden while the boost lasts.
		if (StaticPetStatus_Race.speedItemTime > 0f)
		{
			dinoUIState = "SpeedTime";
		}
		else if (StaticPetStatus_Race.isLowStamina)
		{
			dinoUIState = "LowStamina";
		}
		else
		{
			dinoUIState = "Normal";
		}
	}

	/// <summary>
	/// Set text of percent use speed item and Set text of speed item timer.
	/// </summary>
	private void SetLabel()
	{
		PercentUseSpeedItem_text.text = ": " + StaticPetStatus_Race.speedItemActivePercent + "%";

		if (dinoUIState == "Normal")
		{
			if (SpeedItemTimer_Label.activeSelf == true)
			{
				SpeedItemTimer_Label.SetActive (false);
			}

			if (LowStaminaEffect.activeSelf == true) 
			{
				LowStaminaEffect.SetActive (false);
			}
		}
		else if (dinoUIState == "LowStamina")
		{
			if (SpeedItemTimer_Label.activeSelf == true)
			{
				SpeedItemTimer_Label.SetActive (false);
			}

			if (LowStaminaEffect.activeSelf == false) 
			{
				LowStaminaEffect.SetActive (true);
			}
		}
		else if (dinoUIState == "SpeedTime")
		{
			if (SpeedItemTimer_Label.activeSelf == false)
			{
				SpeedItemTimer_Label.SetActive (true);
			}

			if (LowStaminaEffect.activeSelf == true) 
			{
				LowStaminaEffect.SetActive (false);
			}

			// The timer is kept in hundredths of a second, so "00:00" formats 5.25 seconds (525)
			// as "05:25".
			int hundredths = (int)(StaticPetStatus_Race.speedItemTime * 100f);
			string time = hundredths.ToString ("00:00");

			// At 99999 or more the format would grow past five characters, so the seconds are
			// capped at 999 and only the last two digits are kept.
			if (hundredths < 99999)
			{
				SpeedItemTimer_text.text = "TIME : " + time;
			}
			else
			{
				SpeedItemTimer_text.text = "TIME : 999:" + time.Substring (time.Length - 2, 2);
			}
		}
	}

}
