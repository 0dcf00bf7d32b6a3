using UnityEngine;

/// <summary>
/// Clears pending loads and resets progress, then moves on to main_page when "load" is set.
/// </summary>
public class splash : MonoBehaviour {

	// Use this for initialization
	void Start () {
		PlayerPrefs.SetInt("load",0);
		gameObject.transform.GetChild(1).gameObject.SetActive(true);
		// Sets unlock back to 1 on every start, so progress is not kept between launches.
		PlayerPrefs.SetInt("unlock",1);
	}
	
	// Update is called once per frame
	void Update () {
		if(PlayerPrefs.GetInt("load")==1)
		{
			
			PlayerPrefs.SetInt("load",0);
			Application.LoadLevel("main_page");
		}
	}
}
