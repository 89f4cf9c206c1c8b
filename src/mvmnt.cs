/*
 * Pushes the rigidbody forward along z on each physics step, harder the farther it has gone.
 */
using UnityEngine;

public class mvmnt : MonoBehaviour
{

    public Rigidbody rb;
    public float pushforce;
    public Transform player;
    float push_threshold = 950f;
    int pushMultiplier = 1;

    void FixedUpdate()
	{
        rb.AddForce(0, 0, pushforce * pushMultiplier * Time.deltaTime, ForceMode.VelocityChange);
        if (player.position.z >= push_threshold)
        {
            // At z 950 the push doubles, at 1900 it triples, and so on.
            pushMultiplier += 1;
            push_threshold = push_threshold + 950f;
        }
    }
}
