/*
 * Runs the falling-bird round. A pool of hidden bird instances is built up one per physics step,
 * then Update activates them one at a time at random horizontal positions above the screen. Once
 * more than level_up_limit birds have spawned, a new level starts after a short pause, with 20
 * more birds and faster spawning. The static score, game_state and post_score fields are shared
 * with bird_script, collision_detect, drag_obj and bird_GUI.
 */
using UnityEngine;
using System;

[System.Serializable]
public class create_birds : MonoBehaviour {

	public GameObject bird_prefab;
	
	
	private int level;
	private float time_count;
	/// <summary>
	/// Horizontal half-width, in world units, that spawn positions are clamped to.
	/// </summary>
	private float limit_screen;
	private float  last_pos;
	/// <summary>
	/// Multiplies elapsed time in the spawn timer, so a bird spawns every 1/speed seconds; a speed
	/// of 3 gives one about every 0.33 s.
	/// </summary>
	public int speed;
	private bool  level_start;
	private int  birds_count;
	/// <summary>
	/// Birds per level: the level ends once more than this many have spawned, and the pool is
	/// filled to one past it before spawning starts.
	/// </summary>
	private int  level_up_limit;
	
	private float  level_time_count;
	
	[System.NonSerialized]  public static int  score;
	
	private GameObject[] birds;
	
	private int total_birds;
	private int current_birds;
	
	[System.NonSerialized]  public static int  game_state;
	
	private AudioClip dead_clip;
	private bool game_over_sound;
	
	[System.NonSerialized]  public static bool  post_score;	
	public GameObject post_score_object;
	
	public virtual void Start() {
		time_count=0;
		level=1;
		limit_screen=2.56f;
		speed=3;
		level_start=false;
		level_up_limit=40;
		birds_count=0;
		birds=new GameObject[200];
		current_birds=0;
		total_birds=0;
		game_state=1;
		// Starting at 5 skips the two-second pause that later levels begin with.
		level_time_count=5;
		score=0;
		game_over_sound=false;
		Add_Audio_Component();
	}
	
	public virtual void FixedUpdate() {
		// Adds one hidden pooled bird per physics step until the pool holds level_up_limit+1
		// birds, growing the array if that passes its length.
		if(total_birds<=level_up_limit)
		{
			if(total_birds==birds.Length)
				System.Array.Resize(ref birds,level_up_limit+1);
			birds[total_birds] = (GameObject)Instantiate(bird_prefab, new Vector3(0,6,0), Quaternion.identity);
			birds[total_birds].SetActive(false);
			total_birds++;	
			
		}
	}
	
	public virtual void Update() {
		if(post_score)
		{
			post_score_object.SetActive(true);
			post_score=false;
		}
		
		if (Input.GetKeyUp(KeyCode.Escape)) {
   			Application.LoadLevel(0);
		}
		if(game_state==5)
		{
			if(!game_over_sound)
			{
				audio.clip = dead_clip;
				game_over_sound=true;
				audio.pitch=2.5f;
				audio.Play();
			}
			
			return;
		}	
		else
		{		
			time_count+=(Time.deltaTime*speed);
			level_time_count+=Time.deltaTime;
			
			// Waits at least two seconds after a level change, and until the pool is full, before
			// spawning.
			if(level_time_count<2 || total_birds<=level_up_limit) return;
			
			// State 2 marks the pause between levels; it returns to 1 on the first frame that
			// spawning resumes.
			if(game_state==2)
				game_state=1;
			
			// E.g. after 41 spawns at level 1, the limit becomes 60, the level becomes 2, speed
			// becomes (int)(3+1.5)=4, and current_birds restarts at 0 so pooled birds are reused.
			if(birds_count>level_up_limit)
			{
				game_state=2;
				level_up_limit+=20;
				birds_count=0;
				level++;
				level_start=false;
				level_time_count=0;
				current_birds=0;
				speed=(int)(speed+1.5f);
			}
			
			if(time_count>1 && game_state==1)
			{
				// Range(-1,2) on ints yields -1, 0 or 1; the step is 2.5-0.5*level, so 2 units at
				// level 1, and from level 5 it is fixed at 1, where the formula would give 0.
				int direction = UnityEngine.Random.Range(-1,2);
				if(direction!=0)
				{
				
					if(level >= 5)
						last_pos+=1*direction;				
					else
						last_pos+= (2.5f-(0.5f*level))*direction;
				
					last_pos = Mathf.Clamp(last_pos,-limit_screen,limit_screen);
				}
				else
				{
									
					// When the first roll is 0, a second roll decides the shift, and that roll may
					// again be 0 and leave the column unchanged.
					direction = UnityEngine.Random.Range(-1,2);
					last_pos+= (2.5f-(0.5f*level))*direction;
				
					last_pos = Mathf.Clamp(last_pos,-limit_screen,limit_screen);
				}
				
				
				
				// Spawns by moving the next pooled bird to y=6 and showing it.
				birds[current_birds].transform.position = new Vector3(last_pos,6,0);
				birds[current_birds].SetActive(true);
				
				current_birds++;
				time_count = 0;
				birds_count++;
			}
		}
	}
	
	public virtual void Add_Audio_Component() {
		AudioSource source = ((AudioSource)(gameObject.AddComponent((typeof(AudioSource))))) ;
		source.playOnAwake=false;
		
		dead_clip = (AudioClip)Resources.Load("dead2");
		audio.clip = dead_clip;
	}
	
		public virtual void Main() {

}
}
