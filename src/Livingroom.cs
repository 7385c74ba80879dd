/*
 * Runs the living-room repair level as a chain of taps, coroutines and tweens. Each step hides the
 * hint hand, disables its own button, plays its effect, then moves hand2 to the next target and
 * enables it. onpower closes the TV panel and opens the way to the aquarium, whose steps onanim
 * and ontap make the cut and the bottle draggable by adding Drag at run time. Start clears
 * pianoctr and cellctr on the GameManager singleton; play and replay record Level6Lock before
 * loading scene 0 or 1.
 */
using UnityEngine;
using System.Collections;

public class Livingroom : MonoBehaviour {

    public GameObject pianobg;
    public GameObject tvbg;
    public GameObject aqbg;

	// Use this for initialization
    void Start()
    {
        Camera.main.aspect = 1.5f;
        // These counters live on the static singleton and survive scene loads, so they are zeroed
        // on every entry to the scene.
        GameManager.Instance.pianoctr = 0;
        GameManager.Instance.cellctr = 0;
    }

    public void onpianobtn()
    {       
        GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("pianobtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("pianobtn").GetComponent<BoxCollider>().enabled = false;
        pianobg.SetActive(true);
    }
    public void ontvbtn()
    {
        GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("tvbtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("tvbtn").GetComponent<BoxCollider>().enabled = false;
        tvbg.SetActive(true);
    }
    public void glue1()
    {
        GameObject.Find("broken_1").GetComponent<SpriteRenderer>().enabled = false;

    }
    /// <summary>
    /// Takes about two seconds: the glue leaves to x -9.21 over 1 s, then "back remote" slides in
    /// to -3.72 over the next second, and only after both waits does the hint hand reappear at
    /// (-2.43, -0.94).
    /// </summary>
    IEnumerator glue2()
    {
        GameObject.Find("broken_2").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("gluel").GetComponent<Animator>().enabled = false;
        iTween.MoveTo(GameObject.Find("gluel"), iTween.Hash("x", -9.21f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(1f);
        iTween.MoveTo(GameObject.Find("back remote"), iTween.Hash("x", -3.72f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(1f);
        GameObject.Find("hand2").transform.localPosition = new Vector2(-2.43f, -0.94f);
        GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = true;
    }
    public void ongluebtn()
    {
        GameObject.Find("gluebtn").GetComponent<tk2dButton>().enabled = false;
        iTween.MoveTo(GameObject.Find("gluel"), iTween.Hash("x", 3.74f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.MoveTo(GameObject.Find("gluebtn"), iTween.Hash("x", 5.97f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
    }
    /// <summary>
    /// The one-second wait keeps the working screen visible before the TV panel closes and the hint
    /// moves to the aquarium at (-1.61, 0.4).
    /// </summary>
    IEnumerator onpower()
    {

        GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("power").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("working").GetComponent<SpriteRenderer>().enabled = true;
        yield return new WaitForSeconds(1f);      
        tvbg.SetActive(false);
        GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
        GameObject.Find("TaskP12").GetComponent<ParticleSystem>().Play();
        GameObject.Find("TaskP1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("working1").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("hand2").transform.localPosition = new Vector2(-1.61f, 0.4f);
        GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("aquariumbtn").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("aquariumbtn").GetComponent<BoxCollider>().enabled = true;
    }
    public void onaqbtn()
    {
        GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("aquariumbtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("aquariumbtn").GetComponent<BoxCollider>().enabled = false;
        aqbg.SetActive(true);
        // glueaq takes 2 s to reach x 3.35, twice as long as the other slides.
        iTween.MoveTo(GameObject.Find("glueaq"), iTween.Hash("x", 3.35f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));

    }
    /// <summary>
    /// AddComponent adds a new Drag on each call, so a second call would leave the cut with two
    /// Drag components.
    /// </summary>
    public void onanim()
    {
        GameObject.Find("glueaq").GetComponent<Animator>().enabled = false;
        GameObject.Find("glue").GetComponent<SpriteRenderer>().enabled = true;
        iTween.MoveTo(GameObject.Find("glueaq"), iTween.Hash("x", -6.49f, "y", 0.67f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));

        GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("cut").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("cut").AddComponent<Drag>();
    }
    /// <summary>
    /// Fills the bottle for a fixed 3 s while its animation, sound and water particles run, then
    /// stops all three and gives the bottle a BoxCollider and Drag. The aquarium's collider and the
    /// hand3 hint are enabled at the same moment. As with onanim, a second call would add duplicate
    /// components.
    /// </summary>
    public IEnumerator ontap()
    {
        Debug.Log("in tap");
        GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("tap").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("watersound").GetComponent<AudioSource>().Play();
        GameObject.Find("waterpart").GetComponent<ParticleSystem>().Play();
        GameObject.Find("bottle").GetComponent<Animator>().enabled = true;
        yield return new WaitForSeconds(3f);

        GameObject.Find("bottle").GetComponent<Animator>().enabled = false;
        GameObject.Find("watersound").GetComponent<AudioSource>().Stop();
        GameObject.Find("waterpart").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("bottle").AddComponent<BoxCollider>();
        GameObject.Find("bottle").AddComponent<Drag>();
        GameObject.Find("aquarium").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = true;

    }
    /// <summary>
    /// play and replay mark the level the same way and differ only in the scene they load; in
    /// Selectionscene, Level6Lock only shows the last done mark and unlocks no button.
    /// </summary>
    public void play()
    {
        if (PlayerPrefs.GetInt("Level6Lock") == 0)
        {
            PlayerPrefs.SetInt("Level6Lock", 1);

        }
        Application.LoadLevel(0);
    }
    public void rateus()
    {
        TsAdsManager.RateUs();
    }
    public void replay()
    {
        if (PlayerPrefs.GetInt("Level6Lock") == 0)
        {
            PlayerPrefs.SetInt("Level6Lock", 1);

        }
        Application.LoadLevel(1);
    }
	// Update is called once per frame
	void Update () {
	
	}
}
