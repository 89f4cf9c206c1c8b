/*
 * Moves this object each frame to the player's position plus a fixed offset.
 */
using UnityEngine;

public class follow : MonoBehaviour
{

	public Transform player;
	public Vector3 offset;

	void Update()
	{
		transform.position = player.position + offset;
	}
}
