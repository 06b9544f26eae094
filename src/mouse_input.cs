/*
 * Controls the bird's flight. Each tap plays a flap sound, starts the round if
 * moving_path.Game_state is 0, and switches to a rising phase that ends after 0.3 units of climb.
 * Update then moves the bird by vertical_speed, which Change_Speed accelerates upward or pulls
 * down, and tilts the rotation's z component. Collision_Check keeps the bird between y=-3 and 4.5,
 * and touching the floor sets Game_state to 3 and plays a death sound.
 */
using UnityEngine;
using System;

[System.Serializable]
public class mouse_input : MonoBehaviour {

	public GameObject bird;
	private float max_position;
	
	public int bird_state; //0 bird falling //1 bird going up
	
	public float move_bird;
	
	private float vertical_speed;
	
	private float bird_rotation;
	
	private AudioClip fly_clip;
	private AudioClip dead_clip;
	
	public virtual void Start() {
		AudioSource source = ((AudioSource)(gameObject.AddComponent((typeof(AudioSource))))) ;
		source.playOnAwake=false;
		
		fly_clip = (AudioClip)Resources.Load("fly");
		dead_clip = (AudioClip)Resources.Load("dead2");
		
	}
	
	public virtual void OnMouseDown() {
		
		// No flaps once Game_state is 3, which is set on floor contact, or 4.
		if(moving_path.Game_state == 3 || 
			moving_path.Game_state == 4) 
		return;
		
		audio.clip = fly_clip;
		audio.Play();
		if(moving_path.Game_state == 0)
			moving_path.Game_state=1;
		
		max_position = bird.transform.position.y+1;
		
		// Resetting move_bird and vertical_speed makes each tap a fresh climb from zero speed, so
		// rapid taps restart the rise.
		move_bird=0;
		vertical_speed = 0;
		bird_state = 1;	
		
		move_bird = 0;
	}
	
	[System.NonSerialized]  public static  bool  bottom_touch;
	
	/// <summary>
	/// Rising adds 62 units/s per second and falling subtracts 18; e.g. at 60 fps one rising frame
	/// adds about 1.03.
	/// </summary>
	public virtual void Change_Speed( bool  going_up  ) {
		if(going_up)
		{
			vertical_speed+=Time.deltaTime*62;
			bird_rotation += Time.deltaTime*62;
		}
		else
		{
			vertical_speed-=Time.deltaTime*18;
			bird_rotation += Time.deltaTime*12;
		}
		
		
		// The clamp caps falling at 8 units/s and climbing at 5.
		vertical_speed = Mathf.Clamp(vertical_speed,-8,5);
	}
	
	public virtual void Update() {
		
		if(moving_path.Game_state==3) return;
		if(moving_path.Game_state == 0) return;
		
		Collision_Check();
		
		if(bird_state==1)
		{
			Change_Speed(true);

			// Position changes by deltaTime*vertical_speed, and move_bird accumulates the same
			// amount so the rise can be measured against 0.3.
			float new_y = bird.transform.position.y + (Time.deltaTime)*vertical_speed;
			
			Vector3 new_pos = bird.transform.position;
			new_pos.y= new_y;
			bird.transform.position = new_pos;
			
			move_bird+= Time.deltaTime*vertical_speed;
			
			// Adds deltaTime*10 to the raw quaternion z while it is under 0.45, then clamps z to
			// -0.9..0.35 as the tilt limit.
			if(bird.transform.rotation.z<0.45f)
			{
				float new_z = bird.transform.rotation.z + (Time.deltaTime*10);			
				Quaternion new_rot = bird.transform.rotation;
				new_rot.z = new_z;
			
				bird.transform.rotation = new_rot;
			}
			
			float new_rot_z = Mathf.Clamp(bird.transform.rotation.z,-0.9f,0.35f);
			Quaternion clamped_rot = bird.transform.rotation;
			clamped_rot.z = new_rot_z;
			
			bird.transform.rotation = clamped_rot;
				
				
		}
		
		if(bird_state==0)
		{
			Change_Speed(false);
			
			float new_y = bird.transform.position.y + Time.deltaTime*vertical_speed;
			Vector3 new_pos = bird.transform.position;
			new_pos.y= new_y;
			bird.transform.position = new_pos;
			
			// Falling tilts z down by deltaTime each frame, limited to -0.65..0.35.
			float new_rot_z = bird.transform.rotation.z -(Time.deltaTime);
			Quaternion new_rot = bird.transform.rotation;
			new_rot.z = new_rot_z;
			
			bird.transform.rotation = new_rot;
			
			new_rot_z = Mathf.Clamp(bird.transform.rotation.z,-0.65f,0.35f);
			Quaternion clamped_rot = bird.transform.rotation;
			clamped_rot.z = new_rot_z;
			
			bird.transform.rotation = clamped_rot;
		}
		
		
		if(move_bird>0.3f)
		bird_state = 0;
	}
	
	public virtual void Collision_Check() {
		
		// Floor at y=-3: the bird is held there, high_score_submit is reset so moving_path can
		// save a best score, and Game_state becomes 3.
		if(bird.transform.position.y<=-3.0f)
		{
			float new_y = -3.0f;
			Vector3 new_pos = bird.transform.position;
			new_pos.y= new_y;
			bird.transform.position = new_pos;
			
			moving_path.high_score_submit=0;
			
			// State 4 skips the death sound; Update stops at state 3, so the sound plays only on
			// the first contact.
			if(moving_path.Game_state!=4)
			{
				audio.clip = dead_clip;
				audio.Play();
			}
			
			moving_path.Game_state = 3;
		}
		
		// The ceiling at y=4.5 holds the bird there without ending the round.
		if(bird.transform.position.y>4.5f)
		{
			float new_y = 4.5f;
			Vector3 new_pos = bird.transform.position;
			new_pos.y= new_y;
			bird.transform.position = new_pos;
		}
		
		
	
	}
	
		public virtual void Main() {

}
}
