/*
 * Places random track pieces ahead of the player and ends the game once, reloading the scene after
 * a delay. pos_diff tracks the gap to max_pos. While its z is under 34, a piece is placed at
 * max_pos.z and the spawn point moves 18 units on.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class game_master : MonoBehaviour
{

    public float resetTime = 5f;
    public GameObject[] base_prefabs;

    [SerializeField]
    public Transform player;
    Vector3 pos_diff;
    public Vector3 max_pos;
    bool gameEndMark = false;
    public GameObject endScoreUi;

    void Start()
    {

        pos_diff = player.position;
    }

    void FixedUpdate()
    {
        if (pos_diff.z < 34f)
        {
            Instantiate(getPrefab()).transform.position = new Vector3(0, 0, max_pos.z);
            max_pos.z = max_pos.z + 18f;
            pos_diff = max_pos - player.position;

        }
        else if (player.position.z > 34f)
            pos_diff = max_pos - player.position;
    }

    GameObject getPrefab()
    {
        return base_prefabs[Random.Range(0, base_prefabs.Length)];
    }

    public void gameEnd()
    {
        // The flag stops repeated hits from scheduling more reloads.
        if (!gameEndMark)
        {
            gameEndMark = true;
            endScoreUi.SetActive(true);
            // Invoke finds Restart by its name, so renaming it stops the reload.
            Invoke("Restart", resetTime);

        }
    }

    void Restart()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }
}
