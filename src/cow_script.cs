/*
 * Drives a five-step cow-care sequence in which each step unlocks the next. Start disables the
 * buttons and tool colliders, then offers items[1]. Pressing a button calls tools_work, which
 * slides that tool in, and iTween's oncomplete then runs add_drag_tool to enable the tool's
 * collider. When Leaf_Coll counts the fourth pickup, it calls tool_work, whose tool_N_work
 * coroutine sends the tool away and offers items[N+1]. tool_5_work brings in next instead, and
 * go_to_next records progress.
 */
using UnityEngine;
using System.Collections;

public class cow_script : MonoBehaviour
{
		/// <summary>
		/// Start indexes both arrays from 0 to 5, so each needs at least six entries.
		/// </summary>
		public GameObject[] items,tools;
		public ParticleSystem cmplt_part,gud_job_part;
		public GameObject water_drops,fan_1;
		public GameObject bar,drop1,drop2,cow,next,ind;
		public AudioSource click,drop,compltSnd,gd1,gd2;
		
		
		// Use this for initialization
		IEnumerator Start ()
		{
			// Clearing the flag stops a 1 left from the loading bar from sending Update straight
			// back to Selection.
			PlayerPrefs.SetInt("load",0);
				transform.GetChild (1).gameObject.SetActive (false);		
				// Zeroing i_m_count lets Leaf_Coll's check for the fourth pickup fire again in
				// this scene.
				GameManager.Instance.i_t_tool_check = 0;
				GameManager.Instance.i_m_count = 0;

				iTween.RotateBy (fan_1, iTween.Hash ("z", -350f, "speed", 100f, "looptype", "loop", "easetype", "linear"));
				iTween.MoveTo (bar, iTween.Hash ("x", -4.27f, "time", 1f, "delay", 0.5f, "easetype", iTween.EaseType.easeInOutBack));
				for (int i=0; i<=5; i++) {
						items [i].GetComponent<tk2dButton> ().enabled = false;
						tools [i].GetComponent<BoxCollider> ().enabled = false;
				}
				// The 1.6 s wait covers the bar's 0.5 s delay plus its 1 s slide before the first
				// button is offered.
				yield return new WaitForSeconds (1.6f);
				items [1].GetComponent<tk2dButton> ().enabled = true;
				iTween.ScaleTo (items [1], iTween.Hash ("scale", new Vector3 (1.2f, 1.2f, 1), "time", 0.5f, "looptype", iTween.LoopType.pingPong));
		}
		
		// Update is called once per frame
		void Update ()
		{
				if (Input.GetKey (KeyCode.Escape)) {
						Application.LoadLevel ("Selection");
		}
				// loading sets this key to 1 once its bar is full; resetting it before the scene
				// change keeps the next scene from reading a stale 1.
				if (PlayerPrefs.GetInt ("load") == 1) {
			PlayerPrefs.SetInt("load",0);
						Application.LoadLevel ("Selection");
				
				}
		}
		/// <summary>
		/// Runs when items[tool] is pressed; the tool index is stored in GameManager so
		/// add_drag_tool, called by iTween without arguments, can read it.
		/// </summary>
		void tools_work (int tool)
		{
				click.Play ();
				
					items [tool].GetComponent<tk2dButton> ().enabled = false;
				iTween.ScaleTo (items [tool], iTween.Hash ("scale", new Vector3 (1, 1, 1), "time", 0.5f));
				iTween.MoveTo (tools [tool], iTween.Hash ("x", 3.64f, "time", 1f, "easetype", iTween.EaseType.easeInOutBack, "oncomplete", "add_drag_tool", "OnCompleteTarget", gameObject));
				GameManager.Instance.i_t_tool = tool;
		}
		IEnumerator add_drag_tool ()
		{
				ind.transform.position = new Vector2 (4.03f, -2.09f);
				int tool = GameManager.Instance.i_t_tool;
				yield return new WaitForSeconds (0.1f);
				
				// Only now can the tool reach Leaf_Coll's trigger, so no pickup is counted while
				// the tool is still sliding in.
				tools [tool].GetComponent<BoxCollider> ().enabled = true;
				
		} 
		public void tool_work (int tool)
		{
				// The number picks the coroutine by name: tool_work(3) starts tool_3_work. Only
				// the numbers 1 to 5 have a matching coroutine in this class.
				StartCoroutine ("tool_" + tool + "_work");
		}
		
		IEnumerator tool_1_work ()
		{
				compltSnd.Play ();
				cmplt_part.Play ();
				yield return new WaitForSeconds (0.5f);
				// Each finishing step slides its tool to x = 9 and opens the next button, so step
				// 1 leads to 2 and so on through 5.
				iTween.MoveTo (tools [1], iTween.Hash ("x", 9f, "time", 1f, "easetype", iTween.EaseType.easeInOutBack));
				items [2].GetComponent<tk2dButton> ().enabled = true;
				iTween.ScaleTo (items [2], iTween.Hash ("scale", new Vector3 (1.2f, 1.2f, 1), "time", 0.5f, "looptype", iTween.LoopType.pingPong));
		}
		
		IEnumerator tool_2_work ()
		{
				iTween.RotateTo (tools [2], iTween.Hash ("z", 33f, "time", 1f));
				yield return new WaitForSeconds (1f);
				iTween.MoveTo (drop1, iTween.Hash ("x", -0.5f, "y", 0.3f, "Time", 1f, "islocal", true, "easetype", iTween.EaseType.easeOutBack));
				iTween.MoveTo (drop2, iTween.Hash ("x", -0.29f, "y", 0.07f, "Time", 1f, "delay", 0.5f, "islocal", true, "easetype", iTween.EaseType.easeOutBack));
				iTween.ScaleTo (drop1, iTween.Hash ("scale", new Vector3 (1, 1, 1), "time", 1f));
				iTween.ScaleTo (drop2, iTween.Hash ("scale", new Vector3 (1, 1, 1), "time", 1f, "delay", 0.5f));
				
				drop.Play ();
				yield return new WaitForSeconds (1.5f);
				// Once reparented, the two drops follow the cow's transform from this point on.
				drop1.transform.parent = cow.transform;
				drop2.transform.parent = cow.transform;
				yield return new WaitForSeconds (0.2f);
				iTween.MoveTo (tools [2], iTween.Hash ("x", 9f, "time", 1f, "easetype", iTween.EaseType.easeInOutBack));
				
				yield return new WaitForSeconds (0.5f);
				iTween.ScaleTo (items [3], iTween.Hash ("scale", new Vector3 (1.2f, 1.2f, 1), "time", 0.5f, "looptype", iTween.LoopType.pingPong));
		
				items [3].GetComponent<tk2dButton> ().enabled = true;
		}
		IEnumerator tool_3_work ()
		{
				compltSnd.Play ();
				cmplt_part.Play ();
				yield return new WaitForSeconds (0.5f);
				iTween.MoveTo (tools [3], iTween.Hash ("x", 9f, "time", 1f, "easetype", iTween.EaseType.easeInOutBack));
				items [4].GetComponent<tk2dButton> ().enabled = true;
				iTween.ScaleTo (items [4], iTween.Hash ("scale", new Vector3 (1.2f, 1.2f, 1), "time", 0.5f, "looptype", iTween.LoopType.pingPong));
		}
		IEnumerator tool_4_work ()
		{				
				compltSnd.Play ();
				cmplt_part.Play ();
				yield return new WaitForSeconds (0.5f);
				iTween.MoveTo (tools [4], iTween.Hash ("x", 9f, "time", 1f, "easetype", iTween.EaseType.easeInOutBack));
				items [5].GetComponent<tk2dButton> ().enabled = true;
				iTween.ScaleTo (items [5], iTween.Hash ("scale", new Vector3 (1.2f, 1.2f, 1), "time", 0.5f, "looptype", iTween.LoopType.pingPong));
		}
		
		IEnumerator tool_5_work ()
		{
				compltSnd.Play ();
				cmplt_part.Play ();
				yield return new WaitForSeconds (0.5f);
				iTween.MoveTo (tools [5], iTween.Hash ("x", 9f, "time", 1f, "easetype", iTween.EaseType.easeInOutBack));

				              
				gd1.Play ();
				gd2.Play ();
				gud_job_part.Play ();
		
				// Rather than opening another button, the last step brings next on screen.
				iTween.MoveTo (next, iTween.Hash ("x", 4f, "time", 1f, "delay", 0.5f, "easetype", iTween.EaseType.easeInOutBack));
		}
		IEnumerator go_to_next ()
		{
                     // Unlock rises only when the finished level is the highest one unlocked:
                     // level 3 with unlock 3 sets unlock to 4, while replaying level 2 with unlock
                     // 4 leaves it unchanged.
                     if(PlayerPrefs.GetInt("level")==PlayerPrefs.GetInt("unlock")){
                         PlayerPrefs.SetInt("unlock", PlayerPrefs.GetInt("level")+1);
                 }	                
				next.transform.position = new Vector2 (9, 1f);
				yield return new WaitForSeconds (1f);
				transform.GetChild (1).gameObject.SetActive (true);
		}
}
