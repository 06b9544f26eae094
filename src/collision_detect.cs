/*
 * Trigger that scores a catch: when a collider tagged Player enters, that object is hidden,
 * create_birds.score rises by one and a score sound plays from an AudioSource added at Start.
 */
using UnityEngine;
using System;

[System.Serializable]
public class collision_detect : MonoBehaviour {
	
	private AudioClip score_clip;
	
	public virtual void Start() {
		Add_Audio_Component();
	}
	
	public virtual void OnTriggerEnter2D(Collider2D other) {
		if(other.tag=="Player")
		{
			other.gameObject.SetActive(false);
			create_birds.score++;
			
			audio.clip = score_clip;
			audio.Play();
		}
	}
	
	public virtual void Add_Audio_Component() {
		AudioSource source = ((AudioSource)(gameObject.AddComponent((typeof(AudioSource))))) ;
		source.playOnAwake=false;
		score_clip = (AudioClip)Resources.Load("score");
	}
	
		public virtual void Main() {

}
}
