/*
 * Runs a step-by-step repair scene in which each finished tool step unlocks the next item button.
 * Start resets shared GameManager counters and flags and sets up looping tweens. Update watches
 * for a return to the Selection scene and for the moment all three splash flags are set. The
 * coroutines pass control along by enabling the next tk2dButton: item2 after tool_1_work, item3
 * after select_tool(5), item4 after tool_3_work, and item5 after tool_4_work. Child 0 is swapped
 * for child 1 in go_to_next, and child 2 is shown by go_to_next_Scene.
 */
using UnityEngine;
using System.Collections;

public class pool_script : MonoBehaviour {

	public AudioSource gud_job;
	public AudioSource fabulus,selct,gd,hamer,good_job;
	public GameObject fan,bar,ind,ind1,ind2,ind3,ind4,next,weel,weel1,
	item1,item2,item3,item4,item5,nut1,nut2,nut3,nut4,tool1,tool2,tool3,tool4,tool5,
	tool51,tool52,tool53,wal,crack1,crack2;
	public ParticleSystem smoke1,smoke2,complete_partile,gud_job_partical;
	
	// Use this for initialization
	void Start () {
		TeldetixAli.ShowAddBanner (TeldetixAli.TeldetixAdPostion.BottomCenter);
		iTween.ScaleTo (ind,iTween.Hash ("scale",new Vector3(1.2f,1.2f,1f),"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo (ind1,iTween.Hash ("scale",new Vector3(1.2f,1.2f,1f),"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo (ind2,iTween.Hash ("scale",new Vector3(1.2f,1.2f,1f),"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo (ind3,iTween.Hash ("scale",new Vector3(1.2f,1.2f,1f),"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo (ind4,iTween.Hash ("scale",new Vector3(1.2f,1.2f,1f),"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));

		// These three are hidden before their back-and-forth move tweens are added, so that motion
		// only shows once they are re-activated.
		ind2.SetActive (false);ind3.SetActive (false);ind4.SetActive (false);
		iTween.MoveTo (ind2,iTween.Hash ("x",0.67f,"time",0.4f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		iTween.MoveTo (ind3,iTween.Hash ("y",-1.11f,"time",0.4f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		iTween.MoveTo (ind4,iTween.Hash ("x",0f,"time",0.4f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		// Clearing "load" here stops a leftover 1 from sending Update straight back to Selection
		// on the first frame.
		PlayerPrefs.SetInt ("load",0);
		// Children 1 and 2 start hidden; go_to_next reveals child 1 and go_to_next_Scene reveals
		// child 2.
		transform.GetChild (1).gameObject.SetActive (false);
		transform.GetChild (2).gameObject.SetActive (false);
		// Both counters are zeroed so this scene starts from a known state, whatever was written
		// to GameManager.Instance earlier.
		GameManager.Instance.i_pool_items = 0;
		GameManager.Instance.i_tool_check = 0;

		// Pulses the seven objects named pool_1 through pool_7, looked up by name.
		for(int i=1;i<=7;i++){
		iTween.ScaleTo (GameObject.Find ("pool_"+i),iTween.Hash ("scale",new Vector3(1.2f,1.2f,1f),"time",0.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
		}
		// RotateBy with a "loop" loop type repeats the 350-degree turn, so the fan spins for as
		// long as the scene runs.
		iTween.RotateBy(fan,iTween.Hash("z",350f,"speed",100f,"looptype","loop","easetype","linear"));
		// All three splash flags start false; Update ends the stage only once every one of them is
		// true.
		GameManager.Instance.b_splash_13 = false;
		GameManager.Instance.b_splash_4 = false;
		GameManager.Instance.b_splash_25 = false;
	}
	
	// Update is called once per frame
	void Update () {

		// Escape, which is also the Android back button, leaves for the Selection scene.
		if (Input.GetKey (KeyCode.Escape)) {
			Application.LoadLevel("Selection");
		}
		// Code that sets "load" to 1 sends the player to Selection; the flag is cleared first so
		// it does not fire again after the return.
		if (PlayerPrefs.GetInt ("load") == 1) {
			PlayerPrefs.SetInt ("load",0);
			Application.LoadLevel("Selection");
		}

		// The flags are cleared at once so this block runs a single time. Removing Drag from tool4
		// stops further dragging; the next button then slides in to x=4 while tool4 leaves to
		// x=10.
		if (GameManager.Instance.b_splash_4 == true && GameManager.Instance.b_splash_13 == true && GameManager.Instance.b_splash_25 == true) {
			GameManager.Instance.b_splash_13 = false;
			GameManager.Instance.b_splash_4 = false;
			GameManager.Instance.b_splash_25 = false;
			Destroy(tool4.GetComponent<Drag>());
			bar.SetActive(false);
			gd.Play();
			gud_job.Play();
			good_job.Play();
			gud_job_partical.Play();
			iTween.MoveTo(next,iTween.Hash("x",4f,"time",1f,"delay",0.5f,"easetype",iTween.EaseType.easeInOutBack));
			iTween.MoveTo(tool4,iTween.Hash("x",10f,"time",1f,"easetype",iTween.EaseType.easeInOutBack));
		}
	}

	/// <summary>
	/// The next button is parked off screen at (9,1) while the view switches from child 0 to child
	/// 1. Its ActionUp is then rebound, so the following press runs go_to_next_Scene. Every other
	/// choice is locked so item1 pulses as the only first step.
	/// </summary>
	IEnumerator go_to_next(){
		selct.Play ();
		next.transform.position = new Vector2 (9,1);
		yield return new WaitForSeconds (1f);
		transform.GetChild (0).gameObject.SetActive (false);
		transform.GetChild (1).gameObject.SetActive (true);
		next.GetComponent<tk2dButton> ().ActionUp = "go_to_next_Scene";
		yield return new WaitForSeconds (0.2f);
		iTween.RotateBy(weel,iTween.Hash("z",-350f,"speed",100f,"looptype","loop","easetype","linear"));
		iTween.RotateBy(weel1,iTween.Hash("z",-350f,"speed",100f,"looptype","loop","easetype","linear"));
		tool1.GetComponent<BoxCollider> ().enabled = false;
		item2.GetComponent<tk2dButton> ().enabled = false;
		item3.GetComponent<tk2dButton> ().enabled = false;
		item4.GetComponent<tk2dButton> ().enabled = false;
		item5.GetComponent<tk2dButton> ().enabled = false;
		iTween.ScaleTo (item1,iTween.Hash("scale",new Vector3(1.2f,1.2f,1f),"time",0.6f,"easetype","linear","looptype","pingPong"));
	}

	/// <summary>
	/// For tools 1–4, the chosen tool flies to (-0.97, 1.40) and i_tool records which one it is,
	/// for add_drag_to_objct to use. Tool 5 moves nothing: it reveals the four nuts and unlocks
	/// item3.
	/// </summary>
	void select_tool(int tool){
		GameObject.Find ("item_" + tool).GetComponent<tk2dButton> ().enabled = false;
		iTween.ScaleTo (GameObject.Find ("item_" + tool),iTween.Hash("scale",new Vector3(1f,1f,1f),"time",0.6f,"easetype","linear"));
		if (tool != 5) {
			iTween.MoveTo (GameObject.Find ("tool_" + tool), iTween.Hash ("x", -0.97f, "y", 1.40f, "time", 1f, "Easetype", iTween.EaseType.easeInOutBack,"oncomplete","add_drag_to_objct","OnCompleteTarget",gameObject));
			GameManager.Instance.i_tool = tool;
			selct.Play();
		} else if (tool == 5) {
			complete_partile.Play();
			nut1.SetActive (true);nut2.SetActive (true);nut3.SetActive (true);nut4.SetActive (true);
			item3.GetComponent<tk2dButton> ().enabled = true;
			iTween.ScaleTo (item3,iTween.Hash("scale",new Vector3(1.2f,1.2f,1f),"time",0.6f,"easetype","linear","looptype","pingPong")); 
			gd.Play();
		}
	}

	/// <summary>
	/// Runs as the oncomplete of the fly-in tween, so the collider is only enabled once the tool
	/// has arrived. For example, with i_tool = 3 it enables "tool_3".
	/// </summary>
	IEnumerator add_drag_to_objct(){
		ind.transform.position = new Vector2(-0.50f,1.76f);
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("tool_" + GameManager.Instance.i_tool).GetComponent<BoxCollider> ().enabled = true;
	}

	/// <summary>
	/// The coroutine name is built from the number, so tool = 4 starts "tool_4_work"; this class
	/// defines only tool_1_work, tool_3_work and tool_4_work.
	/// </summary>
	public void tool_work(int tool){
		StartCoroutine ("tool_"+tool+"_work");
	}

	/// <summary>
	/// Over 3 s tool1 tilts while wal swings and slides away. After that the smoke stops, tool1
	/// exits to x=10 and item2 becomes the next step.
	/// </summary>
	IEnumerator tool_1_work(){
		yield return new WaitForSeconds (0.1f);
		iTween.RotateTo (tool1,iTween.Hash ("z",-20f,"time",3f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo (wal,iTween.Hash ("z",-50f,"time",3f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo (wal,iTween.Hash ("x",-2.33f,"y",1.52f,"time",3f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (3f);
		smoke1.Stop ();smoke2.Stop ();
		gd.Play();
		complete_partile.Play();
		iTween.MoveTo (tool1,iTween.Hash ("x",10f,"time",1f,"easetype",iTween.EaseType.easeInOutBack));
		iTween.ScaleTo (item2,iTween.Hash("scale",new Vector3(1.2f,1.2f,1f),"time",0.6f,"easetype","linear","looptype","pingPong"));		
		item2.GetComponent<tk2dButton> ().enabled = true;
	}

	/// <summary>
	/// Animates tool2 across four nuts in the order nut1, nut3, nut2, nut4, turning each to -110°
	/// over 3 s. Each 1 s move to the next nut is followed by a 1.2 s wait, so the move ends before
	/// the next shake starts. The third move uses local coordinates. Finishing unlocks item4.
	/// </summary>
	IEnumerator tool_3_work(){
		gd.Play();
		yield return new WaitForSeconds(0.1f);
		iTween.ShakeRotation (tool2,new Vector3(3f,3f,3f),3f);
		iTween.RotateTo (nut1,iTween.Hash ("z",-110f,"time",3f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (3f);
		gd.Play();
		iTween.MoveTo (tool2,iTween.Hash ("x",2.44f,"time",1f,"easetype",iTween.EaseType.easeInOutBack));

		yield return new WaitForSeconds (1.2f);
		iTween.ShakeRotation (tool2,new Vector3(3f,3f,3f),3f);
		iTween.RotateTo (nut3,iTween.Hash ("z",-110f,"time",3f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (3f);
		gd.Play();
		iTween.MoveTo (tool2,iTween.Hash ("x",1.59f,"y",0.83f,"islocal",true,"time",1f,"easetype",iTween.EaseType.easeInOutBack));
		
		yield return new WaitForSeconds (1.2f);
		iTween.ShakeRotation (tool2,new Vector3(3f,3f,3f),3f);
		iTween.RotateTo (nut2,iTween.Hash ("z",-110f,"time",3f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (3f);
		gd.Play();
		iTween.MoveTo (tool2,iTween.Hash ("x",2.44f,"time",1f,"easetype",iTween.EaseType.easeInOutBack));
		
		yield return new WaitForSeconds (1.2f);
		iTween.ShakeRotation (tool2,new Vector3(3f,3f,3f),3f);
		iTween.RotateTo (nut4,iTween.Hash ("z",-110f,"time",3f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (3f);
		complete_partile.Play ();
		gd.Play();
		iTween.MoveTo (tool2,iTween.Hash ("x",10f,"time",1f,"easetype",iTween.EaseType.easeInOutBack));
		item4.GetComponent<tk2dButton>().enabled = true;
		iTween.ScaleTo (item4,iTween.Hash("scale",new Vector3(1.2f,1.2f,1f),"time",0.6f,"easetype","linear","looptype","pingPong"));
	}

	/// <summary>
	/// Animates tool3 hammering with a ping-pong tilt while crack1 shrinks to zero over 4 s. It
	/// then moves to (0.09, -1.82) and repeats the same for crack2, about 9.1 s in all, before
	/// unlocking item5.
	/// </summary>
	IEnumerator tool_4_work(){
		yield return new WaitForSeconds(0.1f);
		hamer.Play();
		iTween.RotateTo (tool3,iTween.Hash ("z",-7f,"time",0.5f,"easetype","linear","looptype","pingPong"));
		iTween.ScaleTo (crack1,iTween.Hash ("scale",new Vector3(0f,0f,0f),"time",4f,"easetype","linear"));

		yield return new WaitForSeconds (4f);
		complete_partile.Play ();
		hamer.Stop ();
		iTween.RotateTo (tool3,iTween.Hash ("z",7f,"time",1f,"easetype","linear"));
		iTween.MoveTo (tool3,iTween.Hash ("x",0.09f,"y",-1.82f,"time",1f,"easetype","easeInOutBack"));
		yield return new WaitForSeconds (1f);
		iTween.RotateTo (tool3,iTween.Hash ("z",-7f,"time",0.5f,"easetype","linear","looptype","pingPong"));
		iTween.ScaleTo (crack2,iTween.Hash ("scale",new Vector3(0f,0f,0f),"time",4f,"easetype","linear"));
		hamer.Play();
		yield return new WaitForSeconds (4f);
		hamer.Stop();
		complete_partile.Play ();
		iTween.MoveTo (tool3,iTween.Hash ("x",10f,"time",1f,"easetype",iTween.EaseType.easeInOutBack));
		item5.GetComponent<tk2dButton> ().enabled = true;
		iTween.ScaleTo (item5,iTween.Hash("scale",new Vector3(1.2f,1.2f,1f),"time",0.6f,"easetype","linear","looptype","pingPong"));		
	}

	/// <summary>
	/// Unlock rises only when the current level equals it, so replaying an older level does not
	/// raise it: level 3 with unlock 3 gives 4, but level 2 with unlock 3 leaves it at 3.
	/// </summary>
	IEnumerator go_to_next_Scene(){
		if (PlayerPrefs.GetInt ("level") == PlayerPrefs.GetInt ("unlock")) {
			PlayerPrefs.SetInt("unlock",PlayerPrefs.GetInt ("unlock")+1);
		}
		selct.Play ();
		next.transform.position = new Vector2 (9,1);
		yield return new WaitForSeconds (1f);
		// The interstitial is shown after the 1 s wait, and only then is child 2 activated.
		TeldetixAli.ShowInterstitial ();
		transform.GetChild (2).gameObject.SetActive (true);
	}
}
