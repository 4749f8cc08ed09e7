/*
 * Flips the linked doors open and shut a set number of times at short random intervals, then slows
 * them back down. Another script loads num; each time the delay runs out, every door that is set
 * gets speed 9 and a state change, num drops by one and a new delay starts. When num is zero, the
 * doors are held at speed 2.
 */
using UnityEngine;

public class Random_open : MonoBehaviour
{
    public ShafaRight obj;
    public DveriLeft obj2;
    private float time;
    public int num;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (num > 0)
        {
            if (time > 0)
            {
                time -= Time.deltaTime;
            }
            else
            {
                if (obj != null)
                {
                    // The hit clip plays only when the y component of the door's local rotation
                    // quaternion is zero or below.
                    if (obj.transform.localRotation.y <= 0)
                    {
                        obj.aud.PlayOneShot(obj.udar);
                    }
                    obj.speed = 9;
                    obj.ChangeDoorState();
                }
                if (obj2 != null)
                {
                    if (obj2.transform.localRotation.y <= 0)
                    {
                        obj2.aud.PlayOneShot(obj2.udar);
                    }

                    obj2.speed = 9;
                    obj2.ChangeDoorState();
                }
                num--;
                // The float form of Random.Range includes both ends, so the next flip waits 0.3 to
                // 0.6 seconds.
                time = Random.Range(0.3f, 0.6f);
            }
        }
        else
        {
            if(obj != null)
            {
                obj.speed = 2;
            }
            if(obj2 != null)
            {
                obj2.speed = 2;
            }
        }
    }
}
