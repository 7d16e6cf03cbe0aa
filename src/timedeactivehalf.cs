using UnityEngine;

/// <summary>
/// Hides this object half a second after the timer passes zero. The timer is set back first, so the
/// object can be turned on again and used again.
/// </summary>
public class timedeactivehalf : MonoBehaviour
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
        if( timeleft < -0.5f)
        {
            timeleft = 0;
            gameObject.SetActive (false);
        }
        
    }
}
