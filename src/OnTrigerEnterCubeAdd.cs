/*
 * Loads the AppTracker "inapp" module whenever any collider enters this object's trigger;
 * onModuleFailedEvent repeats the same load request.
 */
using UnityEngine;

public class OnTrigerEnterCubeAdd : MonoBehaviour {

	void Start () {
	}

    void onModuleFailedEvent()
    {
        loadDisplayAd();
    }

    void loadDisplayAd()
    {
        AppTracker.loadModule("inapp");
    }

    void Update()
    {
    }
	
    /// <summary>
    /// Each separate trigger entry requests another load.
    /// </summary>
    void OnTriggerEnter(Collider other) {
        loadDisplayAd();
    }
}
