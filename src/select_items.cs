/*
 * Applies the home, window and rail picks to their sprites with completion feedback. It also sets
 * the GameManager flags that house_scene's Update waits on.
 */
using UnityEngine;

public class select_items : MonoBehaviour {

	public ParticleSystem cmplt_part;
	public ParticleSystem gud_job_part;
	public AudioSource cmplt_sound;
	public GameObject Home;
	public GameObject wind;
	public GameObject rail1;
	public GameObject rail2;
	// Use this for initialization
	void Start () {
	
	}
		// Update is called once per frame
	void Update () {
	
	}
	public void change_home(int obj)
	{
		Home.GetComponent<tk2dSprite> ().SetSprite ("H_" + obj);
		cmplt_sound.Play();
		cmplt_part.Play();
		GameManager.Instance.b_home=true;
	}
	public void change_wind(int obj)
	{
		// The stored number lets house_scene's light methods build win<N>_on or win<N>_off; a new
		// pick starts in the off state.
		GameManager.Instance.i_window = obj;
		wind.GetComponent<tk2dSprite> ().SetSprite ("win"+obj+"_off");
		cmplt_sound.Play();
		cmplt_part.Play();
		GameManager.Instance.b_wind=true;
	}
	public void change_rail(int obj)
	{
		rail1.GetComponent<tk2dSprite> ().SetSprite ("r_" + obj);
		
		cmplt_sound.Play();
		cmplt_part.Play();
		rail2.GetComponent<tk2dSprite> ().SetSprite ("r_" + obj);

		GameManager.Instance.b_rail=true;
	}
}
