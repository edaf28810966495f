using UnityEngine;

public class ChangeNumberToUnit : MonoBehaviour {

	/// <summary>
	/// Short form of a counter: 950 → "950", 1500 → "1.5K", 2000000 → "2M", 3100000000 → "3.1B".
	/// A number that rounds up to the next unit takes it: 999950 → "1M".
	/// </summary>
	public static string ChangeToUnit (double number) {
		if (number >= 999950000) {
			return (number / 1000000000).ToString ("0.#") + "B";
		} else if (number >= 999950) {
			return (number / 1000000).ToString ("0.#") + "M";
		} else if (number >= 999.5) {
			return (number / 1000).ToString ("0.#") + "K";
		}
		return number.ToString ("0");
	}
}
