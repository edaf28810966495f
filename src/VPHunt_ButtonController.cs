/*
 * Hunt-scene buttons: going home resets the food spawn timer, saves it and fades out before
 * loading the home scene. Opening the item shop refreshes the free-item window and scrolls the
 * list back to its first position.
 */
using UnityEngine;
using System.Collections;

// This script attach to "ButtonController"
public class VPHunt_ButtonController : MonoBehaviour
{
	[Header ("UI Object")]
	public GameObject Window_ItemShop;
	public VPHunt_FreeItem_Label Window_FreeItem;

	[Header ("Sound")]
	public AudioClip click_sound;
	public AudioClip close_sound;

	[Tooltip ("Normal Variable")]
	Vector3 firstPos_ItemShopScroll;

	void Start ()
	{
		// Grandchild path 1/0/0 of the shop window is taken as the scrolled content, and its start
		// position is stored once here; the hierarchy must keep that shape.
		firstPos_ItemShopScroll = Window_ItemShop.transform.GetChild (1).GetChild (0).GetChild (0).localPosition;
	}

	public void Home_Button ()
	{
		//play sound
		AudioSource.PlayClipAtPoint (click_sound, transform.position);

		// Zeroed before SaveTotalTimeSpawnDate, so the saved spawn time is zero when leaving the
		// hunt.
		StaticPetStatus_Food.totalTimeSpawn = 0;
		UtilityVirtualPet_FoodHunt.SaveTotalTimeSpawnDate ();
		StartCoroutine ("LoadScene", "VirrtualPet_Home");
	}

	public void ItemShop_Button ()
	{
		//play sound
		AudioSource.PlayClipAtPoint (click_sound, transform.position);

		Window_FreeItem.OpenFreeItem ();
		// Restoring the stored position makes the shop open at the top of its list each time.
		Window_ItemShop.transform.GetChild (1).GetChild (0).GetChild (0).localPosition = firstPos_ItemShopScroll;
		Window_ItemShop.SetActive (true);
	}

	public void ItemShop_CloseButton ()
	{
		//play sound
		AudioSource.PlayClipAtPoint (close_sound, transform.position);

		Window_ItemShop.SetActive (false);
	}
	#region LoadScene
	/// <summary>
	/// Starts the fade on the Fading component and waits for the time BeginFade returns before
	/// loading, so the screen is dark when the scene changes.
	/// </summary>
	IEnumerator LoadScene (string sceneName)
	{
		//fading screen
		float waitTime = gameObject.GetComponent<Fading> ().BeginFade (1);
		yield return new WaitForSeconds (waitTime);

		//load level
		Application.LoadLevel (sceneName);
	}
	#endregion
}
