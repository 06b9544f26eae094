/*
 * Clicking opens the store page, adds 500 to saved Eggs (default 50), sets RateUs and hides this
 * object.
 */
using UnityEngine;

public class rate_us : MonoBehaviour
{
public void OnMouseDown (){
Application.OpenURL("https://play.google.com/store/apps/details?id=com.jalrorel.flappingbird");
PlayerPrefs.SetInt("Eggs", PlayerPrefs.GetInt("Eggs", 50) + 500);
PlayerPrefs.SetInt("RateUs", 1);
gameObject.SetActive(false);
}
}
