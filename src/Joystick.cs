/*
 * Turns pointer presses and drags on a UI image into InputDirection. OnPointerDown forwards to
 * OnDrag, and OnPointerUp zeroes the vector and recentres the knob.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Joystick : MonoBehaviour, IDragHandler, IPointerDownHandler, IPointerUpHandler
{
    public Image tileJoy;
    public Image Joy; 
    public Vector3 InputDirection { set; get; }

    // Start is called before the first frame update
    void Start()
    {
        tileJoy = GetComponent<Image>();
        Joy = transform.GetChild(0).GetComponent<Image>(); 
        InputDirection = Vector3.zero;
        tileJoy.enabled = false;
        Joy.enabled = false;
    }

    public virtual void OnDrag(PointerEventData ped)
    {
        Vector2 pos = Vector2.zero; 
        if(RectTransformUtility.ScreenPointToLocalPointInRectangle(tileJoy.rectTransform, 
        ped.position, ped.pressEventCamera, out pos))
        {
            // Dividing by sizeDelta turns the local point into a fraction of the image size.
            pos.x /= tileJoy.rectTransform.sizeDelta.x;
            pos.y /= tileJoy.rectTransform.sizeDelta.y;

            // The offset depends on the pivot, for example: with pivot x 0 the fraction runs 0..1
            // and x*2-1 gives -1..1; with pivot x 1 it runs -1..0 and x*2+1 gives the same range.
            float x = (tileJoy.rectTransform.pivot.x == 1) ? pos.x * 2 + 1 : pos.x * 2 - 1;
            float y = (tileJoy.rectTransform.pivot.y == 1) ? pos.y * 2 + 1 : pos.y * 2 - 1;

            InputDirection = new Vector3(x,0, y);
            // Lengths over 1, such as diagonal corners, are normalized so the magnitude stays at
            // most 1.
            InputDirection = (InputDirection.magnitude > 1) ? InputDirection.normalized : InputDirection;

            // The knob moves up to a third of the image size from its anchor, and the vector's z
            // becomes the knob's y.
            Joy.rectTransform.anchoredPosition = new Vector3(InputDirection.x * 
            (tileJoy.rectTransform.sizeDelta.x / 3), InputDirection.z * 
            (tileJoy.rectTransform.sizeDelta.y / 3));
        }
    }

    public virtual void OnPointerDown(PointerEventData ped)
    {
        OnDrag(ped);
    }

    public virtual void OnPointerUp(PointerEventData ped)
    {
        InputDirection = Vector3.zero;
        Joy.rectTransform.anchoredPosition = InputDirection;
    }
}
