using UnityEngine;

/// <summary>
/// Attach to the object whose trigger collider meets the zones; OnTriggerEnter only fires if one of
/// the two colliders involved has a Rigidbody.
/// </summary>
public class buttonsscript : MonoBehaviour
{
    // gameobjects for each button
    public GameObject leftbutton;
    public GameObject rightbutton;
    public GameObject lpunchbutton;
    public GameObject rpunchbutton;
    public GameObject dodgebutton;

    void Start()
    {
        // nothing in start
    }

    void Update()
    {
        // nothing in update
    }

    /// <summary>
    /// Entering a zone sets the buttons and leaving it does nothing, so they stay as the last zone
    /// left them.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        // turns buttons on if player is inside the trigger
        if (other.tag == "pon")
        {
            buttonson();
        }
        // turns buttons off if the player isnt inside the trigger
        if (other.tag == "poff")
        {
            buttonsoff();
        }
    }

    /// <summary>
    /// Every button field must be assigned in the Inspector, or SetActive throws.
    /// </summary>
    public void buttonson()
    {
        // sets the gameobjects to true (turns on)
        leftbutton.SetActive(true);
        rightbutton.SetActive(true);
        lpunchbutton.SetActive(true);
        rpunchbutton.SetActive(true);
        dodgebutton.SetActive(true);
    }

    public void buttonsoff()
    {
        // sets the gameobjects to false (turns off)
        leftbutton.SetActive(false);
        rightbutton.SetActive(false);
        lpunchbutton.SetActive(false);
        rpunchbutton.SetActive(false);
        dodgebutton.SetActive(false);
    }
}
