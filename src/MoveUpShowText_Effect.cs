using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Receiver of SetStartMove on a floating "+N" text copy: shows the text, floats up and destroys
/// itself after one second.
/// </summary>
public class MoveUpShowText_Effect : MonoBehaviour {
	public Text show_text;
	public float speedMove = 60f;

	[Tooltip ("Normal Variable")]
	bool isMove;

	void Update () {
		if (isMove) {
			transform.localPosition += new Vector3 (0, speedMove * Time.deltaTime, 0);
		}
	}

	void SetStartMove (string word) {
		show_text.text = "+" + word;
		isMove = true;
		Destroy (gameObject, 1f);
	}
}
