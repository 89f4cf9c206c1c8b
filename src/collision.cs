/*
 * Turns off movement and shape input and ends the game when this object hits a collider tagged
 * pipes.
 */
using UnityEngine;

public class collision : MonoBehaviour
{

	public mvmnt movement;
	public shapeshift shapeinput;

	void OnCollisionEnter (Collision collisioninfo)
	{

		if (collisioninfo.collider.tag == "pipes")
		{
			movement.enabled = false;
			shapeinput.enabled = false;

			FindObjectOfType<game_master>().gameEnd();
		}
	}

}
