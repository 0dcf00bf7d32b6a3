/*
 * Shows and hides the exit panel. Holding Escape moves the "exit" object to the origin and
 * disables the Play, Rate and More buttons, and exit_btns handles the choices on the panel.
 */
using UnityEngine;

public class exit_script : MonoBehaviour
{

		// Use this for initialization
		void Start ()
		{
				
		}
		
		// Update is called once per frame
		void Update ()
		{
				// GetKey is true on every frame the key is held, so this block runs again each
				// frame until Escape is released.
				if (Input.GetKey (KeyCode.Escape)) {
						GameObject.Find ("exit").transform.position = new Vector2 (0f, 0f);
						GameObject.Find ("Play").GetComponent<tk2dButton> ().enabled = false;
						GameObject.Find ("Rate").GetComponent<tk2dButton> ().enabled = false;
						GameObject.Find ("More").GetComponent<tk2dButton> ().enabled = false;
				}
		}
		void exit_btns (int btn)
		{
				switch (btn) {
				 

				case 1:
						Debug.Log ("rate");
						Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.game");
						break;
						
				case 2:
						Debug.Log ("no");
						Application.Quit ();
						break;
				case 3:
						Debug.Log ("nthng");
						// Case 3 undoes the Escape block: the panel moves to x = 20 and the three
						// buttons work again.
						GameObject.Find ("exit").transform.position = new Vector2 (20f, 0f);
						GameObject.Find ("Play").GetComponent<tk2dButton> ().enabled = true;
						GameObject.Find ("Rate").GetComponent<tk2dButton> ().enabled = true;
						GameObject.Find ("More").GetComponent<tk2dButton> ().enabled = true;
				break;
			case 4:
						Debug.Log ("more");
						Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
						break;
				}
		}
}
