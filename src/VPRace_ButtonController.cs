/*
 * On Start the scene's instance registers itself in StaticVPRace_ButtonController, so
 * GoToHomeScene can be called statically; that call fades out through Fading and loads the home
 * scene once the fade's wait has passed.
 */
using UnityEngine;
using System.Collections;

// This script attach to "ButtonController", beside the Fading component
public class VPRace_ButtonController : MonoBehaviour
{
	void Start ()
	{
		StaticVPRace_ButtonController.buttonController = this;
	}

	public void GoToHomeScene ()
	{
		// The coroutine is started by name, so the string must match the LoadScene method's name.
		StartCoroutine ("LoadScene", "VirrtualPet_Home");
	}

	IEnumerator LoadScene (string sceneName)
	{
		float waitTime = gameObject.GetComponent<Fading> ().BeginFade (1);
		yield return new WaitForSeconds (waitTime);

		Application.LoadLevel (sceneName);
	}
}

public static class StaticVPRace_ButtonController
{
	public static VPRace_ButtonController buttonController;

	public static void GoToHomeScene ()
	{
		// This throws a NullReferenceException until a VPRace_ButtonController has run Start and
		// set the field.
		buttonController.GoToHomeScene ();
	}
}
