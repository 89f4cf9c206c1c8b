/*
 * Counts one point for each 18 units of z the player passes and shows it, resetting to zero while
 * the player is below z 5.
 */
using UnityEngine;
using UnityEngine.UI;

public class finalscore : MonoBehaviour
{

    public Transform player;
    public Text scoreText;
    public int score_count;

    float score_threshold = 38f;

    void Update()
    {
        if (player.position.z < 5f)
            score_count = 0;

        // Thresholds run 38, 56, 74 and so on.
        if (player.position.z >= score_threshold)
        {
            score_count += 1;
            score_threshold = score_threshold + 18f;
        }
        scoreText.text = score_count.ToString();
    }
}
