// Stand-in for the TextFx text-animation plug-in, which can't be had here: no animation is played, each request is counted.
namespace TextFx {

	public class TextFxUGUI : UnityEngine.UI.Text {

		public TextFxAnimationManager AnimationManager = new TextFxAnimationManager ();
	}

	public class TextFxAnimationManager {

		/// <summary>How many animations were asked for.</summary>
		public int playCount;

		public void PlayAnimation (float delay) {
			playCount++;
		}

		public void PlayAnimation (int animationIndex, float delay) {
			playCount++;
		}
	}
}
