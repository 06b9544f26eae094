/*
 * Draws the in-game score, or a game-over panel once the round has ended or show_score is set. The
 * panel holds replay and home buttons, two store-page links, the score and the saved best. Every
 * OnGUI pass rescales the GUI matrix, so all layout coordinates are written for a fixed 800x1280
 * canvas whatever the screen size. The button click sound plays from an AudioSource that this
 * component adds to itself at Start.
 */
using UnityEngine;
using System;
using Boo.Lang;
using UnityScript.Lang;

[System.Serializable]
public class bird_GUI : MonoBehaviour {

	public Texture bg;
	public Texture title;
	public Texture game_over;
	public GUISkin guiSkin;
	
	/// <summary>
	/// Virtual canvas size that AutoResize maps onto the real screen; every Rect below is in these
	/// units.
	/// </summary>
	private int Swidth=800;
	private int Sheight=1280;
	
	private float time_count;
	
	private bool start_game;
	
	public Texture button_start;
	public Texture button_more;
	public Texture button_rate;
	
	private bool add_call;
	
	public GameObject content_add;
	
	public GameObject content_add2;
	public GameObject loading_screen;
	
	/// <summary>
	/// Shared flag: moving_path sets it to 1 when it activates the loading screen, and
	/// loading_sprite or a scene start resets it to 0, so the screen is opened only once per death.
	/// </summary>
	[System.NonSerialized]  public static int  loading_status;
	public bool show_score;
	public Texture egg_;
	
	private AudioClip button_clip;
	
	public virtual void Start() {
		start_game=true;
		add_call=true;
		show_score=false;
		Add_Audio_Component();
	}
	
	public Vector2  pos_;
	
	public virtual void OnGUI() {
		AutoResize(Swidth,Sheight);
		// game_state 5 is the end state that bird_script sets when a bird falls out.
		if(create_birds.game_state==5 || show_score)
		{
			Score_Display();
		}
		else
		{
			GUI.Label(new Rect(50,50,50,50),create_birds.score.ToString(),guiSkin.customStyles[13]);
		}
		
	}
	
	public virtual void Score_Display() {
		GUI.BeginGroup(new Rect(0,0,Swidth,Sheight));
		
		if(GUI.Button(new Rect(Swidth/2-(button_start.width/2) - 130,Sheight/2-(button_start.height/2) +250,button_start.width,button_start.height),string.Empty,guiSkin.customStyles[2]))
		{
			Application.LoadLevel(Application.loadedLevel);
			audio.clip = button_clip;
			audio.Play();
			
			
		}
		
		// The button sizes come from the background textures of their skin styles, so each button
		// matches its image.
		Texture back = guiSkin.customStyles[15].normal.background;
		if(GUI.Button(new Rect(Swidth/2-(back.width/2) + 130,Sheight/2-(back.height/2) +250,back.width,back.height),string.Empty,guiSkin.customStyles[15]))
			Application.LoadLevel(0);
		
		back = guiSkin.customStyles[4].normal.background;
		
		if(GUI.Button(new Rect(26,258,back.width,back.height),string.Empty,guiSkin.customStyles[4]))
		{
			Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
			audio.clip = button_clip;
			audio.Play();
			
		}
		
		back = guiSkin.customStyles[3].normal.background;
		
		
		if(GUI.Button(new Rect(26,173,back.width,back.height),string.Empty,guiSkin.customStyles[3]))
		{
			
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.birdstail");
			audio.clip = button_clip;
			audio.Play();
		}
		
		
		
		GUI.Button(new Rect(Swidth/2-game_over.width/2, Sheight/2-game_over.height/2,game_over.width, game_over.height),string.Empty,guiSkin.customStyles[1]);
		
		// Uses moving_path.score when show_score was raised by loading_sprite, and
		// create_birds.score otherwise, because the two controllers keep separate static scores.
		GUI.Button(new Rect(Swidth/2-200,Sheight/2,Swidth,Sheight),"Score\t\t"+(show_score ? moving_path.score : create_birds.score), guiSkin.customStyles[6]);
		GUI.Button(new Rect(Swidth/2-200,Sheight/2+50,Swidth,Sheight),"High Score\t\t"+PlayerPrefs.GetInt("best",0), guiSkin.customStyles[6]);
		
		GUI.EndGroup();
	}
	
	public virtual void Add_Audio_Component() {
		AudioSource source = ((AudioSource)(gameObject.AddComponent((typeof(AudioSource))))) ;
		source.playOnAwake=false;
		button_clip = (AudioClip)Resources.Load("button click");
	}
	
	/// <summary>
	/// Scales the GUI matrix per axis by screen size over canvas size; e.g. a 400x640 screen gives
	/// 0.5 on each axis, so a button at canvas x=400 lands at screen x=200.
	/// </summary>
	public static void  AutoResize ( int  screenWidth , int  screenHeight  ) {
		Vector2  scale = new Vector2((Screen.width/UnityBuiltins.parseFloat(screenWidth)),(Screen.height/UnityBuiltins.parseFloat(screenHeight)));
		GUI.matrix = Matrix4x4.TRS(Vector3.zero,Quaternion.identity,new Vector3(scale.x,scale.y,1));
}
	
	
	public virtual void Main() {

}
}
