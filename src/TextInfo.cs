using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows currText for maxTime seconds after Show is called; set currText first.
/// </summary>
public class TextInfo : MonoBehaviour
{
    Text info;
    private float currTime;
    public float maxTime;
    public string currText;
    private bool check;


    // Start is called before the first frame update
    void Start()
    {
        info = GetComponent<Text>();
        info.enabled = false;
        
    }

    // Update is called once per frame
    void Update()
    {
        if (check)
        {
            // Read every frame, so changing currText mid-display shows at once.
            info.text = currText;
            info.enabled = true;
            if (currTime < maxTime)
            {
                currTime += Time.deltaTime;
            }
            else
            {
                info.enabled = false;
                check = false;
            }
        }
    }

    /// <summary>
    /// Starts the display; calling it again restarts the timer.
    /// </summary>
    public void Show()
    {
        check = true;
        currTime = 0;
    }
}
