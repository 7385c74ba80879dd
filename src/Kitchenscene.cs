/*
 * Drives the kitchen repair level: tool buttons slide tools in or open task panels, and Update
 * polls sprite alpha to detect when the dirt and ice tasks are done. Completion state lives in
 * flag and flag1 on the GameManager singleton, which Start clears. Each completion stops its
 * sound, puts its tool away, disables colliders, moves a hint hand to the next task and enables
 * that task's button. play marks the level done in PlayerPrefs and loads scene 1.
 */
using UnityEngine;
using System.Collections;

public class Kitchenscene : MonoBehaviour {

    /// <summary>
    /// Fridge task panel, opened by onfridgebtn and closed again by bgoff after its delay.
    /// </summary>
    public GameObject bg1; 
    public GameObject fanbg; 
    public GameObject rodbg;
    public GameObject tablebg;

	// Use this for initialization
	void Start () {
        Camera.main.aspect = 1.5f;
        // GameManager is a static singleton that survives scene loads, so these flags must be
        // cleared here; otherwise a replay would find them already true and Update would skip both
        // completion blocks.
        GameManager.Instance.flag = false;
        GameManager.Instance.flag1 = false;
        GameManager.Instance.sawctr = 0;
	}

    public void onclothbtn()
    {
        GameObject.Find("clothbtn").GetComponent<tk2dButton>().enabled = false;
        // The button slides off to local x -6.46 while the cloth slides in to 3.996 over the same
        // second; disabling tk2dButton first stops further taps from restarting the tweens.
        iTween.MoveTo(GameObject.Find("clothbtn"), iTween.Hash("x", -6.46f, "time", 1f, "easetype",iTween.EaseType.linear, "islocal", true));
        iTween.MoveTo(GameObject.Find("cloth1"), iTween.Hash("x", 3.996f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
      
    }
    public void onfridgebtn()
    {
        
        GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled=false;
        GameObject.Find("fridgebtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("fridgebtn").GetComponent<BoxCollider>().enabled = false;
        bg1.SetActive(true);
        
    }
    public void ondryerbtn()
    {
        GameObject.Find("dryerbtn").GetComponent<tk2dButton>().enabled = false;
        // icecollide is enabled only once the dryer is on its way; the ice check in Update
        // disables it again together with the dryer's colliders.
        GameObject.Find("icecollide").GetComponent<BoxCollider>().enabled = true;
        iTween.MoveTo(GameObject.Find("dryerbtn"), iTween.Hash("x", 6.06f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.MoveTo(GameObject.Find("fridgedryer"), iTween.Hash("x",1.6f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
       
    }
    public void onfanbtn()
    {
        GameObject.Find("fanbtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = false;
        fanbg.SetActive(true);

    }
    public void onrodbtn()
    {
        GameObject.Find("rodbtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = false;
        rodbg.SetActive(true);
        iTween.MoveTo(GameObject.Find("center"), iTween.Hash("x", 3.12f, "time", 1.2f, "easetype", iTween.EaseType.linear, "islocal", true));

    }
    /// <summary>
    /// Waits a fixed 3 s before closing the fridge panel, then plays the task sound and particles
    /// and moves the hint hand to (-1.33, -1.35) beside the table button, which it re-enables along
    /// with its collider.
    /// </summary>
    public IEnumerator bgoff()
    {
        yield return new WaitForSeconds(3f);      
        bg1.SetActive(false);
        GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
        GameObject.Find("TaskP12").GetComponent<ParticleSystem>().Play();
        GameObject.Find("TaskP1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("hand1").transform.localPosition = new Vector2(-1.33f, -1.35f);
        GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("tablebtn").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("tablebtn").GetComponent<BoxCollider>().enabled = true;
    }
    public void onsawbtn()
    {
        GameObject.Find("sawbtn").GetComponent<tk2dButton>().enabled = false;
        iTween.MoveTo(GameObject.Find("sawbtn"), iTween.Hash("x", -6.46f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.MoveTo(GameObject.Find("sawobj"), iTween.Hash("x", 2.11f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
    }
    public void ontablebtn()
    {
        GameObject.Find("tablebtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("tablebtn").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = false;
        tablebg.SetActive(true);
        
    }
    /// <summary>
    /// PlayerPrefs.GetInt returns 0 for a missing key, so the first completion writes 1;
    /// Selectionscene reads Level5Lock == 1 to show the fourth done mark and unlock Lock4.
    /// </summary>
    public void play()
    {
            if (PlayerPrefs.GetInt("Level5Lock") == 0)
            {
                PlayerPrefs.SetInt("Level5Lock", 1);

            }

        Application.LoadLevel(1);
    }
	// Update is called once per frame
    void Update()
    {
        // The dirt's alpha is lowered elsewhere; once it reaches 0 this test stays true on every
        // later frame, so flag limits the completion block to a single run.
        if (GameObject.Find("dirt").GetComponent<SpriteRenderer>().color.a <= 0)
        {
            if (!GameManager.Instance.flag)
            {
                GameObject.Find("rubsound").GetComponent<AudioSource>().Stop();

                // Drops the cloth to (0.85, -5.65) with an elastic ease; removing Drag and the
                // collider keeps the player from grabbing it again while it falls.
                iTween.MoveTo(GameObject.Find("cloth1"), iTween.Hash("x", 0.85f, "y", -5.65f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic,
                    "oncomplete", string.Empty, "oncompletetarget", this.gameObject));


                GameObject.Find("cloth1").GetComponent<BoxCollider>().enabled = false;

                Destroy(GameObject.Find("cloth1").GetComponent<Drag>());

                GameManager.Instance.flag = true;
                GameObject.Find("dirt").GetComponent<BoxCollider>().enabled = false;

                // Hands over to the mirror task by switching on its colliders and showing the
                // animated hint hand.
                GameObject.Find("brokenmirror").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("brokencollider").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("hand").GetComponent<Animator>().enabled = true;
                
                
            }
        }


        // GameObject.Find returns null for inactive objects, so dirt and all four ice objects must
        // stay active for the whole scene or these per-frame lookups throw. The nested ifs stop at
        // the first ice piece that is still visible.
        if (GameObject.Find("fridgeice1").GetComponent<SpriteRenderer>().color.a <= 0)
            if (GameObject.Find("fridgeice2").GetComponent<SpriteRenderer>().color.a <= 0)
                if (GameObject.Find("fridgeice3").GetComponent<SpriteRenderer>().color.a <= 0)
                    if (GameObject.Find("fridgeice4").GetComponent<SpriteRenderer>().color.a <= 0)
                        if (!GameManager.Instance.flag1)
                        {
                            GameObject.Find("steamsound").GetComponent<AudioSource>().Stop();

                            GameObject.Find("icecollide").GetComponent<BoxCollider>().enabled = false;
                            GameObject.Find("fridgedryer").GetComponent<BoxCollider>().enabled = false;
                            GameObject.Find("dryercollide").GetComponent<BoxCollider>().enabled = false;

                            // Drag is removed before the tween so the dryer cannot be pulled back
                            // while it drops to (0.85, -7.36).
                            Destroy(GameObject.Find("fridgedryer").GetComponent<Drag>());
                            iTween.MoveTo(GameObject.Find("fridgedryer"), iTween.Hash("x", 0.85f, "y", -7.36f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic,
                                   "oncomplete", string.Empty, "oncompletetarget", this.gameObject));
                            
                            GameObject.Find("steampart").GetComponent<ParticleSystem>().Stop();

                            
                            GameManager.Instance.flag1 = true;

                            // Points the hint at the fan and enables fanbtn, making the fan the
                            // next task after the ice is cleared.
                            GameObject.Find("hand1").transform.localPosition = new Vector2(-2.07f, 0.15f);
                            GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = true;

                            GameObject.Find("fanbtn").GetComponent<tk2dButton>().enabled = true;
                        }
    }
}
