using UnityEngine;

/// <summary>
/// Hides this object 0.2 seconds after the timer passes zero. The timer is set back first, so the
/// object can be used again.
/// </summary>
public class timedeactiveshort : MonoBehaviour
{
    public float timeleft;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        timeleft -= Time.deltaTime;
        if( timeleft < -0.2f)
        {
            timeleft = 0;
            gameObject.SetActive (false);
        }
        
    }
}
