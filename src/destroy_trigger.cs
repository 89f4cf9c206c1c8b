/*
 * Keeps this trigger at a fixed offset from the player and destroys any object tagged base_prefabs
 * that enters it.
 */
using UnityEngine;

public class destroy_trigger : MonoBehaviour
{

    public Transform player;
    public Vector3 offset;

    public void Update()
    {
        transform.position = player.position + offset; 
    }

    public void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag.Equals("base_prefabs"))
            Destroy(other.gameObject);
            
    }
}
