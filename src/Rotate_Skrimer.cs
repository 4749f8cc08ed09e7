/*
 * While active is set, turns this object toward target for maxTime seconds with Walk disabled,
 * then turns Walk back on.
 */
using UnityEngine;

public class Rotate_Skrimer : MonoBehaviour
{
    public bool active;
    public GameObject target;
    private Walk walk;
    public float maxTime;

    // Start is called before the first frame update
    void Start()
    {
        walk = GetComponent<Walk>();
        
    }

    // Update is called once per frame
    void Update()
    {
        if (active)
        {
            Vector3 rot = target.transform.position - transform.position;
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(rot), 10 * Time.deltaTime);
            // Drops pitch and roll so only the yaw from the slerp remains.
            transform.eulerAngles = new Vector3(0,transform.eulerAngles.y, 0);
            // Walk rebuilds the rotation from X and Y every frame, so copying the new yaw here
            // stops the view from snapping back when Walk is enabled again.
            walk.X = transform.eulerAngles.y;
            walk.Y = transform.eulerAngles.x;
            walk.enabled = false;

            if (maxTime > 0)
            {
                maxTime -= Time.deltaTime;
            }
            else
            {
                // The timer is reset to 0.5 seconds for the next activation, not to the inspector
                // value.
                maxTime = 0.5f;
                active = false;
            }
        }
        else
        {
            walk.enabled = true;
        }

    }
}
