/*
 * Shows a kill counter while oncount is 1, and runs a timed display of the slay count that
 * showshow starts. That display shows the old slay count, blanks, then shows and latches the new
 * count before clearing. kill and slayed raise the counters, and reset and reset2 clear them.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class texter : MonoBehaviour
{
    public TextMeshProUGUI scoreText;
    public TextMeshProUGUI slayText;
    public Text slayText2;
    public int oncount;
    public int zombiecount;
	public int slaycount;
	public int slaycount2;
	public int slay2setcount;
 	public float ontime;
	public float ontime2;
    // Start is called before the first frame update
    void Start()
    {
        scoreText = GetComponent<TextMeshProUGUI>();
   
    }

    // Update is called once per frame
    void Update()

    {
		ontime -= Time.deltaTime;
        if (oncount == 1)
        {
            scoreText.text = "KILLZ: " + zombiecount;

        }
        if (oncount == 0)
        {
            scoreText.text = string.Empty;
        }

		

		ontime2 -= Time.deltaTime;

		// showslay sets ontime2 to 3.5. From 3.5 to 3 the previously latched slaycount2 shows,
		// from 3 to 2 the text is blank, and from 2 to 0 the current slaycount shows. Counts under
		// 10 get a leading zero, so 7 shows as "07" and 12 as "12".
		if(ontime2 > 3f){
			if(slaycount2 < 10){
			slayText2.text = "0" + slaycount2;}
			if(slaycount2 > 9){
			slayText2.text = string.Empty + slaycount2;}
		}
		if(ontime2 > 2f && ontime2 <= 3f){
			slayText2.text = string.Empty;
		}
		if(ontime2 >= 0f && ontime2 < 2f){
			slay2setcount +=1;
			// slaycount2 is copied only on the first frame of the last phase, so it holds this
			// round's count for the next showslay. slay2setcount resets once ontime2 drops below
			// 0.
			if(slay2setcount == 1){
			slaycount2 = slaycount;}
			if(slaycount < 10){
			slayText2.text = "0" + slaycount;}
			if(slaycount > 9){
			slayText2.text = string.Empty + slaycount;}
		}
		if(ontime2 < 0f){
			slayText2.text = string.Empty;
			slay2setcount = 0;
		}

    }
    public void kill()
    {
        zombiecount += 1;
    }

	public void slayed()
    {

		    slaycount += 1;

    }

	public void showslay(){
		ontime2 = 3.5f;
		
	}

    public void reset()
    {
        zombiecount = 0;
    }
    public void reset2()
    {
        slaycount = 0;
        slaycount2 = 0;
    }

     public void counton()
    {
        oncount = 1;
    }
    public void countoff()
    {
        oncount = 0;
    }
     
}
