/*
 * Runs the title screen. Start clears the shared load flag, hides child 1 and starts the intro and
 * looping animations, and main_btns answers the three buttons. Update moves to the Selection scene
 * once loading has set the load flag to 1.
 */
using UnityEngine;
using System.Collections;

public class Main_menue : MonoBehaviour
{
		public GameObject chrc, play, duck;
		public AudioSource bg_sound, click;
				
		void Start ()
		{
				if (!bg_sound.isPlaying)
						bg_sound.Play ();
		PlayerPrefs.SetInt("load",0);
				transform.GetChild (1).gameObject.SetActive (false);	
				iTween.MoveTo (chrc, iTween.Hash ("x", 3.35f, "time", 1f, "easetype", iTween.EaseType.easeInOutBack));
				// Play waits out the character's 1 s slide before it enters, then pulses through
				// the pingPong scale started below.
				iTween.MoveTo (play, iTween.Hash ("x", 0f, "time", 1f, "delay", 1f, "easetype", iTween.EaseType.easeInOutBack));
				iTween.MoveTo (duck, iTween.Hash ("x", -3f, "time", 10f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
				iTween.ShakeRotation (duck, iTween.Hash ("amount", new Vector3 (5, 5, 5), "time", 3f, "delay", 0.5f, "looptype", iTween.LoopType.loop));
		
		iTween.ScaleTo (play, iTween.Hash ("Scale", new Vector3(1.2f, 1.2f, 1), "Time", 0.5f, "easetype", iTween.EaseType.easeInOutBack, "looptype", iTween.LoopType.pingPong));
		}
		
		void Update ()
		{
				if (PlayerPrefs.GetInt ("load") == 1) {
			PlayerPrefs.SetInt("load",0);
						Application.LoadLevel ("Selection");
				
				}
		}
		
		IEnumerator main_btns (int btn)
		{
				switch (btn) {
				case 1:
						click.Play ();
						yield return new WaitForSeconds (1f);
						// Child 1 appears 1 s after the click; a btn value other than 1 to 3
						// matches no case and does nothing.
						transform.GetChild (1).gameObject.SetActive (true);
						break;
						
						
				case 2:
						click.Play ();
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game");
						break;
				
				case 3:
						click.Play ();
						Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
						break;
			
				
				}
		}
}
