using UnityEngine;

/// <summary>
/// On the player's camera: a tap casts a ray along the view, reach long, against layer 8 and calls
/// the action of the object it hits.
/// </summary>
public class TakeObject : MonoBehaviour
{
    public float reach = 3;

    // Update is called once per frame
    void Update()
    {
        RaycastHit hit;
        if (Input.GetMouseButtonDown(0) && Physics.Raycast(new Ray(transform.position, transform.forward), out hit, reach, 1 << 8))
        {
            GameObject obj = hit.collider.gameObject;
            if (obj.GetComponent<FlashLightPickUp>()) obj.GetComponent<FlashLightPickUp>().PickUp();
            if (obj.GetComponent<Battery>()) obj.GetComponent<Battery>().pickUp();
            if (obj.GetComponent<GoldPickUp>()) obj.GetComponent<GoldPickUp>().PickUp();
            if (obj.GetComponent<Key>()) obj.GetComponent<Key>().UnlockDoor();
            if (obj.GetComponent<PickUpKvest>()) obj.GetComponent<PickUpKvest>().PickUp();
            if (obj.GetComponent<OpenDoors>()) obj.GetComponent<OpenDoors>().ChangeDoorState();
            if (obj.GetComponent<Phone>()) obj.GetComponent<Phone>().Answer();
            if (obj.GetComponent<ToyRotate>()) obj.GetComponent<ToyRotate>().Toggle();
            if (obj.GetComponent<Button_ID>())
            {
                // Stores the digit and advances num before check(), as TipTop asks.
                TipTop lockCode = FindObjectOfType<TipTop>();
                lockCode.checkCode[lockCode.num] = obj.GetComponent<Button_ID>().Id;
                lockCode.num++;
                lockCode.check();
            }
        }
    }
}
