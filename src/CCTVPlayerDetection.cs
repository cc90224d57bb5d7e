/*
 * Watches a trigger volume for the player and checks line of sight with a raycast. The player and
 * the shared LastPlayerSighting are found by tag in Awake, so objects tagged "Player" and
 * "GameController" must exist. While the player stays inside and nothing blocks the ray, the
 * player's current position is written to lastPlayerSighting.position every physics step.
 */
using UnityEngine;

public class CCTVPlayerDetection : MonoBehaviour
{
    GameObject player;
    LastPlayerSighting lastPlayerSighting;
    void Awake()
    {
        player = GameObject.FindGameObjectWithTag("Player");
        lastPlayerSighting = GameObject.FindGameObjectWithTag("GameController").GetComponent<LastPlayerSighting>();
    }


    void OnTriggerStay(Collider other)
    {

        if (other.gameObject == player)
        {
            Vector3 direction = player.transform.position - transform.position;
            RaycastHit hit;
            if (Physics.Raycast(transform.position, direction, out hit))
            {
                // The ray stops at the first collider, so a wall between camera and player means
                // no sighting is recorded.
                if (hit.collider.gameObject == player)
                {
                    lastPlayerSighting.position = player.transform.position;
                }
            }
        }
    }
}
