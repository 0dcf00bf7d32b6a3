/*
 * Counts each tagged object that enters this trigger once, in the shared GameManager counters, and
 * animates this object out of view. "l_pick" entries add to i_leaf_count and, on the fourth, hand
 * control to tractor_wash; "m_pick" entries do the same with i_m_count and cow_script, whose Start
 * zeroes that counter first.
 */
using UnityEngine;
using System.Collections;

public class Leaf_Coll : MonoBehaviour
{
		IEnumerator OnTriggerEnter (Collider other)
		{
				if (other.gameObject.tag == "l_pick") {
						// Turning the collider off first stops further trigger events, so this
						// object adds exactly one to the count.
						gameObject.GetComponent<BoxCollider> ().enabled = false;

						GameManager.Instance.i_leaf_count += 1;
						int picked = GameManager.Instance.i_leaf_count;
						iTween.MoveTo (gameObject, iTween.Hash ("y", -9f, "time", 3f));
						yield return new WaitForSeconds (1f);
						iTween.ScaleTo (gameObject, new Vector3 (0, 0, 0), 2);
						// Only the fourth pickup ends the step, once: each checks the count it made,
						// not the count after its wait, and a fifth would not match either.
						if (picked == 4) {
								Destroy (gameObject.GetComponent <Drag> ());
								// The step passed is GameManager.i_t_tool_check, and tool_work
								// starts the coroutine named after that number.
								GameObject.Find ("tractor_scene").GetComponent<tractor_wash> ().tool_work (GameManager.Instance.i_t_tool_check);
								GameObject.Find ("ind").transform.position = new Vector2 (10f, -1.95f);
						}
				}
				if (other.gameObject.tag == "m_pick") {
						gameObject.GetComponent<BoxCollider> ().enabled = false;
        
						GameManager.Instance.i_m_count += 1;
						int picked = GameManager.Instance.i_m_count;
						iTween.MoveTo (gameObject, iTween.Hash ("y", 9f, "time", 3f));
						iTween.ShakeRotation (gameObject, new Vector3 (5, 5, 5), 5);
						yield return new WaitForSeconds (1f);
						iTween.ScaleTo (gameObject, new Vector3 (0, 0, 0), 2);
						if (picked == 4) {
								Destroy (gameObject.GetComponent <Drag> ());
								GameObject.Find ("Cattle_scene").GetComponent<cow_script> ().tool_work (GameManager.Instance.i_t_tool_check);
								GameObject.Find ("ind").transform.position = new Vector2 (10f, -1.95f);
						}
				}
				yield return new WaitForSeconds (0.1f);
		}


}
