/*
 * Sets a random pipe height on start; once removefromscene is true, each physics step deletes the
 * point child once and eases the two halves apart vertically.
 */
using UnityEngine;

public class pipes : MonoBehaviour
{
private bool destroy_point;
private GameObject lower_pipe;

public void Start (){
if(moving_path.Game_state == 3) return;
// The int overload of Random.Range excludes 13, so heights are 9 to 12.
var pipe_height = Random.Range(9, 13);
var local_position = transform.localPosition;
local_position.y = pipe_height;
transform.localPosition = local_position;
lower_pipe = gameObject.transform.FindChild("pipe_D").gameObject;
}

public void FixedUpdate ()
{
if(removefromscene)
{
if(!destroy_point)
{
// The flag keeps the "point" child from being looked up again; the bird may have taken it already.
destroy_point = true;
var point = gameObject.transform.FindChild("point");
if(point!=null) Destroy(point.gameObject);
}
// Each step covers 5% of the remaining gap: from y=10 the first reaches 10.5.
var new_y = Mathf.Lerp(transform.position.y, 20, .05f);
var position = transform.position;
position.y = new_y;
transform.position = position;
if(lower_pipe.transform.parent!=null) lower_pipe.transform.parent = transform.parent;
new_y = Mathf.Lerp(lower_pipe.transform.position.y, -20, .05f);
var lower_position = lower_pipe.transform.position;
lower_position.y = new_y;
lower_pipe.transform.position = lower_position;
}
}

public bool removefromscene;
}
