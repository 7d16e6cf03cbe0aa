using UnityEngine;

/// <summary>
/// Sets the coffin animation trigger once, during the first second after the timer passes zero.
/// </summary>
public class stopstartanim : MonoBehaviour
{
	public float timeleft;
   public int count;
   Animator anim;
     
     int coffinHash = Animator.StringToHash("coffin");
    // Start is called before the first frame update
    void Start()
    {
       anim = GetComponent<Animator>(); 
    }

    // Update is called once per frame
    void Update()
    {

		timeleft -= Time.deltaTime;
		// The count is never set back to zero, so the trigger fires only once for each instance.
		if(timeleft < 0 && timeleft > -1){
			count++;
			if(count == 1){
				anim.SetTrigger(coffinHash);
			}
		}


		if(Input.GetKey(KeyCode.B)) {
            
        }
    }
}
