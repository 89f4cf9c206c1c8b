/*
 * On W the object grows 2 taller, shrinks 2 narrower and rises 1 unit. On S it reverses that.
 */
using UnityEngine;

public class shapeshift : MonoBehaviour
{
		public Vector3 player_shape;
		public Vector3 player_height;

		void Update()
		{

				player_shape = transform.localScale;
				player_height = transform.position;

				// The 3.1 height check blocks W once the object is above it and S while it is
				// below.
				if (Input.GetKeyDown("w") && player_height.y <= 3.1f)
				{
						player_shape.y += 2;
						player_shape.x -= 2;
						player_height.y += 1;
				}

				if (Input.GetKeyDown("s") && player_height.y >= 3.1f)
				{
						player_shape.y -= 2;
						player_shape.x += 2;
						player_height.y -= 1;
				}
				
				transform.localScale = player_shape;
				transform.position = player_height;
		}
}
