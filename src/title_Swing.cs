/*
 * Bobs the object up and down: offset falls until below bubble_min, then rises until above
 * bubble_max, changing at animatin_speed per second.
 */
using UnityEngine;

public class title_Swing : MonoBehaviour
{
private float offset;
public float bubble_max;
public float bubble_min;
public float animatin_speed;
private bool increment;
private bool decrement;
public void Start (){
increment = true;
}

public void Update ()
{
if(offset > bubble_max)
{
decrement = false;
increment = true;
}
if(offset < bubble_min)
{
decrement = true;
increment = false;
}
if(increment) offset -= Time.deltaTime * animatin_speed;
if(decrement) offset += Time.deltaTime * animatin_speed;
var position = transform.position;
// Added to the current y every frame, so offset acts as a per-frame step rather than a fixed
// distance.
position.y = transform.position.y + offset;
transform.position = position;
}
}
