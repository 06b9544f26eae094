/*
 * Scrolls this object left at 3.75 world units per second while the shared states_L_game is 1;
 * moving_path copies its Game_state into that field every frame.
 */
using UnityEngine;
using System;

[System.Serializable]
public class moving_level : MonoBehaviour {

	
	private Transform transform_;
	
	private bool move_tunnels;
	
	[System.NonSerialized]  public static  int  states_L_game;
	
	public virtual void Start() {
		transform_=transform;
	}
	
	// Update is called once per frame
	public virtual void Update() {
		
		if(states_L_game==1)
		{
			float new_x = transform_.position.x- (Time.deltaTime*3.75f);
			Vector3 new_pos = transform_.position;
			new_pos.x= new_x;
			transform_.position = new_pos;
		}
	}
	
	public virtual void Main() {

}
}
