/*
 * Unlocks its door, raises the door's lockNum and removes the key object.
 */
using UnityEngine;

public class Key : MonoBehaviour
{
    public OpenDoors door;
    public void UnlockDoor()
    {
        door.isLocked = false;
        door.lockNum++;
        Destroy(gameObject);
    }
}
