/*
 * Ends the round when its bird drops below y=-6: it hides the bird, sets the shared game_state to
 * 5, and saves a new best score along with a flag that create_birds reads to show its post-score
 * object.
 */
using UnityEngine;
using System;

[System.Serializable]
public class bird_script : MonoBehaviour {

	private Transform transform_;
	
	private AudioClip dead_clip;
	
	public virtual void Start() {
		transform_=transform;
	}
	
	public virtual void LateUpdate() {
		
	}
	
	public virtual void FixedUpdate() {
		if(create_birds.game_state==5)
		{
			// Once the round has ended, every remaining bird destroys itself on its next physics
			// step.
			Destroy(gameObject);
		}
		if(transform_.position.y<-6)
		{
			gameObject.SetActive(false);
			create_birds.game_state=5;
			if(create_birds.score>PlayerPrefs.GetInt("best",0))
			{
				
				PlayerPrefs.SetInt("best",create_birds.score);
				create_birds.post_score=true;
				print("true");
			}
		}
	}
	
		public virtual void Main() {

}
}
