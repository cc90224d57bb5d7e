/*
 * Restores player power while the player stands inside this trigger. Entering sets IsInRoom and
 * restarts the clock; leaving clears the flag. About once a second Update passes hurtNum times the
 * elapsed seconds to PlayerHealth.RecoverpowersHouse.
 */
using UnityEngine;
public class RecoverPower : MonoBehaviour
{
    //恢复量
    public float hurtNum = 1;

    Animator anim;
    HashIDs hash;
    GameObject player;
    PlayerInventory playerInventory;

    int count = 0;

    void Awake()
    {
        anim = GetComponent<Animator>();
        // Objects tagged "GameController" and "Player" must exist when this wakes, or these
        // lookups fail.
        hash = GameObject.FindGameObjectWithTag("GameController").GetComponent<HashIDs>();
        player = GameObject.FindGameObjectWithTag("Player");
        playerInventory = player.GetComponent<PlayerInventory>();

    }
    bool IsInRoom = false;

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject == player)
        {
            Debug.Log("99999");
            IsInRoom = true;
            // Restarting the clock on entry delays the first recovery by a full second instead of
            // using an old time.
            lastTime = Time.time;
        }
    }
    private PlayerHealth _PowerHealth;


    //离开区域后停止恢复
    void OnTriggerExit(Collider other)
    {
        if (other.gameObject == player)
        {
            IsInRoom = false;
        }

    }

    //每一秒的恢复判定
    float lastTime;
    void Update()
    {

        if (IsInRoom)
        {
            if (_PowerHealth == null)
            {
                // PlayerHealth is fetched on the first frame spent inside and then reused.
                _PowerHealth = player.GetComponent<PlayerHealth>();
            }

            // Frames seldom land exactly on the second, so the amount uses the true gap: hurtNum 1
            // and 1.02 seconds give 1.02.
            if (Time.time - lastTime >= 1.0f)
            {
                _PowerHealth.RecoverpowersHouse(hurtNum * (Time.time - lastTime));
                lastTime = Time.time;
            }

        }
    }
}
