/*
 * Shows the speed-item countdown label while the shared timer is above zero and hides it
 * otherwise. The flag starts opposite to the timer's state, so the first frame applies the right
 * one.
 */
using UnityEngine;
using UnityEngine.UI;

public class VPRace_SpeedItemTimerUI : MonoBehaviour
{
	public GameObject SpeedItemTimer_Label;
	public Text SpeedItemTimer_text;

	private bool isUIActive;



//-------------------- Unity UI Function --------------------//

	void Start ()
	{
		SetStart ();
	}

	void Update ()
	{
		CheckActiveUI ();
		SetShowUI ();
	}



//-------------------- My Function --------------------//

	private void SetStart ()
	{
		if (StaticPetStatus_Race.speedItemTime > 0.0f) {
			isUIActive = false;
		} else {
			isUIActive = true;
		}
	}

	private void CheckActiveUI ()
	{
		if (!isUIActive && StaticPetStatus_Race.speedItemTime > 0.0f) {
			isUIActive = true;
			SpeedItemTimer_Label.SetActive (true);
		} else if (isUIActive && StaticPetStatus_Race.speedItemTime <= 0.0f) {
			isUIActive = false;
			SpeedItemTimer_Label.SetActive (false);
		}
	}

	private void SetShowUI ()
	{
		if (isUIActive) {
			// Hundredths of a second, truncated; the format puts a colon before the last two
			// digits, e.g. 12.34 s → 1234 → "12:34".
			var ms = (int)(StaticPetStatus_Race.speedItemTime * 100);
			var ms_text = ms.ToString ("00:00");

			if (ms < 99999) {
				SpeedItemTimer_text.text = "TIME : " + ms_text;
			} else {
				// From 99999 up, the shown part is capped at 999 plus the last two digits, e.g.
				// 123456 → "999:56".
				SpeedItemTimer_text.text = "TIME : 999:" + ms_text.Substring (ms_text.Length - 2, 2);
			}
		}
	}
}
