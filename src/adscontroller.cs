/*
 * Shows one ad object per load, stepping a saved PlayerPrefs index through the array and wrapping
 * it to zero after the last entry.
 */
using UnityEngine;
using System;

[System.Serializable]
public class adscontroller : MonoBehaviour {

	public GameObject[] ads;
	
	public virtual void Start() {
		ads[PlayerPrefs.GetInt("ads",0)].SetActive(true);
		PlayerPrefs.SetInt("ads",PlayerPrefs.GetInt("ads",0)+1);
		if(PlayerPrefs.GetInt("ads",0)>ads.Length-1)
			PlayerPrefs.SetInt("ads",0);
	}
	
	public virtual void Main() {

}
}
