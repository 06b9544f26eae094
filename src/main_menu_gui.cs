/*
 * Alternative main menu on a 1280x800 landscape canvas. A background fills the canvas, and a group
 * starting at half the width holds a pulsing play button that loads scene 1, plus two more
 * buttons. Button size oscillates the same way as in main_GUI.
 */
using UnityEngine;
using System;
using UnityScript.Lang;

[System.Serializable]
public class main_menu_gui : MonoBehaviour {

	public float Swidth;
	public float Sheight;
	
	public Texture bg;
	public Texture play_button;
	public Texture guide;
	public Texture about_us;
	
	public GUISkin guiSkin;
	
	private float button_bubble=0;
	public float bubble_max;
	public float bubble_min;
	public float animatin_speed;
	
	private bool increment;
	private bool decrement;
	
	
	public virtual void Start() {
		// Sets the canvas size here, overriding any Inspector value; AutoResize then stretches
		// this size onto the real screen.
		Swidth=1280;
		Sheight=800;
		
		increment=true;
	}
	
	/// <summary>
	/// button_bubble falls while increment is set and rises while decrement is set, turning around
	/// once it passes bubble_min or bubble_max.
	/// </summary>
	public virtual void Update() {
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
		
		if(increment)
		button_bubble-=Time.deltaTime*animatin_speed;
		if(decrement)
		button_bubble+=Time.deltaTime*animatin_speed;
		
	}
	
	public virtual void OnGUI() {
		AutoResize((int)(Swidth),(int)(Sheight));
		Main_Menu();
	}
	
	public virtual void Main_Menu() {
		GUI.DrawTexture(new Rect(0,0,Swidth,Sheight),bg);
		
		// Group coordinates start at x = Swidth/2, so Swidth/4 below centres items in the right
		// half; e.g. 640 + 320 = 960 on the 1280 canvas.
		GUI.BeginGroup(new Rect(Swidth/2,0,Swidth,Sheight));
		
		
		
		
		
		// The play button's vertical centre sits at Sheight/3, about 267 of 800, the guide at 400
		// and about-us at roughly 622.
		if(GUI.Button(new Rect(Swidth/4 -(play_button.width/2) - button_bubble/2,Sheight-(Sheight/1.5f)-(play_button.height/2) + button_bubble/2,play_button.width+button_bubble,play_button.height-button_bubble),string.Empty,guiSkin.customStyles[1]))
		{
			Application.LoadLevel(1);
		}
		
		if(GUI.Button(new Rect(Swidth/4-guide.width/2,Sheight-(Sheight/2)-guide.height/2,guide.width,guide.height),string.Empty,guiSkin.customStyles[2]))
		{
			
		}
		
		if(GUI.Button(new Rect(Swidth/4-about_us.width/2,Sheight-(Sheight/4.5f)-about_us.height/2,about_us.width,about_us.height),string.Empty,guiSkin.customStyles[3]))
		{
			
		}
		
		GUI.EndGroup();
	}
	
	/// <summary>
	/// E.g. a 1920x1080 screen scales by 1.5 horizontally and 1.35 vertically.
	/// </summary>
	public static void  AutoResize ( int  screenWidth , int  screenHeight  ) {
		Vector2  scale = new Vector2((Screen.width/UnityBuiltins.parseFloat(screenWidth)),(Screen.height/UnityBuiltins.parseFloat(screenHeight)));
		GUI.matrix = Matrix4x4.TRS(Vector3.zero,Quaternion.identity,new Vector3(scale.x,scale.y,1));
}
	
		public virtual void Main() {

}
}
