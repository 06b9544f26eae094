/*
 * Cycles the SpriteRenderer through spritesheet frames 0, 1 and 2, one every tenth of a second,
 * paused while Game_state is 3 or 4.
 */
using UnityEngine;

public class sprite_player : MonoBehaviour
{
public Sprite[] spritesheet;
private float time_count;
private int index;
public void Update (){
if(moving_path.Game_state == 3 || moving_path.Game_state == 4) return;
time_count = time_count + Time.deltaTime;
if(time_count > 0.1f)
{
((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = spritesheet[index];
if(index>1) index = 0; else index = index+1;
time_count = 0;
}
}
}
