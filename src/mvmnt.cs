using UnityEngine;

public class mvmnt : MonoBehaviour
{

    public Rigidbody rb;
    public float pushforce;
    public Transform player;
    float score_threshold = 950f;
    int playerScoreMultiplier = 1;

    void FixedUpdate()
	{
        // Each 950 units of z raises the multiplier by 1, so the push grows by one base step.
        rb.AddForce(0, 0, pushforce * playerScoreMultiplier * Time.deltaTime, ForceMode.VelocityChange);
        if (player.position.z >= score_threshold)
        {
            playerScoreMultiplier += 1;
            score_threshold = score_threshold + 950f;
        }
    }
}
