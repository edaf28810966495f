/*
 * Draws a full-screen texture whose alpha moves toward opaque or clear at fadeSpeed per second. It
 * starts opaque and clears after each scene load, and BeginFade returns how long callers should
 * wait.
 */
using UnityEngine;
using System.Collections;

public class Fading : MonoBehaviour {
	
	// Normal Variable
	public Texture2D fadeOutTexture;
	public float fadeSpeed = 2.0f;
	
	// Help Variable
	private int drawDepth = -1000;
	private float alpha = 1.0f;
	private int fadeDir = -1;
	private bool isActive = true;
	
	void OnGUI(){
		if(isActive){
			// Lerp And Draw Texture
			alpha += fadeDir * fadeSpeed * Time.deltaTime;
			alpha = Mathf.Clamp01(alpha);
			
			GUI.color = new Color(GUI.color.r,GUI.color.g,GUI.color.b,alpha);
			GUI.depth = drawDepth;
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),fadeOutTexture);
		}
				
		// Drawing stops once fully clear; Clamp01 makes alpha land exactly on 0.
		if(alpha == 0) { isActive = false; }
	}
	
		
	public void BeginFadeInScene(){
		isActive = true;
		StartCoroutine("FadeInScene");
	}
	
	
	IEnumerator FadeInScene(){
				
		// Really Fast Then Fade In Screen
		
		isActive = true;
		fadeSpeed = 2;
		fadeDir = 1;
		yield return new WaitForSeconds(0.25f);
		fadeSpeed = 2;
		fadeDir = -1;
	}
	
	// Function Fade Out
	public float BeginFade(int direction){		
		isActive = true;
		fadeDir = direction;
		// At fadeSpeed 2, alpha goes from 0 to 1 in 0.5 s, so waiting 0.8 s leaves the screen
		// fully covered.
		return(0.8f);
	}
	
	// Execute After Loaded Scene
	void OnLevelWasLoaded(){
		BeginFade(-1);
	}
	
	
}
