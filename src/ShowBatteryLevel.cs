/*
 * Mirrors the hero's FlashLight charge in a fill bar and a battery count text every frame. The
 * fill is currTime divided by maxTimeBattery. When currTime drops below 15, the bar and its tile
 * blink, switching between shown and hidden every half second, driven by check and one shared
 * timer.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShowBatteryLevel : MonoBehaviour
{
    Image batteryLevel;
    public Image batteryTile;
    public Text showBatteries;
    float level;
    FlashLight flashLight;

    public GameObject hero;
    private float timer;
    private bool check;

    // Start is called before the first frame update
    void Start()
    {
        batteryLevel = GetComponent<Image>();
        flashLight = hero.GetComponent<FlashLight>();
    }

    // Update is called once per frame
    void Update()
    {
        showBatteries.text = "Batteries: " + flashLight.batteries;
        level = flashLight.currTime;
        // For example, with currTime at 30 and maxTimeBattery at 60, the bar is half filled.
        batteryLevel.fillAmount = level / flashLight.maxTimeBattery;
        // At 15 or above, both images are forced visible, so blinking stops as soon as the charge
        // is back at that level.
        if (level < 15)
        {
            if (check)
            {
                batteryLevel.enabled = true;
                batteryTile.enabled = true;
                if (timer < 0.5)
                {
                    timer += Time.deltaTime;
                }
                else
                {
                    check = false;
                    timer = 0;
                }
            }
            else
            {
                batteryLevel.enabled = false;
                batteryTile.enabled = false;
                if (timer < 0.5)
                {
                    timer += Time.deltaTime;
                }
                else
                {
                    check = true;
                    timer = 0;
                }
            }
        }
        else
        {
            batteryLevel.enabled = true;
            batteryTile.enabled = true;
        }
    }
}
