// Stand-in for the ad network's Unity SDK, which can't be had here: the one call that the game makes. It shows no
// ad; it prints one line with the clock instead.
using UnityEngine;

public class AppTracker
{
	/// <summary>
	/// Loads and shows a display ad for the placement.
	/// </summary>
	public static void loadModule(string placement)
	{
		Engine.Log("AppTracker shows a display ad for " + placement);
	}
}
