/*
 * Lowers and raises a map with animation and sound, and while the map is lowered it periodically
 * damages the player through PlayerHealth.InHurtRoom. UpdateCamerState1 sets the down state and
 * the start time that Update measures from.
 */
using UnityEngine;


public class UpdateMapState : MonoBehaviour {
    public GameObject map;
    public GameObject mapdownbtn;
    public GameObject mapupbtn;
    public AudioSource mapaudio;
    public bool mapdownstate = false;

    //玩家身上获得药水瓶数目脚本
    PlayerInventory playerInventory;
    //玩家
    GameObject player;

    private float lastTime;

    public float hurtNum = 1;
    private PlayerHealth _PowerHealth;

    void Awake()
    {
        player = GameObject.FindGameObjectWithTag("Player");
        playerInventory = player.GetComponent<PlayerInventory>();
    }

    public void UpdateCamerState1()
    {
        map.GetComponent<Animation>().Play("mapdown");
        mapaudio.Play();
        mapupbtn.SetActive(true);
        mapdownstate = true;
        lastTime = Time.time;

    }

    public void UpdateCamerState2()
    {
        map.GetComponent<Animation>().Play("mapup");
        mapaudio.Play();
        mapupbtn.SetActive(false);
        mapdownstate = false;
    }

	void Start () {
		
	}
	
	void Update () {
		if(mapdownstate)
        {
            if(_PowerHealth == null)
            {
                _PowerHealth = player.GetComponent<PlayerHealth>();
            }
           // Damage is applied at most once per frame after at least a second has passed, scaled
           // by the elapsed time; for example, hurtNum 1 and a 1.02 s gap deal 1.02.
           if(Time.time - lastTime >= 1)
            {
                _PowerHealth.InHurtRoom(hurtNum*(Time.time - lastTime));
                lastTime = Time.time;
            }
        }
	}
}
