using UnityEngine;

/// <summary>
/// Shop row of a one-time pack; once bought it shows sold out and its buy button goes.
/// </summary>
public class DinoHome_ItemShopNonConsume_Label : MonoBehaviour {
	public GameObject soldOut_pic;
	public GameObject buy_button;

	public void SetSoldOutUI () {
		soldOut_pic.SetActive (true);
		buy_button.SetActive (false);
	}
}
