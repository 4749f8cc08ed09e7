/*
 * On the first frame, turns the player around by setting Walk's yaw to 180 and disables both
 * joysticks. It then fades the Tile image out over about one second and hides it.
 */
using UnityEngine;
using UnityEngine.UI;

public class StartGame : MonoBehaviour
{
    public Walk walk;
    public Image Tile;
    public Joystick JoyCamera;
    public Joystick Joy;
    public bool move;
    float Opacity = 1;

    // Start is called before the first frame update
    void Start()
    {
        walk = GetComponent<Walk>();
    }

    // Update is called once per frame
    void Update()
    {
        // Only the first frame does this setup. Afterwards move stays true, so later frames run
        // the fade.
        if (!move)
        {
            walk.X = 180;
            JoyCamera.enabled = false;
            Joy.enabled = false;
            move = true;
        }
        else if(Opacity > 0)
        {
            Opacity -= Time.deltaTime;
            Tile.color = new Color(Tile.color.r, Tile.color.g, Tile.color.b, Opacity);
        }
        else
        {
            Tile.enabled = false;
        }

    }
}
