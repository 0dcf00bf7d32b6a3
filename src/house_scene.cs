/*
 * Runs the house-decorating scene. Start resets the GameManager choice flags and sets the window
 * number to 1. select_items sets the home, window and rail flags, and light_on sets the switch
 * flag. Update polls every frame until all four are true, then hides the option panels, plays the
 * good-job feedback, slides the next button in and clears the flags. go_to_next then raises the
 * unlock level, shows an interstitial and reveals child 1.
 */
using UnityEngine;
using System.Collections;

public class house_scene : MonoBehaviour {
public ParticleSystem gud_job_part;
	public AudioSource click;
	public AudioSource gd1;
	public AudioSource gd2;
	/// <summary>
	/// The option panels slide along local x: 2.5 shows a panel and 9.5 hides it.
	/// </summary>
	public GameObject panel_1;
	public GameObject panel_2;
	public GameObject panel_3;
	public GameObject wind;
	public GameObject btn;
	public GameObject icn;
	public GameObject next;
	// Use this for initialization
	void Start () {
		// Child 1 stays hidden until go_to_next turns it on.
		gameObject.transform.GetChild(1).gameObject.SetActive(false);
		// Clears any leftover load value of 1, which would otherwise make Update leave for
		// Selection straight away.
		PlayerPrefs.SetInt("load",0);
		// With the window number defaulting to 1, calling light_on before any window is picked
		// uses the sprite win1_on.
		GameManager.Instance.i_window = 1;
		GameManager.Instance.b_btn = false;
		GameManager.Instance.b_home = false;
		GameManager.Instance.b_wind = false;
		GameManager.Instance.b_rail = false;
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKey(KeyCode.Escape))
		{
			Application.LoadLevel("Selection");
		}
		// A load value of 1 is consumed here: it is reset to 0 and the scene returns to Selection.
		if(PlayerPrefs.GetInt("load")==1)
		{
			
			PlayerPrefs.SetInt("load",0);
			Application.LoadLevel("Selection");
		}
	// Because the flags are cleared at the end of this block, the celebration runs once rather
	// than on every frame while all four stay true.
	if(GameManager.Instance.b_home==true &&GameManager.Instance.b_rail==true &&GameManager.Instance.b_wind==true &&GameManager.Instance.b_btn==true)
		{

			iTween.MoveTo(panel_1,iTween.Hash("x",9.5f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.easeInOutBack)) ;
			iTween.MoveTo(panel_2,iTween.Hash("x",9.5f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.easeInOutBack)) ;
			iTween.MoveTo(panel_3,iTween.Hash("x",9.5f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.easeInOutBack)) ;
			gd1.Play();
			gd2.Play();
			gud_job_part.Play();
			// The 0.5 s delay lets the panels finish moving before next slides in to world x 4;
			// go_to_next later parks it at (9,1).
			iTween.MoveTo(next,iTween.Hash("x",4f,"time",1f,"delay",0.5f,"easetype",iTween.EaseType.easeInOutBack));
			GameManager.Instance.b_btn=false;
			GameManager.Instance.b_home=false;
			GameManager.Instance.b_wind=false;
			GameManager.Instance.b_rail=false;
		
		
		}
	}
	/// <summary>
	/// After the click and a 0.3 s pause, shows panel number strip at x 2.5 and sends the other two
	/// to 9.5. A value outside 1 to 3 matches no case and does nothing, not even the click.
	/// </summary>
	IEnumerator move_strips(int strip)
	{
		switch(strip)
		{
		case 1:
			click.Play();
			yield return new WaitForSeconds(0.3f);
			iTween.MoveTo(panel_1,iTween.Hash("x",2.5f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.easeInOutBack)) ;
			iTween.MoveTo(panel_2,iTween.Hash("x",9.5f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.easeInOutBack)) ;
			iTween.MoveTo(panel_3,iTween.Hash("x",9.5f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.easeInOutBack)) ;
			break;
		case 2:
			click.Play();	
			yield return new WaitForSeconds(0.3f);
			iTween.MoveTo(panel_1,iTween.Hash("x",9.5f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.easeInOutBack)) ;
			iTween.MoveTo(panel_2,iTween.Hash("x",2.5f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.easeInOutBack)) ;
			iTween.MoveTo(panel_3,iTween.Hash("x",9.5f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.easeInOutBack)) ;
			break;
			
		case 3:
			click.Play();	
			yield return new WaitForSeconds(0.3f);
			iTween.MoveTo(panel_1,iTween.Hash("x",9.5f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.easeInOutBack)) ;
			iTween.MoveTo(panel_2,iTween.Hash("x",9.5f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.easeInOutBack)) ;
			iTween.MoveTo(panel_3,iTween.Hash("x",2.5f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.easeInOutBack)) ;
			break;
		
		}
	}
	/// <summary>
	/// Marks the switch step done and lights the current window, so i_window 2 gives win2_on.
	/// Setting ActionUp to "light_off" makes the icon a toggle, because its next release calls
	/// light_off.
	/// </summary>
	void light_on()
	{
		click.Play();
		iTween.MoveTo(panel_1,iTween.Hash("x",9.5f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.easeInOutBack)) ;
		iTween.MoveTo(panel_2,iTween.Hash("x",9.5f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.easeInOutBack)) ;
		iTween.MoveTo(panel_3,iTween.Hash("x",9.5f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.easeInOutBack)) ;
		GameManager.Instance.b_btn = true;
		wind.GetComponent<tk2dSprite> ().SetSprite ("win"+GameManager.Instance.i_window+"_on");
		btn.GetComponent<tk2dSprite> ().SetSprite ("on-butn");
		icn.GetComponent<tk2dButton> ().ActionUp = "light_off";
	}
	/// <summary>
	/// Restores the off sprites for the current window and the button, then points the icon back at
	/// light_on.
	/// </summary>
	void light_off()
	{
		click.Play();
		iTween.MoveTo(panel_1,iTween.Hash("x",9.5f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.easeInOutBack)) ;
		iTween.MoveTo(panel_2,iTween.Hash("x",9.5f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.easeInOutBack)) ;
		iTween.MoveTo(panel_3,iTween.Hash("x",9.5f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.easeInOutBack)) ;
		wind.GetComponent<tk2dSprite> ().SetSprite ("win"+GameManager.Instance.i_window+"_off");
		btn.GetComponent<tk2dSprite> ().SetSprite ("off");
		icn.GetComponent<tk2dButton> ().ActionUp = "light_on";
	}
	/// <summary>
	/// Raises unlock only when the level being played is the highest unlocked one. For example,
	/// level 3 with unlock 3 sets unlock to 4, while replaying level 1 with unlock 4 changes
	/// nothing.
	/// </summary>
	IEnumerator go_to_next()
	{
		click.Play();
		if(PlayerPrefs.GetInt("level")==PlayerPrefs.GetInt("unlock"))
				{
					PlayerPrefs.SetInt("unlock",(PlayerPrefs.GetInt("level")+1));
				}
		next.transform.position =new Vector2 (9,1);
		yield return new WaitForSeconds(1f);
		DorbeVan.ShowInterstitial () ;
		gameObject.transform.GetChild(1).gameObject.SetActive(true);
	}
}
