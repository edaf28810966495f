/*
 * Reloads the current scene after fading out, using a Fading component on this object.
 */
using UnityEngine;
using System.Collections;

public class TestNewAdmob : MonoBehaviour {
	
	public void Refresh () {
		StartCoroutine("LoadScene", Application.loadedLevelName);
	}

	IEnumerator LoadScene(string sceneName){
		float waitTime = this.gameObject.GetComponent<Fading>().BeginFade(1);
		yield return new WaitForSeconds(waitTime);
		Application.LoadLevel(sceneName);
	}
}
