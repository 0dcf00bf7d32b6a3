/*
 * Runs a room-cleaning and furnishing scene as a chain of icons, each enabled by the step before
 * it. Start pulses the dust, shoe and bag objects, disables the tool colliders and icons 1 to 5,
 * and sets six dust flags to true. select_icon brings a tool into place. call_vacume, call_sofa
 * and call_bar check the GameManager dust flags or item counters and unlock the next icon.
 * select_sofa and select_table swap the furniture sprites, and the table choice brings in the next
 * button.
 */
using UnityEngine;
using System.Collections;

public class interior_scene : MonoBehaviour {
	
	public GameObject bar;
	public GameObject tble;
	public GameObject sofa;
	public GameObject table_bar;
	public GameObject sofa_bar;
	public GameObject next;
	public ParticleSystem cmplt_part;
	public ParticleSystem gud_job_part;
	/// <summary>
	/// Only indices 1 to 5 are used here, so the array needs at least six entries.
	/// </summary>
	public GameObject[] icon;
	public AudioSource click;
	public AudioSource gd1;
	public AudioSource gd2;
	public AudioSource cmplt;
	// Use this for initialization
	void Start () {
		// call_bar needs these counters to reach exactly 3 and 8.
		GameManager.Instance.i_stand_items= 0;
		GameManager.Instance.i_dust_items=0;
		gameObject.transform.GetChild(1).gameObject.SetActive(false);
		PlayerPrefs.SetInt("load",0);
		// Objects are found by name, so dust_1 to dust_3 and i_tool_1 to i_tool_3 must exist. The
		// tools keep their colliders off until select_icon enables them.
		for(int i=1;i<=3;i++)
		{
			iTween.ScaleTo(GameObject.Find("dust_"+i),iTween.Hash("scale",new Vector3(1.2f,1.2f,1),"Time",0.5f,"looptype",iTween.LoopType.pingPong));
			GameObject.Find("i_tool_"+i).GetComponent<BoxCollider>().enabled=false;
		}
		for(int i=1;i<=4;i++)
		{
			iTween.ScaleTo(GameObject.Find("shoe_"+i),iTween.Hash("scale",new Vector3(1.2f,1.2f,1),"Time",0.5f,"looptype",iTween.LoopType.pingPong));
			iTween.ScaleTo(GameObject.Find("bag_"+i),iTween.Hash("scale",new Vector3(1.2f,1.2f,1),"Time",0.5f,"looptype",iTween.LoopType.pingPong));
			icon[i].GetComponent<tk2dButton>().enabled=false;
			// Only children 1 to 4 of indi are hidden; child 0 keeps its state.
			GameObject.Find("indi").transform.GetChild(i).gameObject.SetActive(false);
			
		}
		// select_sofa is what enables icon 5.
		icon[5].GetComponent<tk2dButton>().enabled=false;
		// call_vacume needs flags 1 to 4 to be false, and call_sofa needs flags 5 and 6.
		GameManager.Instance.b_dust_1 = true;
		GameManager.Instance.b_dust_2 = true;
		GameManager.Instance.b_dust_3 = true;
		GameManager.Instance.b_dust_4 = true;
		GameManager.Instance.b_dust_5 = true;
		GameManager.Instance.b_dust_6 = true;
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKey(KeyCode.Escape))
		{
			Application.LoadLevel("Selection");
		}
		// Unlike house_scene, this destroys bg_sound and goes to main_page.
		if(PlayerPrefs.GetInt("load")==1)
		{
			
			PlayerPrefs.SetInt("load",0);
			Destroy(GameObject.Find("bg_sound"));
			Application.LoadLevel("main_page");
		}
	}
	/// <summary>
	/// The completion sound and particles always play. Only exactly 3 dust items and 8 stand items
	/// slide the bar to x -4.32 and make icon 1 pulse and respond; any other counts stop there.
	/// </summary>
	public void call_bar()
	{
		cmplt.Play();
		cmplt_part.Play();
		if(GameManager.Instance.i_dust_items==3 && GameManager.Instance.i_stand_items==8)
		{
			iTween.MoveTo(bar,iTween.Hash("x",-4.32f,"time",1f,"easetype",iTween.EaseType.easeInOutBack));
			iTween.ScaleTo(icon[1],iTween.Hash("scale",new Vector3(1.1f,1.1f,1),"time",0.5f,"looptype",iTween.LoopType.pingPong));
			icon[1].GetComponent<tk2dButton>().enabled=true;	
		}
	}
	/// <summary>
	/// Once dust 1 to 4 are all cleared, removing Drag stops tool 2 from being moved again, and the
	/// tool leaves to x 10 while icon 3 unlocks.
	/// </summary>
	public void call_vacume()
	{
		cmplt.Play();
		cmplt_part.Play();
		if(GameManager.Instance.b_dust_1==false && GameManager.Instance.b_dust_2==false && GameManager.Instance.b_dust_3==false && GameManager.Instance.b_dust_4==false)
		{
			Destroy(GameObject.Find("i_tool_2").GetComponent<Drag>());
			iTween.MoveTo(GameObject.Find("i_tool_2"),iTween.Hash("x",10f,"time",1f,"delay",0.5f,"easetype",iTween.EaseType.easeInOutBack));
			iTween.ScaleTo(icon[3],iTween.Hash("scale",new Vector3(1.1f,1.1f,1),"time",0.5f,"looptype",iTween.LoopType.pingPong));
			icon[3].GetComponent<tk2dButton>().enabled=true;	
		}
	}
	/// <summary>
	/// Follows the same pattern with dust 5 and 6 and tool 3, unlocking icon 4.
	/// </summary>
	public void call_sofa()
	{
		cmplt.Play();
		cmplt_part.Play();
		if(GameManager.Instance.b_dust_5==false && GameManager.Instance.b_dust_6==false)
		{
			Destroy(GameObject.Find("i_tool_3").GetComponent<Drag>());
			iTween.MoveTo(GameObject.Find("i_tool_3"),iTween.Hash("x",10f,"time",1f,"delay",0.5f,"easetype",iTween.EaseType.easeInOutBack));
			iTween.ScaleTo(icon[4],iTween.Hash("scale",new Vector3(1.1f,1.1f,1),"time",0.5f,"looptype",iTween.LoopType.pingPong));
			icon[4].GetComponent<tk2dButton>().enabled=true;	
		}
	}
	/// <summary>
	/// Disables the pressed icon first so it cannot fire again. Icons 1 to 3 stop the pulse, move
	/// i_tool_N to x 3.01 and enable its collider only after 0.6 s, once the 0.5 s move is over.
	/// Icon 4 swaps the table bar out for the sofa bar, and any higher value does the reverse.
	/// </summary>
	IEnumerator select_icon(int icn)
	{
		click.Play();	
		 Debug.Log(icn);
		 icon[icn].GetComponent<tk2dButton>().enabled=false;
		if(icn<=3)
		{
			GameObject.Find("ind").transform.position=new Vector2(3.16f,-1.16f);
			iTween.ScaleTo(icon[icn],iTween.Hash("scale",new Vector3(1f,1f,1f),"time",0.5f));
			iTween.MoveTo(GameObject.Find("i_tool_"+icn),iTween.Hash("x",3.01f,"time",0.5f,"easetype",iTween.EaseType.easeInOutBack));
			yield return new WaitForSeconds(0.6f);
			GameObject.Find("i_tool_"+icn).GetComponent<BoxCollider>().enabled=true;
		}else if(icn==4)
		{
			iTween.MoveTo(table_bar,iTween.Hash("x",10,"time",1f,"easetype",iTween.EaseType.easeInOutBack));
			iTween.MoveTo(GameObject.Find("sofa_bar"),iTween.Hash("x",4.1f,"time",0.5f,"easetype",iTween.EaseType.easeInOutBack));
		}else
		{
			iTween.MoveTo(sofa_bar,iTween.Hash("x",10,"time",1f,"easetype",iTween.EaseType.easeInOutBack));
			iTween.MoveTo(GameObject.Find("table_bar"),iTween.Hash("x",4.1f,"time",0.5f,"easetype",iTween.EaseType.easeInOutBack));
		}
		
	}
	IEnumerator select_sofa(int sofaa)
	{
		
		cmplt.Play();
		cmplt_part.Play();
		 // The sprite name is built from the choice, so 2 gives sofa_2. Icon 5 then leads on to
		 // the table bar through select_icon.
		 sofa.GetComponent<tk2dSprite> ().SetSprite ("sofa_"+sofaa);
		 icon[5].GetComponent<tk2dButton>().enabled=true;
		
		iTween.ScaleTo(icon[5],iTween.Hash("Scale",new Vector3(1.1f,1.1f,1),"time",0.5f,"looptype",iTween.LoopType.pingPong));
		yield return new WaitForSeconds(0.6f);
		
	}
	/// <summary>
	/// Sets tab_N and re-enables icon 4, which brings the sofa bar back. It then plays the good-job
	/// feedback and slides next in after a further 1 s delay, repeating on each table pick.
	/// </summary>
	IEnumerator select_table(int table)
	{
		
		cmplt_part.Play();
		cmplt.Play();
		tble.GetComponent<tk2dSprite> ().SetSprite ("tab_" + table);
		 icon[4].GetComponent<tk2dButton>().enabled=true;
		
		iTween.ScaleTo(icon[4],iTween.Hash("Scale",new Vector3(1.1f,1.1f,1),"time",0.5f,"looptype",iTween.LoopType.pingPong));
		yield return new WaitForSeconds(0.6f);
		gud_job_part.Play();
		gd1.Play();
		gd2.Play();
		iTween.MoveTo(next,iTween.Hash("x",4f,"time",1f,"delay",1f,"easetype",iTween.EaseType.easeInOutBack));
		yield return new WaitForSeconds(0.6f);
	}
	/// <summary>
	/// Unlike house_scene, no unlock or interstitial happens here before child 1 is shown.
	/// </summary>
	IEnumerator go_to_next()
	{
		click.Play();
		next.transform.position =new Vector2 (9,1);
		yield return new WaitForSeconds(1f);
		
		gameObject.transform.GetChild(1).gameObject.SetActive(true);
	}
}
