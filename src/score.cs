/*
 * Adds one point each time the player passes z 38, 56, 74 and so on, and shows the total.
 */
using UnityEngine;
using UnityEngine.UI;

public class score : MonoBehaviour
{

    public Transform player;
    public Text scoreText;

    int score_count;
    float score_threshold = 38f;

    void Update()
    {
        if (player.position.z >= score_threshold)
        {
            score_count += 1;
            score_threshold = score_threshold + 18f;
        }
        scoreText.text = score_count.ToString();
    }
}
