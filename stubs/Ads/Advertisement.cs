// Stand-in for Unity Ads, which can't be had here: no ad is shown, every ad is reported as watched to the end.
using System;

namespace UnityEngine.Advertisements {

	public enum ShowResult { Finished, Skipped, Failed }

	public class ShowOptions {
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement {

		public static bool isSupported { get { return true; } }

		public static void Initialize (string gameId, bool testMode) {
			Debug.Log ("Unity Ads: initialized " + gameId + " (test mode " + testMode + ")");
		}

		public static void Show (string zoneId, ShowOptions options) {
			Debug.Log ("Unity Ads: an ad was shown (zone " + zoneId + ")");
			options.resultCallback?.Invoke (ShowResult.Finished);
		}
	}
}
