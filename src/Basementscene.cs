/*
 * Drives a basement repair scene. Start sets the camera aspect and clears the counters and flag on
 * the shared GameManager.Instance. The room buttons then open one of three close-up views held in
 * bg1, bg2 and bg3, and each opener hides the hint hand and switches off the room buttons.
 * onstitch2 later closes the sofa view, plays the task effects and re-enables only the cupboard
 * button. Tool buttons slide themselves away and slide their tool in. Update waits for the dirt
 * sprite to fade out and then, once, hands off to the glass layer and lift door; play saves the
 * unlock and loads scene 1.
 */
using UnityEngine;
using System.Collections;

public class Basementscene : MonoBehaviour 
{
	/// <summary>
	/// Close-up views toggled with SetActive: bg1 by the sofa coroutine and onstitch2, bg2 by
	/// oncbbtn, bg3 by onstairbtn.
	/// </summary>
	public GameObject bg1;
	public GameObject bg2;
	public GameObject bg3;

	// Use this for initialization
	void Start () 
	{
		// Aspect is width over height, so 1.5 draws a view 10 units tall as 15 units wide.
		Camera.main.aspect=1.5f;
		// These values live on the shared GameManager.Instance, so they are reset here; Update
		// below relies on flag starting false to fire its one-shot block.
		GameManager.Instance.stitchctr=0;
		GameManager.Instance.gluectr=0;
		GameManager.Instance.flag=false;
		GameManager.Instance.hammerctr=0;
		GameManager.Instance.hammerctr1=0;
		GameManager.Instance.nailctr=0;
	}
	/// <summary>
	/// Each one-second wait matches the one-second tween before it, so springbroken1 finishes
	/// moving before springbroken starts, and the hand reappears only after both are done.
	/// </summary>
	IEnumerator onsofabtn()
	{
		// Turns off both the tk2dButton and the BoxCollider of all three room buttons, so none of
		// them responds while a view is open; oncbbtn and onstairbtn repeat the same lockout.
		GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("cupbordbtn").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("sofabtn").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("stairbtn").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("cupbordbtn").GetComponent<BoxCollider>().enabled=false;
		GameObject.Find("sofabtn").GetComponent<BoxCollider>().enabled=false;
		GameObject.Find("stairbtn").GetComponent<BoxCollider>().enabled=false;
		// Activated before the lookups below, because GameObject.Find skips inactive objects and
		// would miss the springs if they sit under bg1.
		bg1.SetActive(true);
		yield return new WaitForSeconds(1f);
		// With islocal set, only the local x changes, to 0.8 over one second; y and z stay where
		// they are.
		iTween.MoveTo(GameObject.Find("springbroken1"),iTween.Hash("x",0.8f,"time",1f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds(1f);
		iTween.MoveTo(GameObject.Find("springbroken"),iTween.Hash("x",-0.7f,"time",1f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds(1f);
		GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=true;
	}
	public void oncbbtn()
	{
		GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("cupbordbtn").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("sofabtn").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("stairbtn").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("cupbordbtn").GetComponent<BoxCollider>().enabled=false;
		GameObject.Find("sofabtn").GetComponent<BoxCollider>().enabled=false;
		GameObject.Find("stairbtn").GetComponent<BoxCollider>().enabled=false;
		bg2.SetActive(true);
	}

	public void onstairbtn()
	{
		GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("cupbordbtn").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("sofabtn").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("stairbtn").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("cupbordbtn").GetComponent<BoxCollider>().enabled=false;
		GameObject.Find("sofabtn").GetComponent<BoxCollider>().enabled=false;
		GameObject.Find("stairbtn").GetComponent<BoxCollider>().enabled=false;
		bg3.SetActive(true);
	}

	/// <summary>
	/// Freezes GameObject1's Animator where it stands and passes the stitching to GameObject2 by
	/// enabling its collider. It also swaps the plain needle for the threaded and colliding needle
	/// sprites.
	/// </summary>
	public void onstitch1()
	{
		GameObject.Find("GameObject1").GetComponent<Animator>().enabled=false;
		GameObject.Find("GameObject2").GetComponent<BoxCollider>().enabled=true;
		GameObject.Find("needlecollide").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("needle").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("needle_threadcollide").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("needlecollide").GetComponent<BoxCollider>().enabled=true;
	}
	/// <summary>
	/// Finishes the sofa task: hides the needles, holes and springs, then closes bg1 and plays the
	/// task sound and both particle systems. Only the cupboard button is reopened, and the sofa and
	/// stair buttons stay off.
	/// </summary>
	public void onstitch2()
	{
		GameObject.Find("GameObject2").GetComponent<Animator>().enabled=false;
		GameObject.Find("needlecollide").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find("needle1").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("needle_thread1").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("hole").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("hole1").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("spring1").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("spring2").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("spring3").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("spring4").GetComponent<SpriteRenderer>().enabled=false;

		bg1.SetActive(false);
		GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
		GameObject.Find("TaskP12").GetComponent<ParticleSystem>().Play();
		GameObject.Find("TaskP1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("cupbordbtn").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("cupbordbtn").GetComponent<BoxCollider>().enabled=true;
		// The Vector2 converts to a Vector3 with z set to 0, so the hand lands at local (6.59,
		// 2.45, 0).
		GameObject.Find("hand").transform.localPosition=new Vector2(6.59f,2.45f);
		GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=true;
	}


	/// <summary>
	/// Disables the button, slides it out to local x -6.46 and slides the cloth in to local x
	/// 3.996, both over one second. The glue and hammer handlers follow the same pattern with their
	/// own targets.
	/// </summary>
	public void onclothbtn()
	{
		GameObject.Find("clothbtn").GetComponent<tk2dButton>().enabled=false;
		iTween.MoveTo(GameObject.Find("clothbtn"),iTween.Hash("x",-6.46f,"time",1f,"easetype",iTween.EaseType.linear,"islocal",true));
		iTween.MoveTo(GameObject.Find("cloth"),iTween.Hash("x",3.996f,"time",1f,"easetype",iTween.EaseType.linear,"islocal",true));
	}
	public void ongluebtn()
	{
		GameObject.Find("gluebtn").GetComponent<tk2dButton>().enabled=false;
		iTween.MoveTo(GameObject.Find("gluebtn"),iTween.Hash("x",-6.46f,"time",1f,"easetype",iTween.EaseType.linear,"islocal",true));
		iTween.MoveTo(GameObject.Find("glue"),iTween.Hash("x",3.996f,"time",1f,"easetype",iTween.EaseType.linear,"islocal",true));
	}
	public void onhammerbtn()
	{
		GameObject.Find("hammerbtn").GetComponent<tk2dButton>().enabled=false;
		iTween.MoveTo(GameObject.Find("hammerbtn"),iTween.Hash("x",-6.46f,"time",1f,"easetype",iTween.EaseType.linear,"islocal",true));
		iTween.MoveTo(GameObject.Find("hammer"),iTween.Hash("x",-2f,"time",1f,"easetype",iTween.EaseType.linear,"islocal",true));
	}
	/// <summary>
	/// PlayerPrefs.GetInt returns 0 for a missing key, so the first finish stores Level4Lock as 1
	/// and any nonzero value is left alone. Scene index 1 in the build list is then loaded.
	/// </summary>
	public void play()
	{
		if(PlayerPrefs.GetInt("Level4Lock")==0)
		{
			PlayerPrefs.SetInt("Level4Lock",1);
		}
		Application.LoadLevel(1);
	}
	// Update is called once per frame
	void Update () 
	{
		// Runs once: the check needs the dirt fully transparent and flag false, and the block sets
		// flag true, so later frames skip it.
		if(GameObject.Find("dirt").GetComponent<SpriteRenderer>().color.a<=0f && GameManager.Instance.flag==false)
		{
			GameObject.Find("rubsound").GetComponent<AudioSource>().Stop();
			// Without islocal, the cloth drops to world (0.85, -5.65) with an elastic ease.
			iTween.MoveTo(GameObject.Find("cloth"),iTween.Hash("x",0.85f,"y",-5.65f,"time",1f,"easetype",iTween.EaseType.easeOutElastic,  "oncomplete", string.Empty, "oncompletetarget", gameObject));
			GameObject.Find("cloth").GetComponent<BoxCollider>().enabled=false;
			// Removing the Drag component and the collider takes the cloth out of play once the
			// dirt is gone.
			Destroy(GameObject.Find("cloth").GetComponent<Drag>());
			GameManager.Instance.flag=true;
			GameObject.Find("dirt").GetComponent<BoxCollider>().enabled=false;
			// Enabling the glass layer's collider opens the next step, and the lift door slides to
			// local (3.24, -0.38).
			GameObject.Find("glass layer").GetComponent<BoxCollider>().enabled=true;
			iTween.MoveTo(GameObject.Find("liftdoor"),iTween.Hash("x",3.24f,"y",-0.38f,"time",1f,"easetype",iTween.EaseType.linear,"islocal",true));
		}
	}
}
