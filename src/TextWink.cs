using UnityEngine;
using UnityEngine.UI;

public class TextWink : MonoBehaviour {

	private Text word;
	public float speed ;
	private int toggle;
	
	void Start () {
		word = this.gameObject.GetComponent<Text>();
		toggle = -1;
	}

	void Update () {
		// Change Color And Alpha With Self Control
		// Changing Color Use Speed Take It To Shine But Not Fade* 0-1 (Range Alpha)
		Vector4 tempColor = word.color;
		tempColor.w += toggle*speed;
		// Alpha moves by speed per frame, not per second, and turns back once it reaches 0 or 1.
		if(tempColor.w <= 0 || tempColor.w >= 1){ toggle *= -1;}
		word.color = tempColor;
	}

}
