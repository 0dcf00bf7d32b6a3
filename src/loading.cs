/*
 * Fills the bar_l image and raises the shared load flag once the bar is full.
 */
using UnityEngine;

public class loading : MonoBehaviour
{
		void Start()
		{
			GameObject.Find("bar_l").GetComponent<UnityEngine.UI.Image>().fillAmount=0f;
			PlayerPrefs.SetInt("load",0);
				if (GameManager.Instance.b_load_scen) {
						Debug.Log ("afedsf");
				}
		}
		void Update()
		{
				if (GameObject.Find ("bar_l").GetComponent <UnityEngine.UI.Image> ().fillAmount < 1) {
						// At 0.005 per frame the bar fills after about 200 frames, so how long it
						// takes depends on the frame rate.
						GameObject.Find ("bar_l").GetComponent <UnityEngine.UI.Image> ().fillAmount += 0.005f;
				}
				if (GameObject.Find ("bar_l").GetComponent <UnityEngine.UI.Image> ().fillAmount >=1) {
						PlayerPrefs.SetInt ("load", 1);
				}
		}
}
