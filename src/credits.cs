using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// After the credits are shown for 6 s the intro starts again and the credits screen hides.
/// </summary>
public class credits : MonoBehaviour
{

public introscript isc;

public float timeleft;
public GameObject creditscreen;

// Use this for initialization
void Start ()
{
}

// Update is called once per frame
void Update ()
{
GameObject go = GameObject.FindWithTag ("begins");
 if (go != null)
 {
isc = go.GetComponent <introscript>(); 
 }


timeleft -= Time.deltaTime;

// Resetting timeleft to 0 stops this from firing again on later frames.
if (timeleft < -6)
{
 timeleft = 0;
 isc.introon();
 creditscreen.SetActive(false);  
}

}


}
