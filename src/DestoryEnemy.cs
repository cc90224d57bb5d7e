/*
 * Controls a projectile that removes itself after destroyBallTime seconds and reacts to what it
 * touches. An "Enemy" is destroyed outright, while a "Boss" is only sent the JianXue message and
 * survives; both cases play the hit sound, spawn the EX effect at the target for two seconds and
 * set destroyenemys.
 */
using UnityEngine;
public class DestoryEnemy : MonoBehaviour
{
    public GameObject EX;
    public AudioSource destroyEnemy_01;
    public float destroyBallTime;//子弹时间判定
    public bool destroyenemys;
    public GameObject BTN_mapdoenButton;
    public GameObject alarmtexture;
    public AudioSource BossHit;
    void Awake()
    {
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Each frame requests this object's removal destroyBallTime seconds later.
        Destroy(gameObject, destroyBallTime);
    }



    void OnTriggerEnter(Collider other)
    {

        // Colliders with any other tag are ignored.
        if (other.gameObject.tag == "Enemy")
        {
            Destroy(other.gameObject);
            Debug.Log("消灭敌人");
            destroyEnemy_01.Play();
            GameObject bigBlasterExplosions = Instantiate(EX, other.gameObject.transform.position, other.gameObject.transform.rotation) as GameObject;
            Destroy(bigBlasterExplosions, 2.0f);
            destroyenemys = true;
        }
        else if (other.gameObject.tag == "Boss")
        {
            BossHit.Play();
            // SendMessage by default logs an error if no component on the boss has a JianXue
            // method.
            other.gameObject.SendMessage("JianXue");

            Debug.Log("BOSS-----");
            destroyEnemy_01.Play();
            GameObject bigBlasterExplosions = Instantiate(EX, other.gameObject.transform.position, other.gameObject.transform.rotation) as GameObject;
            Destroy(bigBlasterExplosions, 2.0f);
            // destroyenemys is set here and never cleared in this class.
            destroyenemys = true;

        }

    }
}
