using UnityEngine;
using System;

[System.Serializable]
public class eggs_collect : MonoBehaviour {

	
	public virtual void Start() {
	
	}
	
	public virtual void Update() {
		Vector3 from = transform.position;
		Vector3 to = new Vector3(-2.98f,4.49f,0);
		
		Vector3 val = Vector3.Lerp (from, to, 0.1f);
		
		transform.position = val;
		if(Vector3.Distance(transform.position,new Vector3(-2.98f,4.49f,0))<=0.6f)
		Destroy(gameObject);
	}
	
		public virtual void Main() {

}
}
