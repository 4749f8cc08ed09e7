using UnityEngine;

/// <summary>
/// While active, turns toward target and keeps Walk disabled so joystick look cannot fight the
/// turn.
/// </summary>
public class Rotate_Skrimer : MonoBehaviour
{
    public bool active;
    public GameObject target;
    private Walk obj;
    public float maxTime;

    // Start is called before the first frame update
    void Start()
    {
        obj = GetComponent<Walk>();
        
    }

    // Update is called once per frame
    void Update()
    {
        if (active)
        {
            Vector3 rot = target.transform.position - transform.position;
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(rot), 10 * Time.deltaTime);
            // Pitch and roll are zeroed, so only yaw follows the target.
            transform.eulerAngles = new Vector3(0,transform.eulerAngles.y, 0);
            // Copied into Walk so it resumes from this heading instead of snapping back when
            // re-enabled.
            obj.X = transform.eulerAngles.y;
            obj.Y = transform.eulerAngles.x;
            obj.enabled = false;

            if (maxTime > 0)
            {
                maxTime -= Time.deltaTime;
            }
            else
            {
                // The next activation lasts 0.5 s, not the inspector value.
                maxTime = 0.5f;
                active = false;
            }
        }
        else
        {
            obj.enabled = true;
        }

    }
}
