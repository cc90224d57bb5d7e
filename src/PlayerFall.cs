/*
 * Handles the player falling into a trigger: the moving player is swapped for a falling copy, the
 * UI is hidden, and a countdown reloads the scene at index levelscene.
 */
using UnityEngine;
public class PlayerFall : MonoBehaviour
{
    /// <summary>
    /// 移动场景中的玩家
    /// </summary>
    public GameObject player;
    /// <summary>
    /// 坠落后的玩家（动画）
    /// </summary>
    public GameObject playertemp;

    public int levelscene;
    public GameObject UICanvas;
    private bool isStart;
    public float timer = 6.0f;
    void Update()
    {
        //等待三秒
        if (isStart)
        {
            timer -= Time.deltaTime;
            // timer starts at 6 and loads when it reaches 3, so about three seconds pass; changing
            // timer in the inspector changes that delay.
            if (timer <= 3.0f)
            {
                Application.LoadLevel(levelscene);
            }
        }
    }

    void OnTriggerEnter(Collider other)
    {

        if (other.gameObject == player)
        {
            Debug.Log("111111111111111111");
            isStart = true;
            // The falling copy appears at the player's position and rotation before the player is
            // hidden.
            Instantiate(playertemp, other.gameObject.transform.position, other.gameObject.transform.rotation);

            player.SetActive(false);
            UICanvas.SetActive(false);
        }
    }
}
