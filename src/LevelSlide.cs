/*
 * Registers for begin drag and end drag UI events, but every handler and Unity callback is empty,
 * so dragging does nothing.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
public class LevelSlide : MonoBehaviour, IBeginDragHandler, IEndDragHandler
{

    void Start()
    {
    }


    void Update()
    {
    }
    #region --拖拽功能实现


    public void OnBeginDrag(PointerEventData eventData)
    {
    }
    public void OnEndDrag(PointerEventData eventData)
    {
    }
    #endregion
}
