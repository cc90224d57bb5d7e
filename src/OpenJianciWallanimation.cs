/*
 * Fires a one-time wall trap: when the player enters this trigger, two wall objects play their
 * move clips and a sound starts.
 */
using UnityEngine;
public class OpenJianciWallanimation : MonoBehaviour
{
    public GameObject player;
    public GameObject jianciWallanimation1;
    public GameObject jianciWallanimation2;
    public GameObject jianciwallaudio;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider other)
    {

        if (other.gameObject == player)
        {

            jianciWallanimation1.GetComponent<Animation>().Play("jianciWallMove1");
            jianciWallanimation2.GetComponent<Animation>().Play("jianciWallMove2");
            jianciwallaudio.GetComponent<AudioSource>().Play();
            // Deactivating this object also turns off its trigger, so the trap cannot fire again.
            gameObject.SetActive(false);
        }
    }
}
