using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows a word for one second, fades it out over the next second, then hides itself.
/// </summary>
public class FadeEffectShowText_Effect : MonoBehaviour {
	public Text show_text;

	[Tooltip ("Normal Variable")]
	float nowTime;

	void Update () {
		nowTime -= Time.deltaTime;
		Color tempColor = show_text.color;
		tempColor.a = Mathf.Clamp01 (nowTime);
		show_text.color = tempColor;

		if (nowTime <= 0) {
			gameObject.SetActive (false);
		}
	}

	public void StartShowText (string word) {
		show_text.text = word;
		nowTime = 2f;
		gameObject.SetActive (true);
	}
}
