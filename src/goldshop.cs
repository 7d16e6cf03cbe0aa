/*
 * Runs a timer down each frame and shows the three gold buttons once after it passes -1;
 * goldshopoff hides them and restarts that cycle.
 */
using UnityEngine;

public class goldshop : MonoBehaviour
{
    public float timeleft;
    public int count;
    public GameObject goldbutton300;
    public GameObject goldbutton1000;
    public GameObject goldbutton3000;

    // Start is called before the first frame update
    void Start()
    {        
    }

    // Update is called once per frame
    void Update()
    {
        timeleft -= Time.deltaTime;

        if (timeleft < -1.0f && timeleft > -2.0f)
        {
            count += 1;

            // count rises every frame inside the window, so the buttons are shown only on its
            // first frame.
            if (count == 1)
            {
                goldbutton300.SetActive(true);
                goldbutton1000.SetActive(true);
                goldbutton3000.SetActive(true);
            }
        }
    }

    public void goldshopoff()
    {
        // Zeroing both re-arms the show.
        timeleft = 0;
        count = 0;

        goldbutton300.SetActive(false);
        goldbutton1000.SetActive(false);
        goldbutton3000.SetActive(false);
    }
}
