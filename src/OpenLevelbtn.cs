/*
 * Shows a level button as locked or unlocked by swapping its image sprite when state is set.
 */
using UnityEngine;
using UnityEngine.UI;
public class OpenLevelbtn : MonoBehaviour
{
    public Sprite o1;
    public Sprite o2;
    private Button mybtn;
    /// <summary>
    /// mybtn is set here, so state must not be assigned before Awake has run.
    /// </summary>
    void Awake()
    {
        mybtn = GetComponent<Button>();
    }

    private int _state;
    public int state
    {
        get { return _state; }
        set
        {
            _state = value;

            // Only 0 shows o1; every other value, including negatives, shows o2.
            if (_state == 0)
            {
                mybtn.image.sprite = o1;
            }
            else
            {
                mybtn.image.sprite = o2;
            }

        }
    }
}
