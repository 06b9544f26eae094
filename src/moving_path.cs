/*
 * Runs the flying round. It starts with one plain ground segment, spawns a further segment with a
 * pipe whenever the newest one scrolls to x<=0, and copies its Game_state into moving_level so
 * segments move only during play. It slides the score label in during play and out once bird_GUI
 * shows the score, saving a new best once per death. At state 3 or 4 it opens the loading screen
 * once, and a new_life request from loading_sprite rewinds the tunnels and recentres the bird.
 */
using UnityEngine;
using System;
using Boo.Lang;

[System.Serializable]
public class moving_path : MonoBehaviour {

	
	/// <summary>
	/// Spacing between consecutive segments along x; each pipe sits 1.7875 units into its segment.
	/// </summary>
	private float placing_path=6.76f;
		
	private float placing_pipe=1.7875f;
	
	private Vector3 Initial_position= new Vector3(0,-4.65f,0);
	
	public GameObject prefab_path;
	public GameObject prefab_pipe;
	
	public GameObject prefab_path_simple;
	
	/// <summary>
	/// Always the newest segment; its x position triggers the next spawn.
	/// </summary>
	private GameObject next_path;
	
	[System.NonSerialized]  public static  int  Game_state;		
	private int last_state;
	
	[System.NonSerialized]  public static  int  score;
	
	[System.NonSerialized]  public static  int  high_score_submit;
	
	public GUIText gui_text;
	
	private int Swidth=800;
	private int Sheight=1280;
	
	public GUISkin guiSkin;
	
	/// <summary>
	/// Label y on the canvas; -200 keeps it above the top edge until play begins.
	/// </summary>
	private float move_text=-200;
	
	public bool new_life;
	
	[System.NonSerialized]  public static bool  new_life_taken;
	
	[System.NonSerialized]  public static bool  bottom_touch;		
	private GameObject bird_gui;
	
	public virtual void Start() {
	
		Vector3 last_pos = new Vector3(0,Initial_position.y,0);
		next_path = (GameObject)Instantiate(prefab_path_simple,last_pos,Quaternion.identity);
		next_path.transform.parent = transform;
		
		// Counts scene starts for loading_sprite's rate prompt.
		PlayerPrefs.SetInt("GameStart",PlayerPrefs.GetInt("GameStart",0)+1);
	
		bird_gui = GameObject.Find("gui");
	
		Game_state=0;
		score = 0;
		move_text = -200;
		bird_GUI.loading_status=0;
	
	}
		
	public virtual void OnGUI() {
		bird_GUI.AutoResize(Swidth,Sheight);
		
		GUI.BeginGroup(new Rect(0,0,Swidth,Sheight));
			GUI.Label(new Rect(Swidth/2,move_text,10,10),score.ToString(),guiSkin.customStyles[5]);
		GUI.EndGroup();
	}
	
	public virtual void Update() {
		if (Input.GetKeyUp(KeyCode.Escape)) {
   			Application.LoadLevel(0);
		}
		
		if(Game_state == 1)
			move_text = Mathf.Lerp(move_text,200,0.1f);
		else			{
			
			if(((bird_GUI)(bird_gui.GetComponent(typeof(bird_GUI)))).show_score)
			{
				move_text = Mathf.Lerp(move_text,-200,0.1f);
			

			
				// mouse_input resets high_score_submit to 0 on each floor contact, so the best
				// score is written at most once per death.
				if(score>PlayerPrefs.GetInt("best",0) && high_score_submit==0)
				{
					
					PlayerPrefs.SetInt("best",score);
					high_score_submit++;
				}
			}
		}
		
		moving_level.states_L_game=Game_state;
		
		if(next_path.transform.position.x<=0)
		{
			// Each new segment is placed 6.76 units right of the previous one and parented to this
			// object so new_life can reach it; its pipe becomes a child of that segment.
			next_path = (GameObject)Instantiate(prefab_path,next_path.transform.position+new Vector3(placing_path,0,0),Quaternion.identity);
			next_path.transform.parent = transform;
			GameObject pipe = (GameObject)Instantiate(prefab_pipe,next_path.transform.position+new Vector3(placing_pipe,0,0),Quaternion.identity);
			pipe.name = "pipe";
			pipe.transform.parent = next_path.transform;
		}
		
		if(new_life)
		{
			new_life=false;
			// Calls Move_Tunnels on each direct child segment, so every child must carry
			// transform_pos for the cast call to succeed.
			foreach(Transform path in transform)
				((transform_pos)path.GetComponent(typeof(transform_pos))).Move_Tunnels();
			Transform bird = GameObject.Find("bird").transform;
			bird.position = new Vector3(bird.position.x,0,bird.position.z);
			// State 0 waits for the next tap in mouse_input to resume play.
			Game_state=0;
		}
		
		if(Game_state==3 || Game_state==4)
		{
			if(bird_GUI.loading_status==0)
			{
				bird_GUI.loading_status=1;
				((bird_GUI)(bird_gui.GetComponent(typeof(bird_GUI)))).loading_screen.SetActive(true);
			}
		}
	}
	
		public virtual void Main() {

}
}
