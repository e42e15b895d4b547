/*
 * Fades the attached AudioSource in to 0.35 volume on start, and out to silence when Stop is
 * called.
 */
using UnityEngine;

public class MainMusic : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GetComponent<AudioSource>().volume = 0;
			
		Go.to ( GetComponent<AudioSource>(), 1.0f,
		       new GoTweenConfig()
		       .floatProp("volume", 0.35f)
		       .setDelay(0.2f)
		       .onIterationStart( (f) =>{
			       		// Play is deferred until the delayed fade begins.
			       		GetComponent<AudioSource>().Play();
			}) 
		);	       
	}
	
	public void Stop() {
		Go.to ( GetComponent<AudioSource>(), 0.5f, new GoTweenConfig().floatProp("volume", 0.0f).setDelay (0.1f) );
	}
}
