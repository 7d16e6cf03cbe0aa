using UnityEngine;

/// <summary>
/// Sets triggers on this object's Animator. Animator hashes are worked out once instead of on each
/// call.
/// </summary>
public class stamina : MonoBehaviour
{
    public int count;
    Animator anim;
     
    int postHash = Animator.StringToHash("post");
    int startHash = Animator.StringToHash("start");
    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();  
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// count is stored here, but this class never reads it.
    /// </summary>
    public void rest(){
        count = 10;
    }
    public void restart()
     {
         anim.SetTrigger(startHash);
     } 

    
     
}
