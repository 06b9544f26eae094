/*
 * When enabled, plays a six-frame animation and then hands over to the score panel. Tapping it
 * before then instead spends 50 eggs and asks moving_path for a new life. On enable it also shows
 * the rate button once more than 100 game starts have been counted, and resets that count.
 */
using UnityEngine;
using System;

[System.Serializable]
public class loading_sprite : MonoBehaviour {

	
	public Sprite[] spritesheet;
	
	private float time_count;
	
	private int index;
	
	public GameObject rate_btn;
	
	public virtual void OnEnable() {
		time_count=0;
		
		index=0;
		
		(((SpriteRenderer)GetComponent(typeof(SpriteRenderer)))).sprite = spritesheet[index];
		
		// moving_path increments GameStart at each scene start; otherwise a RateUs value of 1
		// hides the button.
		if(PlayerPrefs.GetInt("GameStart",0) > 100)
		{
			rate_btn.SetActive(true);
			PlayerPrefs.SetInt("GameStart",0);
			PlayerPrefs.SetInt("RateUs",0);
		}
		else
		{
			if(PlayerPrefs.GetInt("RateUs",0) == 1)
				rate_btn.SetActive(false);
		}
	}
	
	public virtual void Update() {
		time_count+=Time.deltaTime;
		
		// Advances every 0.5 s; the frame drawn is index-1, so when sprite 5 is shown index
		// reaches 6 and the score panel takes over.
		if(time_count>0.5f)
		{
			index++;
			
			(((SpriteRenderer)GetComponent(typeof(SpriteRenderer)))).sprite = spritesheet[index-1];
			if(index > 5)
			{
				((bird_GUI)((GameObject.Find("gui")).GetComponent(typeof(bird_GUI)))).show_score = true;
				gameObject.SetActive(false);
			}
			else
			{
				time_count=0;	
			}	
		}
	}
	
	public virtual void OnMouseDown() {
   		PlayerPrefs.SetInt("Eggs",PlayerPrefs.GetInt("Eggs",50)-50);
		((moving_path)((GameObject.Find("Main_Flow")).GetComponent(typeof(moving_path)))).new_life = true;
		
		bird_GUI.loading_status=0;
		gameObject.SetActive(false);
	}
	
		public virtual void Main() {

}
}
