/*
 * Counts collected objects and shows the tally for three seconds after each pickup. The ninth
 * pickup also sends a message through TextInfo.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShowGoldNum : MonoBehaviour
{
    Text text;
    public int num, maxNum;
    public float maxTime;
    private TextInfo inf;

    // Start is called before the first frame update
    void Start()
    {
        text = GetComponent<Text>();

        text.enabled = false;

        inf = FindObjectOfType<TextInfo>();
    }

    public void Add()
    {
        num++;
        text.text = "Objects " + num.ToString() + " / " + maxNum.ToString();
        text.enabled = true;
        // maxTime doubles as the countdown, so every pickup restarts the three seconds.
        maxTime = 3;
        // The message depends on the fixed count of 9, not on maxNum.
        if (num == 9)
        {
            inf.currText = "Good, Let's go out of here!";
            inf.Show();
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (maxTime > 0)
        {
            maxTime -= Time.deltaTime;
        }
        else
        {
            text.enabled = false;
        }
    }
}
