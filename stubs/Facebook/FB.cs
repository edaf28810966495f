// Stand-in for the Facebook SDK, which can't be had here: a local user signs in, the API answers from that user,
// posted photos are kept in memory, and posts and requests are printed instead of sent.
using System;
using System.Collections.Generic;
using System.Text.Json;
using UnityEngine;

namespace Facebook {

	public enum HttpMethod { GET, POST }
}

public class FBResult {
	public string Text;
	public string Error;
}

public static class FB {

	// The local user and app: plain made-up ids and name.
	const string localUserId = "1000", localFirstName = "Player";

	/// <summary>Photos posted to "me/photos", by their new id.</summary>
	public static readonly Dictionary<string, byte[]> photos = new Dictionary<string, byte[]> ();

	public static bool IsLoggedIn { get; private set; }
	public static string UserId { get; private set; }
	public static string AppId { get { return "local-app"; } }

	public static void Init (Action onInit, Action<bool> onHideUnity) {
		onInit ();
	}

	public static void Login (string scope, Action<FBResult> callback) {
		IsLoggedIn = true;
		UserId = localUserId;
		callback (new FBResult ());
	}

	public static void API (string query, Facebook.HttpMethod method, Action<FBResult> callback, WWWForm formData = null) {
		FBResult result = new FBResult ();
		if (!IsLoggedIn) {
			result.Error = "not logged in";
		} else if (query == "/me?fields=id,first_name") {
			result.Text = Answer (new Dictionary<string, object> { { "id", UserId }, { "first_name", localFirstName } });
		} else if (query.Contains ("/picture")) {
			result.Text = Answer (new Dictionary<string, object> { { "url", "https://graph.local/" + query } });
		} else if (query == "me/photos" && method == Facebook.HttpMethod.POST) {
			string id = (photos.Count + 1).ToString ();
			photos[id] = formData.data;
			result.Text = Answer (new Dictionary<string, object> { { "id", id } });
		} else {
			result.Error = "unknown query " + query;
		}
		callback (result);
	}

	public static void Feed (string toId, string link, string linkName, string linkCaption, string source,
		string picture, string mediaSource, string actionName, string actionLink, string reference) {
		Debug.Log ("Facebook feed post: " + linkName + " | " + linkCaption + " | " + link + " | " + picture);
	}

	public static void AppRequest (string message, string[] to, List<object> filters, string[] excludeIds,
		int? maxRecipients, string data, string title, Action<FBResult> callback) {
		Debug.Log ("Facebook app request: " + title + " | " + message);
	}

	static string Answer (Dictionary<string, object> values) {
		return JsonSerializer.Serialize (values);
	}
}

public static class Util {

	public static string GetPictureURL (string id, int width, int height) {
		return id + "/picture?width=" + width + "&height=" + height;
	}
}
