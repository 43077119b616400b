using UnityEngine;

public class car : MonoBehaviour {

	public AudioClip zombieAttack1;
	public bool checkaudio=true;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.tag == "car1")
		{
			if(checkaudio)
			{
				PlayAudioClip(zombieAttack1, transform.position, 1f);
				// Cleared after the first play, so later hits from "car1" objects stay silent for
				// this component's lifetime.
				checkaudio=false;
			}
			print ("enterd into water");
		}
		
	}
	void PlayAudioClip( AudioClip clip, Vector3 position, float volume )
	{
		
		// Create an empty game object
		var go = new GameObject( "One shot audio" );
		
		// Set the game object position to where the sound should be generated
		go.transform.position = position;
		
		// Create the audio source component
		var audioSource = go.AddComponent<AudioSource>();
		
		// Setup sound clip parameters
		audioSource.clip = clip;
		audioSource.volume = volume;
		// Within 20 units of the listener, distance does not lower the volume.
		audioSource.minDistance = 20;
		
		// Play the sound
		audioSource.Play();
		
		audio.PlayOneShot(clip, 2.0f);

}
}
