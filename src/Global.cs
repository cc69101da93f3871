/*
 * Holds shared static game flags, set once by the static constructor and partly cleared by reset.
 */
using UnityEngine;

public partial class Global : MonoBehaviour {

	public static string loadLevel;
	public static bool homeAd, runCode, getReward, dialog, showAd, gamePause, gameFailed;

	static Global(){
		loadLevel = "level_selection";
		homeAd = true;
		runCode = true;
	}

	/// <summary>
	/// Leaves loadLevel, homeAd and runCode unchanged.
	/// </summary>
	public static void reset () {
		getReward = false;
		dialog = false;
		showAd = false;
		gamePause = false;
		gameFailed = false;
	}

}
