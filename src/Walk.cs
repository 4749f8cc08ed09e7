/*
 * Moves and turns the player from keyboard axes or the on-screen movement joystick, while the
 * camera joystick sets the look angles. For the first timer seconds the camera's start animation
 * plays and the walking animation is left alone. When timer runs out, the start flag is cleared
 * and starttext.OpenImage is called once. X and Y hold yaw and pitch and are rebuilt into the
 * rotation every frame, so other scripts can steer the view by writing them.
 */
using UnityEngine;

public class Walk : MonoBehaviour
{
    private CharacterController controller;
    public Camera camera;
    public Quaternion rot;
    public Animator animator;
    public Vector3 dir;
    public float X, Y, speed = 2, sensivity = 70, gravity = 10, timer = 8;
    public Joystick obj, JoyCamera;
    private bool StartAnimation;
    public ImageStart starttext;

    // Start is called before the first frame update
    void Start()
    {
        animator = camera.GetComponent<Animator>();
        Cursor.lockState = CursorLockMode.Locked;
        controller = GetComponent<CharacterController>();
        animator.SetBool("Middle-Start", true);
    }

    // Update is called once per frame
    void Update()
    {
        if (!StartAnimation)
        {
            if (timer > 0)
            {
                timer -= Time.deltaTime;
            }
            else
            {
                animator.SetBool("Middle-Start", false);
                starttext.OpenImage();
                StartAnimation = true;
            }
        }


        dir = Vector3.zero;
        dir.x = Input.GetAxis("Horizontal");
        dir.z = Input.GetAxis("Vertical");
        // Any nonzero joystick input fully replaces the keyboard input.
        if (obj.InputDirection != Vector3.zero)
        {
            dir = obj.InputDirection;
        }
        if (dir.magnitude != 0)
        {
            // Turns local input into world space, scaled by speed and frame time. Gravity is
            // subtracted only while moving, as a fixed step per frame that is not scaled by time.
            dir = transform.TransformDirection(dir.x * speed * Time.deltaTime, 0, dir.z * speed * Time.deltaTime);
            dir.y -= gravity;
            controller.Move(dir);

            // While the start timer is still running, walking does not change the animator.
            if(timer <= 0)
            {
                animator.SetBool("Middle-Walking", true);
            }
        }
        else if(timer <= 0)
        {
            animator.SetBool("Middle-Walking", false);
        }
        X += JoyCamera.InputDirection.x * sensivity * Time.deltaTime;
        Y -= JoyCamera.InputDirection.z * sensivity * Time.deltaTime;
        // Pitch is held between -70 and 90 degrees; yaw has no limit.
        Y = Mathf.Clamp(Y, -70, 90);
        rot = Quaternion.Euler(Y, X, 0);
        transform.rotation = rot;


        

    }
}
