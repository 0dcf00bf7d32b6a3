/*
 * Runs a level-selection screen. On start it enables and animates the buttons for levels 1 through
 * the saved "unlock" count. Escape goes back to "main_page", and select_level saves the chosen
 * level and loads its scene.
 */
using System.Collections;
using UnityEngine;

public class selection_scrpt : MonoBehaviour
{
    public AudioSource click;
    // Use this for initialization
    void Start()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so with no "unlock" saved, no level
        // button is enabled or animated.
        for (int i = 1 ; i <= PlayerPrefs.GetInt("unlock") ; i++) {
            GameObject.Find("level_" + i).GetComponent<tk2dButton>().enabled = true;
            iTween.ScaleTo(GameObject.Find("level_" + i), iTween.Hash(
                    "Scale", new Vector3(2.5f,2.5f,1),
                    "time", 3f,
                    "easetype", iTween.EaseType.easeInOutBack)
                );
            iTween.RotateTo(GameObject.Find("level_"+i),iTween.Hash(
                    "z",-7f,
                    "time",1f,
                    "looptype",iTween.LoopType.pingPong
                ));
        }
    }

    // Update is called once per frame
    void Update()
    {
        if(Input.GetKey(KeyCode.Escape))
        {
            Application.LoadLevel("main_page");
            Destroy(GameObject.Find("bg_sound"));
        }
    }



    IEnumerator select_level(int level)
    {
        click.Play();
        // The saved "level" is what go_to_next later compares with "unlock" to decide whether to
        // raise it.
        PlayerPrefs.SetInt("level", level);
        // The half-second wait lets the click sound play before the scene changes.
        yield return new WaitForSeconds(.5f);
        Application.LoadLevel("Scene_" + level);
    }

}
