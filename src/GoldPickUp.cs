using UnityEngine;

public class GoldPickUp : MonoBehaviour
{
    public ShowGoldNum num;
    public GameObject text;

    // Start is called before the first frame update
    void Start()
    {
        // Needs an object named "TextGold" carrying ShowGoldNum in the scene.
        text = GameObject.Find("TextGold");
        num = text.GetComponent<ShowGoldNum>();
    }

    /// <summary>
    /// Adds one gold and destroys the pickup so it cannot be counted twice.
    /// </summary>
    public void PickUp() 
    {
        num.Add();
        Destroy(gameObject);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
