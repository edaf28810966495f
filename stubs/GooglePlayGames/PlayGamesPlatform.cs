// Stand-in for the Google Play Games plug-in (a sign-in service, not to be had here): activating it makes the
// engine stand-in's local Social service the active platform.
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames {
	public class PlayGamesPlatform : ISocialPlatform {
		public static PlayGamesPlatform Instance { get; } = new PlayGamesPlatform ();
		public static PlayGamesPlatform Activate () {
			Social.Active = Instance;
			return Instance;
		}
	}
}
