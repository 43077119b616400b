/*
 * Watches the static MSPFps.isdie9 flag each frame; once it is set, plays the "Daying_on_back"
 * animation, turns off the patrol, marine and hit components, plays a one-shot sound, and destroys
 * this object after about 1.2 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;



	public class status9 : MonoBehaviour {

		public PatrolBehavior patrolBehaviour;
		public MarineTroopHitDownToRun marine;
		public ActivationCodeHitDown activHit;
		public GameObject model;

		public AudioClip zombieAttack1;
		
		public bool checkaudio=true;
		// Use this for initialization
		void Start () {
		
		
		}
		
		// Update is called once per frame
		void Update () {
		
			if (MSPFps.isdie9) {
				gameObject.animation.Stop("Fire_standing");
				gameObject.animation.Stop("IDLE");
				animation.Play ("Daying_on_back",PlayMode.StopAll);
				patrolBehaviour.enabled = false;
				marine.enabled = false;
				activHit.enabled=false;
				StartCoroutine (stops ());
				// Clearing the flag makes this branch run once for each time it is set.
				MSPFps.isdie9=false;
			// checkaudio stops the sound from playing again until SoliderHitPlayer sets it back
			// two seconds later.
			if(checkaudio==true)
			{
				PlayAudioClip (zombieAttack1 , transform.position, 1.0f);
				checkaudio=false;
				Invoke("SoliderHitPlayer",2);
				
			}
			}

		}
		IEnumerator stops()
		{
		
			// Gives the death clip 1.2 seconds to play before the object is removed.
			yield return new WaitForSeconds (1.2f);
		
			gameObject.animation.Stop("Daying_on_back");
			yield return new WaitForSeconds (0.009f);
			Destroy (gameObject);
		
		}


		void SoliderHitPlayer()

		{
			
			checkaudio = true;
			print ("invoke called");
		}

		void PlayAudioClip(AudioClip clip,Vector3 position,float volume)

		{
			// The sound plays on its own temporary object, so destroying this object does not cut
			// it off; that object is destroyed after clip.length seconds.
			GameObject go = new GameObject("One shot audio");
			go.transform.position = position;
			AudioSource source =go.AddComponent<AudioSource>();
			source.clip = clip;
			source.volume = volume;
			source.minDistance = 20;
			source.Play();
			Destroy (go, clip.length);
			
		}
		

	}
