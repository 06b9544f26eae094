/*
 * Each frame moves the object 10% of the remaining way toward a fixed point, and destroys it once
 * it is within 0.6 units.
 */
using UnityEngine;
using System;

[System.Serializable]
public class eggs_collect : MonoBehaviour {

	
	public virtual void Start() {
	
	}
	
	public virtual void Update() {
		Vector3 to = new Vector3(-2.98f,4.49f,0);
		
		transform.position = Vector3.Lerp (transform.position, to, 0.1f);
		if(Vector3.Distance(transform.position,to)<=0.6f)
		Destroy(gameObject);
	}
	
		public virtual void Main() {

}
}
