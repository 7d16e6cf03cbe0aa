/*
 * Brings in the selection screen objects once timeleft passes -0.5, enabling one group per frame
 * and warming up all shaders after each. Once timeleft passes -2, it destroys its own object.
 */
using UnityEngine;

public class selectobjectsloader : MonoBehaviour
{
	public float timeleft;

	public GameObject gamebox;
	public GameObject egyptpic;
	public GameObject banner;
	public GameObject king;
	public GameObject witchbox;
	public GameObject purplebackround;
	public GameObject pumpkin;
	public GameObject treasure;
	public GameObject gift;
	public GameObject witchshoptitle;
	public GameObject ray;
	public GameObject witch;
	public GameObject presshere;

	public int count;

	void Start () 
	{

	}
	

	void Update () 
	{
		timeleft -= Time.deltaTime;

		// Steps are counted in frames, not seconds: the twelve groups need twelve frames inside
		// the 1.5 s before -2, and frames after the twelfth change nothing.
		if (timeleft < -0.5f) {
			count++;

			if (count == 1) {

				gamebox.SetActive (true);
				Shader.WarmupAllShaders ();
			}
			if (count == 2) {

				witchbox.SetActive (true);
				Shader.WarmupAllShaders ();
			}
			if (count == 3) {

				egyptpic.SetActive (true);
				purplebackround.SetActive (true);
				Shader.WarmupAllShaders ();
			}
			if (count == 4) {

				pumpkin.SetActive (true);
				Shader.WarmupAllShaders ();
			}
			if (count == 5) {

				gift.SetActive (true);
				Shader.WarmupAllShaders ();
			}
			if (count == 6) {

				treasure.SetActive (true);
				Shader.WarmupAllShaders ();
			}


			if (count == 7) {

				banner.SetActive (true);
				Shader.WarmupAllShaders ();
			}
			if (count == 8) {

				witchshoptitle.SetActive (true);
				Shader.WarmupAllShaders ();
			}
			if (count == 9) {

				ray.SetActive (true);
				Shader.WarmupAllShaders ();
			}

			if (count == 10) {

				king.SetActive (true);
				Shader.WarmupAllShaders ();
			}

			if (count == 11) {

				witch.SetActive (true);
				Shader.WarmupAllShaders ();
			}

			if (count == 12) {

				presshere.SetActive (true);
				Shader.WarmupAllShaders ();
			}
		}

		// Destroying the loader's own object stops the sequence; the enabled objects stay active.
		if (timeleft < -2f) {
			Destroy (this.gameObject);
		}
	}
}
