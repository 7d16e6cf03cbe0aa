/*
 * Keeps a sideways position in count, from -4 to 4, and plays one Animator trigger for each
 * one-step move. A shared cooldown limits moves to at most one per 0.2 seconds. lmove and rmove
 * change count first, then call checkcountminus or checkcountplus, which pick the trigger from the
 * new value. dodge reads the same count to choose a left or right dodge on the playerboxer found
 * each frame by the "boxer" tag.
 */
using UnityEngine;
using UnityEngine.UI;


public class boxerleftright : MonoBehaviour
{

public int count;

public playerboxer pbr;
/// <summary>
/// Cooldown in seconds, lowered by frame time in Update. A move is accepted only once it reaches
/// zero or below.
/// </summary>
public float movetime;

private Animator anim;

private int left1Hash = Animator.StringToHash("left1");
private int left2Hash = Animator.StringToHash("left2");
private int left3Hash = Animator.StringToHash("left3");
private int left4Hash = Animator.StringToHash("left4");

private int left1reverseHash = Animator.StringToHash("left1reverse");
private int left2reverseHash = Animator.StringToHash("left2reverse");
private int left3reverseHash = Animator.StringToHash("left3reverse");
private int left4reverseHash = Animator.StringToHash("left4reverse");

private int right1Hash = Animator.StringToHash("right1");
private int right2Hash = Animator.StringToHash("right2");
private int right3Hash = Animator.StringToHash("right3");
private int right4Hash = Animator.StringToHash("right4");

private int right1reverseHash = Animator.StringToHash("right1reverse");
private int right2reverseHash = Animator.StringToHash("right2reverse");
private int right3reverseHash = Animator.StringToHash("right3reverse");
private int right4reverseHash = Animator.StringToHash("right4reverse");


private int blockedHash = Animator.StringToHash("blocked");
private int idleHash = Animator.StringToHash("idle");

private int deathHash = Animator.StringToHash("death");



// Use this for initialization
void Start ()
{
anim = GetComponent<Animator>();

}

// Update is called once per frame
void Update ()
{

GameObject go = GameObject.FindWithTag ("boxer");
 if (go != null)
 {
pbr = go.GetComponent <playerboxer>();
   
 }


movetime -= Time.deltaTime;

} 

/// <summary>
/// Runs after count has been raised, so -3 to 0 play the reverse of the left step just left and 1
/// to 4 play the right steps. For example, going from -1 to 0 plays left1reverse.
/// </summary>
public void checkcountplus()
{
if (count == -3)
{
anim.SetTrigger(left4reverseHash);
} 
if (count == -2)
{
anim.SetTrigger(left3reverseHash);
}
if (count == -1)
{
anim.SetTrigger(left2reverseHash);
}
if (count == 0)
{
anim.SetTrigger(left1reverseHash);
}
if (count == 1)
{
anim.SetTrigger(right1Hash);
}
if (count == 2)
{
anim.SetTrigger(right2Hash);
}
if (count == 3)
{
anim.SetTrigger(right3Hash);
}
if (count == 4)
{
anim.SetTrigger(right4Hash);
}
}

public void checkcountminus()
{
if (count == 3)
{
anim.SetTrigger(right4reverseHash);
}
if (count == 2)
{
anim.SetTrigger(right3reverseHash);
}
if (count == 1)
{
anim.SetTrigger(right2reverseHash);
}
if (count == 0)
{
anim.SetTrigger(right1reverseHash);
}
if (count == -1)
{
anim.SetTrigger(left1Hash);
}
if (count == -2)
{
anim.SetTrigger(left2Hash);
}
if (count == -3)
{
anim.SetTrigger(left3Hash);
}
if (count == -4)
{
anim.SetTrigger(left4Hash);
}
}

/// <summary>
/// Returns count straight to 0 without playing any reverse steps.
/// </summary>
public void blocking()
{
anim.SetTrigger(blockedHash);
count = 0;
}



public void lmove()
{
if (movetime <= 0)
{
movetime = 0.2f;
// At -4 no step is taken, but the cooldown above has already been restarted.
if (count > -4)
{
count--;
checkcountminus();      
}

}
   
}



public void rmove()
{

if (movetime <= 0)
{
movetime = 0.2f;
if (count < 4)
{
count++;
checkcountplus();      
}
} 
}

/// <summary>
/// Blocks lmove and rmove for 0.5 seconds instead of the usual 0.2.
/// </summary>
public void nomove()
{
movetime = 0.5f;
}


public void dodge()
{
// Position 0 counts as the right side.
if (count >= 0)
{
pbr.rdodge(); 
}
if (count < 0)
{
    pbr.ldodge();
}
}

public void reset()
{
 count = 0;    
anim.SetTrigger(idleHash);
}

public void end()
{
anim.SetTrigger(deathHash);
}

public void selfdestruct()
{
pbr.selfdestruct();   
Destroy(gameObject);
}



}
