using UnityEngine;
using System.Collections;

public class elephantattck : MonoBehaviour {

	/// <summary>
	/// Static, so one flag is shared by every elephant.
	/// </summary>
	public static bool isdie=false;
	public bool attack=false;
	public AudioClip zombieAttack1;
	public bool checkaudio=true;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	if(attack)
		{
			animation.Play ("TuskComboAttack");
			StartCoroutine(waits());
		} 
	}
	
	void OnGUI()
	{
	

	}
	
	/// <summary>
	/// After 2.1 seconds, switches to the idle animation and clears attack so Update stops
	/// replaying the attack.
	/// </summary>
	IEnumerator waits()
	{
		yield return new WaitForSeconds(2.1f);
			animation.Stop("TuskComboAttack");
			animation.Play("idleLookAround");
		attack=false;
	}
	
	void wait()
	{
		attack=false;
	}
	 
     
      void OnTriggerEnter(Collider col)
	{
		// Only an object tagged "man4" marks the player dead and starts the attack.
		if (col.gameObject.tag == "man4")
		{
			isdie=true;
			animation.Play ("TuskComboAttack");
			print ("enterd into water");
			StartCoroutine(waits());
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
		audioSource.minDistance = 20;
		
		// Play the sound
		audioSource.Play();
		
		audio.PlayOneShot(clip, 2.0f);
	}
}
