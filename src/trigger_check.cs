/*
 * Handles 2D trigger contacts through moving_path's shared state: a "pipes" hit while Game_state
 * is 1 ends the run with the death sound, and a "point" hit scores and releases that point's egg.
 */
using UnityEngine;
[System.Serializable]
public class trigger_check : MonoBehaviour
{
	public float minFlickerSpeed;
	public float maxFlickerSpeed;
	public float minLightIntensity;
	public float maxLightIntensity;
	private AudioClip score_clip;
	private AudioClip death_clip;
	public trigger_check()
	{
		minFlickerSpeed = 0.01f;
		maxFlickerSpeed = 0.1f;
		maxLightIntensity = 1;
	}
	
	public virtual void Start()
	{
		AudioSource source = (AudioSource) gameObject.AddComponent(typeof(AudioSource));
		source.playOnAwake = false;
		score_clip = (AudioClip) Resources.Load("score");
		death_clip = (AudioClip) Resources.Load("dead");
	}
	
	public virtual void OnTriggerEnter2D(Collider2D other)
	{
		if (other.transform.tag == "pipes" && moving_path.Game_state == 1)
		{
			moving_path.Game_state = 4;
			audio.clip = death_clip;
			audio.Play();
			moving_path.high_score_submit = 0;
			other.collider2D.enabled = false;
		}
		if (other.transform.tag == "point")
		{
			moving_path.score++;
			// With no saved value the count starts at 50, so the first point stores 51.
			PlayerPrefs.SetInt("Eggs", PlayerPrefs.GetInt("Eggs", 50) + 1);
			audio.clip = score_clip;
			audio.Play();
			((eggs_collect) other.transform.FindChild("egg-s").GetComponent(typeof(eggs_collect))).enabled = true;
			// Unparenting first keeps the egg alive, since destroying the point also destroys its
			// children.
			other.transform.FindChild("egg-s").parent = null;
			Destroy(other.gameObject);
		}
	}
	
}
