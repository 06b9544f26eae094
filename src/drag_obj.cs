/*
 * Lets the player drag this object sideways: until the round is over, its x follows the pointer's
 * world x while y and z stay fixed.
 */
using UnityEngine;
using System;

[System.Serializable]
public class drag_obj : MonoBehaviour {

	private Transform transform_;
	
	public virtual void Start() {
		transform_=transform;
	}
	
	public virtual void OnMouseDrag() {
		if(create_birds.game_state==5)
		return;
		Vector3 touch_pos = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,0));
		transform_.position= new Vector3(touch_pos.x,transform_.position.y,transform_.position.z);
	}
	
		public virtual void Main() {

}
}
