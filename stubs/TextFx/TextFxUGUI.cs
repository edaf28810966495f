// Stand-in for the TextFx text-animation plug-in, which can't be had here: no animation is played.
namespace TextFx {

	public class TextFxUGUI : UnityEngine.UI.Text {

		public TextFxAnimationManager AnimationManager = new TextFxAnimationManager ();
	}

	public class TextFxAnimationManager {

		public void PlayAnimation (float delay) {
		}

		public void PlayAnimation (int animationIndex, float delay) {
		}
	}
}
