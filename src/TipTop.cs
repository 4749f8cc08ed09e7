/*
 * Checks a seven-digit code, entered one digit at a time into checkCode, against code and opens a
 * door once it matches. check expects num to count the digits already stored. A wrong digit clears
 * the first six slots and restarts entry with that digit in the first slot. Update watches slot 6.
 * When it matches, Update plays a sound and shows a message once, waits maxTime, then unlocks and
 * opens the door.
 */
using UnityEngine;
using UnityEngine.UI;

public class TipTop : MonoBehaviour
{
    public int[] code, checkCode;
    public int num, save;
    public OpenDoors door;
    public float maxTime;
    private AudioSource aud;
    public AudioClip select;
    private bool checkLock, play;

    // Start is called before the first frame update
    void Start()
    {
        maxTime = select.length + 0.5f;
        aud = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        if (!checkLock)
        {
            if (checkCode[6] == code[6])
            {
                if(!play)
                {
                    aud.PlayOneShot(select);
                    FindObjectOfType<TextInfo>().currText = "The door unlocked";
                    FindObjectOfType<TextInfo>().Show();
                    play = true;
                }
                if (maxTime > 0)
                {
                    maxTime -= Time.deltaTime;
                }
                else
                {
                    num = 0;
                    door.isLocked = false;
                    door.ChangeDoorState();
                    checkLock = true;
                }
            }
        }
        else if(checkCode[6] == code[6])
        {
            num = 0;
        }
    }

    public void check()
    {
        // num must be at least 1 here. At 0 the index would be -1.
        if(code[num-1] != checkCode[num-1])
        {
            save = checkCode[num - 1];

            // Only slots 0 to 5 are cleared; slot 6 keeps its value.
            for(int i = 0; i < 6; i++)
            {
                checkCode[i] = 0;
            }

            num = 0;
            checkCode[num] = save;
            num++;


        }

        // After a restart from the branch above, num is 1, so this check only runs when the newest
        // digit matched.
        if (num >= 2 && code[num - 2] != checkCode[num - 2])
        {
            for (int i = 0; i < 6; i++)
            {
                checkCode[i] = 0;
            }

            num = 0;
            checkCode[num] = save;
            num++;
        }
    }
}
