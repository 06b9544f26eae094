/*
 * Main menu drawn on a fixed 800x1280 canvas. A pulsing start button loads scene 1, a second
 * pulsing button activates the show_score object, and two more buttons open store pages. Update
 * drives the pulse by moving button_bubble back and forth between bubble_min and bubble_max, and
 * the Escape key quits the application. The button sounds play through the AudioSource on this
 * GameObject.
 */
using UnityEngine;
using System;
using Boo.Lang;
using UnityScript.Lang;

[System.Serializable]
public class main_GUI : MonoBehaviour {

	
	public Texture bg;
	public Texture title;
	public Texture game_over;
	
	public GUISkin guiSkin;
	
	private int Swidth=800;
	private int Sheight=1280;
	
	private float time_count;
	
	private bool start_game;
	
	public Texture button_start;
	public Texture button_more;
	public Texture button_rate;
	
	private bool add_call;
	
	public GameObject content_add;
	
	public GameObject show_score;
	
	/// <summary>
	/// Size offset added to button width and subtracted from height, so the buttons stretch and
	/// squash as it oscillates.
	/// </summary>
	private float button_bubble=0;
	public float bubble_max;
	public float bubble_min;
	public float animatin_speed;
	
	private bool increment;
	private bool decrement;
	
	public float  play_btn_hover;
	public Vector2  pos_;
	
	public virtual void Start() {
		start_game=true;
		add_call=true;
		
		increment=true;
	}
	
	public virtual void Update() {
		
		if (Input.GetKeyUp(KeyCode.Escape)) {
	   			Application.Quit();
		}
		// Despite the names, increment lowers button_bubble and decrement raises it; passing
		// bubble_max switches to lowering, and passing bubble_min switches to raising.
		if(button_bubble>bubble_max)
		{
			decrement=false;
			increment=true;
		}
		if(button_bubble<bubble_min)
		{
			decrement=true;
			increment=false;
		}
		
		// Start sets increment, so the pulse begins by shrinking from 0; with animatin_speed at 10
		// it moves 10 units per second.
		if(increment)
		button_bubble-=Time.deltaTime*animatin_speed;
		if(decrement)
		button_bubble+=Time.deltaTime*animatin_speed;
		
	}
	
	public virtual void OnGUI() {
		// Depth 1 draws this GUI behind any GUI that uses a lower depth value.
		GUI.depth=1;
		AutoResize(Swidth,Sheight);
		Main_Display();
	}
	
	public virtual void Main_Display() {
		GUI.BeginGroup(new Rect(0,0,Swidth,Sheight));
		Texture back = null;
		// Offsetting x by -bubble/2 and y by +bubble/2 keeps the button centred while its width
		// grows and its height shrinks by bubble.
		if(GUI.Button(new Rect(Swidth/2-(button_start.width/2) - button_bubble/2,Sheight/2-(button_start.height/2) + button_bubble/2,button_start.width+button_bubble,button_start.height-button_bubble),string.Empty,guiSkin.customStyles[8]))
		{
			audio.Play();
			Application.LoadLevel(1);
		}
		
		back = guiSkin.customStyles[9].normal.background;
		
		if(GUI.Button(new Rect(Swidth/2-(back.width/2) - button_bubble/2,(Sheight/1.5f) + 100-(back.height/2) + button_bubble/2,back.width+button_bubble,back.height-button_bubble),string.Empty,guiSkin.customStyles[9]))
			show_score.SetActive(true);
		
		
		back = guiSkin.customStyles[4].normal.background;
		
		if(GUI.Button(new Rect(475,1060,back.width,back.height),string.Empty,guiSkin.customStyles[4]))
		{
			Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
			audio.Play();
		}
		
		back = guiSkin.customStyles[3].normal.background;
		
		if(GUI.Button(new Rect(270,1060,back.width,back.height),string.Empty,guiSkin.customStyles[3]))
		{
			
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.birdstail");
			audio.Play();
		}
		
		
		
		GUI.EndGroup();
	}
	
	
	/// <summary>
	/// Same per-axis scaling as bird_GUI.AutoResize.
	/// </summary>
	public static void  AutoResize ( int  screenWidth , int  screenHeight  ) {
		Vector2  scale = new Vector2((Screen.width/UnityBuiltins.parseFloat(screenWidth)),(Screen.height/UnityBuiltins.parseFloat(screenHeight)));
		GUI.matrix = Matrix4x4.TRS(Vector3.zero,Quaternion.identity,new Vector3(scale.x,scale.y,1));
}
	
	public virtual void Main() {

}
}
