using UnityEngine;

public class Methods {

	// The game is paused while time is stopped.
	public static bool isPaused() {
		return Time.timeScale == 0;
	}
}
