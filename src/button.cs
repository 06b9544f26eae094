/*
 * Sets a drag flag when the mouse drags over this collider, and prints a message when the mouse
 * button is released.
 */
using UnityEngine;
using System;

[System.Serializable]
public class button : MonoBehaviour {

	public Sprite button_hover;
	public Sprite button_normal;
	
	private bool drag;
	
	public virtual void Start() {
		drag=false;
	}
	
	public virtual void OnMouseDrag() {
		
		drag=true;
	}
	
	public virtual void OnMouseUp() {
		print("up");
	}

	
	public virtual void Update() {
		
	}
	
		public virtual void Main() {

}
}
