using UnityEngine;

public class gamestart : MonoBehaviour
{
    public float timeleft;
    public GameObject boxergame;

    // Start is called before the first frame update
    void Start()
    {        
    }

    // Update is called once per frame
    void Update()
    {
        timeleft -= Time.deltaTime;

        // Fires every frame between 0.2 and 1.0 seconds after timeleft crosses zero.
        if (timeleft < -0.2f && timeleft > -1.0f)
        {
            boxergame.SetActive(true);
        }
    }
}
