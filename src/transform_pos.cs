/*
 * Scrolls this object left at 3.75 units per second, pausing while moving_path.Game_state is 3 or
 * 4, and destroys it past x -10; Move_Tunnels retires child pipes already left of x 5.
 */
using UnityEngine;
[System.Serializable]
public class transform_pos : MonoBehaviour
{
	
	private Transform transform_;
	private bool move_tunnels;
	public virtual void Start()
	{
		transform_ = transform;
	}
	
	public virtual void Update()
	{
		if (moving_path.Game_state == 3 || moving_path.Game_state == 4)
		{
			return;
		}
		// Scaled by frame time, so at 60 fps each frame moves about 0.0625 units.
		float new_x = transform_.position.x - Time.deltaTime * 3.75f;
		Vector3 position = transform_.position;
		position.x = new_x;
		transform_.position = position;
		if (transform_.position.x < -10)
		{
			Destroy(gameObject);
		}
	}
	
	public virtual void Move_Tunnels()
	{
		foreach (Transform child in transform)
		{
			if (child.name == "pipe")
			{
				if (child.position.x < 5)
				{
					((pipes) child.GetComponent(typeof(pipes))).removefromscene = true;
					child.collider2D.enabled = false;
				}
			}
		}
	}
	
}
