/*
 * Wraps the Facebook SDK for login, feed posts, screenshot uploads and invites. Init runs on
 * Awake, and its callback checks for an existing login. Logging in through FBlogin requests the
 * profile data and then posts a feed story. The screenshot path captures the frame in a coroutine
 * and uploads it as a photo; if an id comes back, it posts a feed story pointing at that photo.
 * The SDK's hide callback pauses game time while its UI covers the game.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Facebook.MiniJSON;

public class MyFBShareButton : MonoBehaviour {
	
	// Audio
	public AudioSource clickSound;
	
	// Variable
	private Dictionary<string,string> profile;	
	
	void Awake(){		
		FB.Init(SetInit,OnHideUnity);

	}
	
	void SetInit(){
		Debug.Log("FB Init done.");
		if(FB.IsLoggedIn){
				Debug.Log("FB Logged In.");
			DealWithFBMenus(true);
		}else{
			DealWithFBMenus(false);
		}
	}
	
	/// <summary>
	/// Setting timeScale to 0 freezes time-scaled work, such as physics and deltaTime-based motion,
	/// until the game is shown again.
	/// </summary>
	void OnHideUnity(bool isGameShown){
		if(!isGameShown){
			Time.timeScale = 0;
		}else{
			Time.timeScale = 1;
		}
	}
	
	
	public void FBlogin(){
		clickSound.Play();
		// The callback runs on both success and failure, so AuthCallback rechecks IsLoggedIn
		// instead of relying on the result.
		FB.Login("email",AuthCallback);	
		
	}
	
	void AuthCallback(FBResult result){
		if(FB.IsLoggedIn){
			Debug.Log("FB login worked!.");
			DealWithFBMenus(true);
			ShareWithFriends();
		} else {
			Debug.Log("FB login fail!.");
			DealWithFBMenus(false);
				
		}
	}
	
  private void DealWithFBMenus(bool isLoggedIn)
  {
    if (isLoggedIn)
    {
      // Both requests run asynchronously. Their callbacks act only on errors, by reissuing the
      // same request, so a failing request repeats until it succeeds.
      FB.API(Util.GetPictureURL("me", 128, 128), Facebook.HttpMethod.GET, this.DealWithProfilePicture);
      FB.API("/me?fields=id,first_name", Facebook.HttpMethod.GET, this.DealWithUserName);
    }
    else
    {
    }
  }
	
	void DealWithProfilePicture(FBResult result){
	    if (result.Error != null)
	    {
			Debug.Log("program with getting profile picture");
	        FB.API(Util.GetPictureURL("me", 128, 128), Facebook.HttpMethod.GET, this.DealWithProfilePicture);
	        return;
	    }
	  
		// Current Not Error connect FB and then don't call this function again.	  
	}
	
	  private void DealWithUserName(FBResult result)
  {
    if (result.Error != null)
    {
		Debug.Log("problem with getting profile picture");
      FB.API("/me?fields=id,first_name", Facebook.HttpMethod.GET, this.DealWithUserName);
      return;
    }
  }
	
	public void ShareWithFriends(){
		string picture = "http://upic.me/i/fh/share.png";

		string describe = "I get " + 888 + " points from this game !!!!";

		FB.Feed(toId:string.Empty,link:"https://play.google.com/store/apps/developer?id=alreVan",linkName:"Check out this game",linkCaption:describe,
		source:string.Empty,picture:picture,
		mediaSource:string.Empty,actionName:string.Empty,actionLink:string.Empty,reference:string.Empty
		);
		
	}
	
	// Invite Friends and Post Messages To friends
	
	// Would like Screenshot of your game to share Friends
	
	public void StartTakeScreenshot(){
		StartCoroutine("TakeScreenshot");
	}
	
	IEnumerator TakeScreenshot(){

		int width = Screen.width;
		int height = Screen.height;
		Texture2D tex = new Texture2D(width, height, TextureFormat.RGB24, false);
		// ReadPixels must run after rendering finishes, hence the wait. The texture is sized to
		// the screen as it was when the coroutine started.
		yield return new WaitForEndOfFrame();
		tex.ReadPixels(new Rect(0,0,width,height),0,0);
		tex.Apply();
		
		byte[] screenshot = tex.EncodeToPNG();
		// The PNG bytes are already held, so the texture can be freed before the upload.
		Destroy(tex);
		var wwwForm = new WWWForm();
		wwwForm.AddBinaryData("image",screenshot,"screenshot.png");
		FB.API("me/photos", Facebook.HttpMethod.POST, TakeScreenshotCallBack, wwwForm);
		
	}

	public void TakeScreenshotCallBack(FBResult result){

		var response = Json.Deserialize(result.Text) as Dictionary<string,object>;
        object obj = 0;
        // A missing or empty reply, or one containing a cancelled key, is treated as cancelled.
        // Otherwise the new photo id, if present, is shared.
        if (response == null || response.Count <= 0 || response.TryGetValue ("cancelled", out obj))
        {
			Debug.LogWarning("Request cancelled");

        }else if (response.TryGetValue ("id",out obj)){
			ShareScreenShotWithFriends((string)obj);
						
		}
	}
	
	public void ShareScreenShotWithFriends(string id){
		
		FB.Feed(string.Empty,
		link:"http://apps.facebook.com/" + FB.AppId + 
		"/?challenge_brag=" + (FB.IsLoggedIn ? FB.UserId : "guest"),
		linkName:"Check out this game",linkCaption:"I'm playing this awesome game",
		source:string.Empty,picture:"https://www.facebook.com/photo.php?fbid=" + id,
		mediaSource:string.Empty,actionName:string.Empty,actionLink:string.Empty,reference:string.Empty
		);
	}
	
	public void InviteFriends(){
		FB.AppRequest("This game is awesome, join me, now.", null, null, null, null,string.Empty,"Invite your friends to join you",null);
	}
	
}
