/*
 * Runs a tractor-washing level as a chain of tools. Start resets the GameManager counters and the
 * "load" flag, starts the fan and bar animations, disables every item and tool, and after 1.6 s
 * unlocks item 1. Picking an item (tools_work) slides its tool in, and add_drag_tool then enables
 * that tool's collider. tool_work runs the matching tool_N_work coroutine. Each of these finishes
 * its step, slides its tool off to x 9 and unlocks the next item. tool_5_work reveals next, and
 * go_to_next raises the unlock count and shows child 1.
 */
using System.Collections;
using UnityEngine;

public class tractor_wash : MonoBehaviour
{
    /// <summary>
    /// items and tools are used in parallel by index, and Start touches indices 0 to 5, so each
    /// array needs at least six entries.
    /// </summary>
    public GameObject[] items;
    public GameObject[] tools;
    public GameObject water_drops, fan_1, fan_2, bar, tyr1, tyr2, drop1, drop2, trctr, next, ind;
    public ParticleSystem cmplt_part,gud_job_part;
    public AudioSource air,click,drop,compltSnd,gd1,gd2;
    /// <summary>
    /// Because Start returns IEnumerator, Unity runs it as a coroutine, so the 1.6 s wait delays
    /// only the unlocking of item 1.
    /// </summary>
    IEnumerator Start()
    {
        PlayerPrefs.SetInt("load", 0);
        // Child 1 stays hidden until the end of go_to_next.
        gameObject.transform.GetChild(1).gameObject.SetActive(false);
        GameManager.Instance.i_t_tool_check = 0;
        GameManager.Instance.i_leaf_count = 0;
        GameManager.Instance.i_t_tool = 0;
        // With looptype "loop" and speed instead of time, both fans keep spinning for the whole
        // scene.
        iTween.RotateBy(fan_1, iTween.Hash(
                "z", -350f,
                "speed", 100f,
                "looptype", "loop",
                "easetype", "linear"
            ));
        iTween.RotateBy(fan_2, iTween.Hash(
               "z", -350f,
               "speed", 100f,
               "looptype", "loop",
               "easetype", "linear"
           ));
        iTween.MoveTo(bar, iTween.Hash(
                "x", -4.27f,
                "time", 1f,
                "delay", .5f,
                "easetype", iTween.EaseType.easeInOutBack
            ));
        // The bound i <= 5 covers indices 0 through 5.
        for (int i = 0 ; i <= 5 ; i++) {
            items[i].GetComponent<tk2dButton>().enabled = false;
            tools[i].GetComponent<BoxCollider>().enabled = false;
        }
        yield return new WaitForSeconds(1.6f);

        // Only item 1 starts enabled. items[0] is never enabled in this class; tools[0] is brought
        // in by tool_2_work instead.
        items[1].GetComponent<tk2dButton>().enabled = true;
        iTween.ScaleTo(items[1], iTween.Hash(
            "scale", new Vector3(1.2f, 1.2f, 1f),
            "time", .5f,
            "looptype",iTween.LoopType.pingPong
            ));

    }
    void Update()
    {
        if(Input.GetKey(KeyCode.Escape))
        {
            Application.LoadLevel("Selection");
        }
        // Start also clears this flag. Clearing it before the load keeps a stale 1 from sending
        // the player back again later.
        if(PlayerPrefs.GetInt("load") == 1)
        {
            PlayerPrefs.SetInt("load", 0);
            Application.LoadLevel("Selection");
        }
    }
    /// <summary>
    /// Disabling the button stops a second tap. Scaling back to 1 over 0.5 s ends the pingPong
    /// pulse. The tool index is stored in GameManager because add_drag_tool is called by iTween
    /// without arguments.
    /// </summary>
    void tools_work(int tool)
    {
        click.Play();
        items[tool].GetComponent<tk2dButton>().enabled = false;
        
            iTween.ScaleTo(items[tool], iTween.Hash(
                "scale", new Vector3(1f, 1f, 1f),
                "time", .5f
                ));
            // OnCompleteTarget sends the add_drag_tool callback to this script, not to the moving
            // tool.
            iTween.MoveTo(tools[tool], iTween.Hash(
                "x", 3.64f,
                "time", 1f,
                "easetype", iTween.EaseType.easeInOutBack,
                "oncomplete", "add_drag_tool",
                "OnCompleteTarget",gameObject
            
                ));
      


        GameManager.Instance.i_c_tool = tool;

    }
    IEnumerator add_drag_tool()
    {
        // ind is moved to the same fixed point that tool_2_work uses when it enables tools[0].
        ind.transform.position = new Vector2(3.85f, -1.95f);
        int tool = GameManager.Instance.i_c_tool;
        yield return new WaitForSeconds(0.1f);
        // The tool reacts to input only once its collider is enabled here, after its slide has
        // finished.
        tools[tool].GetComponent<BoxCollider>().enabled = true;
    }
    public void tool_work(int tool)
    {

        // The coroutine is picked by name, so tool 1 runs tool_1_work and 21 runs tool_21_work.
        // The number passed must match an existing method name.
        StartCoroutine("tool_" + tool + "_work");
    }
    /// <summary>
    /// Inflates tyr2 and then tyr1, each over 1 s with the air sound. Each tyre snaps back to scale
    /// 1 with a new sprite. tools[1] moves to x -0.9 between the two tyres, then leaves to x 9 and
    /// item 2 is unlocked.
    /// </summary>
    IEnumerator tool_1_work()
    {
        yield return new WaitForSeconds(.1f);
        iTween.ScaleTo(tyr2, iTween.Hash(
            "scale", new Vector3(1.2f, 1.2f, 1f),
                "time", 1f
            ));
        air.Play();
        yield return new WaitForSeconds(1f);
        iTween.ScaleTo(tyr2, iTween.Hash(
            "scale", new Vector3(1f, 1f, 1f),
                "time", .1f
            ));
        tyr2.GetComponent<tk2dSprite>().SetSprite("tire2");

        cmplt_part.Play();
        compltSnd.Play();
        air.Stop();
        yield return new WaitForSeconds(.5f);
        iTween.MoveTo(tools[1], iTween.Hash(
            "x", -0.9f,
                "time", 1f,
                "easetype", iTween.EaseType.easeInOutBack
            ));
        yield return new WaitForSeconds(1f);
        air.Play();
        iTween.ScaleTo(tyr1, iTween.Hash(
            "scale", new Vector3(1.2f, 1.2f, 1f),
                "time", 1f
            ));
        yield return new WaitForSeconds(1f);
        iTween.ScaleTo(tyr1, iTween.Hash(
            "scale", new Vector3(1f, 1f, 1f),
                "time", .1f
            ));
        tyr1.GetComponent<tk2dSprite>().SetSprite("tire1");
        air.Stop();
        cmplt_part.Play();
        compltSnd.Play();
        yield return new WaitForSeconds(.5f);
        iTween.MoveTo(tools[1], iTween.Hash(
            "x", 9f,
                "time", 1f,
                "easetype", iTween.EaseType.easeInOutBack
            ));
        items[2].GetComponent<tk2dButton>().enabled = true;


        iTween.ScaleTo(items[2], iTween.Hash(
            "scale", new Vector3(1.2f, 1.2f, 1f),
            "time", .5f,
            "looptype", iTween.LoopType.pingPong
            ));

    }
    /// <summary>
    /// Drops drop1 and drop2 onto the tractor with a 0.5 s stagger. It then sends tools[2] away and
    /// brings tools[0] in.
    /// </summary>
    IEnumerator tool_2_work()
    {
        yield return new WaitForSeconds(.1f);
        iTween.MoveTo(drop1, iTween.Hash(
            "x", -.33f,
            "y", 0.08f,
                "Time", 1f,
                "easetype", iTween.EaseType.easeOutBack
            ));
        iTween.MoveTo(drop2, iTween.Hash(
            "x", -.54f,
            "y", 0.01f,
                "Time", 1f,
                "delay", .5f,
                "easetype", iTween.EaseType.easeOutBack
            ));
        iTween.ScaleTo(drop1, iTween.Hash(
            "scale", new Vector3(1f, 1f, 1f),
                "time", 1f
            ));
        iTween.ScaleTo(drop2, iTween.Hash(
            "scale", new Vector3(1f, 1f, 1f),
                "time", 1f,
                "delay", .5f
            ));
        drop.Play();
        yield return new WaitForSeconds(1.5f);
        // drop2 finishes at 0.5 s delay + 1 s = 1.5 s, so both drops are in place before they are
        // parented to trctr and start following it.
        drop1.transform.parent = trctr.transform;
        drop2.transform.parent = trctr.transform;


        cmplt_part.Play();
        compltSnd.Play();
        yield return new WaitForSeconds(.2f);
        iTween.MoveTo(tools[2], iTween.Hash(
            "x", 9f,
                "time", 1f,
                "easetype", iTween.EaseType.easeInOutBack
            ));
        yield return new WaitForSeconds(1f);
        iTween.MoveTo(tools[0], iTween.Hash(
            "x", 3.64f,
                "time", 1f,
                "easetype", iTween.EaseType.easeInOutBack
            ));
        // Waiting 1.1 s lets the 1 s slide of tools[0] finish before its collider is enabled.
        yield return new WaitForSeconds(1.1f);
        ind.transform.position = new Vector2(3.85f, -1.95f);
        tools[0].GetComponent<BoxCollider>().enabled = true;
    }
    /// <summary>
    /// Finishes the tools[0] step that tool_2_work set up, then unlocks item 3.
    /// </summary>
    IEnumerator tool_21_work()
    {
        cmplt_part.Play();
        compltSnd.Play();
        yield return new WaitForSeconds(.5f);
        iTween.MoveTo(tools[0], iTween.Hash(
            "x", 9f,
                "time", 1f,
                "easetype", iTween.EaseType.easeInOutBack
            ));
        items[3].GetComponent<tk2dButton>().enabled = true;
        iTween.ScaleTo(items[3], iTween.Hash(
            "scale", new Vector3(1.2f, 1.2f, 1f),
            "time", .5f,
            "looptype", iTween.LoopType.pingPong
            ));

    }
    /// <summary>
    /// Each of tool_3_work and tool_4_work follows the same pattern: play the completion effect,
    /// send tools[N] to x 9 and start item N+1 pulsing.
    /// </summary>
    IEnumerator tool_3_work()
    {
        cmplt_part.Play();
        compltSnd.Play();

        yield return new WaitForSeconds(.5f);
        iTween.MoveTo(tools[3], iTween.Hash(
            "x", 9f,
                "time", 1f,
                "easetype", iTween.EaseType.easeInOutBack
            ));
        items[4].GetComponent<tk2dButton>().enabled = true;
        iTween.ScaleTo(items[4], iTween.Hash(
            "scale", new Vector3(1.2f, 1.2f, 1f),
            "time", .5f,
            "looptype", iTween.LoopType.pingPong
            ));
    }
    IEnumerator tool_4_work()
    {
        cmplt_part.Play();
        compltSnd.Play();
        yield return new WaitForSeconds(.5f);
        iTween.MoveTo(tools[4], iTween.Hash(
            "x", 9f,
                "time", 1f,
                "easetype", iTween.EaseType.easeInOutBack
            ));
        items[5].GetComponent<tk2dButton>().enabled = true;
        iTween.ScaleTo(items[5], iTween.Hash(
            "scale", new Vector3(1.2f, 1.2f, 1f),
            "time", .5f,
            "looptype", iTween.LoopType.pingPong
            ));
    }
    IEnumerator tool_5_work()
    {
        cmplt_part.Play();
        compltSnd.Play();
        yield return new WaitForSeconds(.5f);
        iTween.MoveTo(tools[5], iTween.Hash(
            "x", 9f,
                "time", 1f,
                "easetype", iTween.EaseType.easeInOutBack
            ));
        // This is the last step: the good-job effects play and next slides in to x 4.
        gud_job_part.Play();
        gd1.Play();
        gd2.Play();
        iTween.MoveTo(next, iTween.Hash(
            "x", 4f,
                "time", 1f,
                "easetype", iTween.EaseType.easeInOutBack
            ));
    }
    IEnumerator go_to_next()
    {

        // Unlock rises only when the player is on the highest unlocked level. For example, level 3
        // with unlock 3 becomes 4, while replaying level 2 leaves it at 3.
        if(PlayerPrefs.GetInt("level") == PlayerPrefs.GetInt("unlock"))
        {
            PlayerPrefs.SetInt("unlock", PlayerPrefs.GetInt("level") + 1);
        }
        // Moving next back to x 9 hides it off screen, and child 1 is shown one second later.
        next.transform.position = new Vector2(9f, 1f);
        yield return new WaitForSeconds(1f);
        gameObject.transform.GetChild(1).gameObject.SetActive(true);
    }


}
