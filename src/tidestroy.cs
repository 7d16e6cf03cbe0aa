using UnityEngine;

/// <summary>
/// Destroys this object t1 seconds after Start. t1 has to be set before Start runs.
/// </summary>
public class tidestroy : MonoBehaviour
{

	public float t1;
    // Start is called before the first frame update
    void Start()
    {
       Destroy(gameObject, t1); 
    }

    
}
