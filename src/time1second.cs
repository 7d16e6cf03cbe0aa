/*
 * Activates the explo1 object once timeleft has counted down past -0.5 seconds, and keeps setting
 * it active on every frame after that.
 */
using UnityEngine;

public class time1second : MonoBehaviour
{
	 public float timeleft;
	public GameObject explo1;
    void Start()
    {

    }

	 void Update()
	 {
		timeleft -= Time.deltaTime;
		if( timeleft < -0.5f)
		{ 
		 explo1.SetActive(true);
		}
	}
}
