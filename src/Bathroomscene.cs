/*
 * Runs a bathroom repair scene. Start fixes the camera aspect and clears flag and the garbage,
 * wire and germ counters on GameManager.Instance, and the sink, tub and roof buttons each open one
 * close-up view. Update waits for the rust sprite to fade out and then, once, retires the spray,
 * unlocks the lid and slides the screw driver in. FixedUpdate keeps the screen in landscape and
 * polls for a right swipe over the lid while GameManager.Instance.turn3 is set, which opens the
 * bucket and thirteen garbage pieces. A click on this object's collider fixes the bulb and closes
 * bg3, and play saves Level2Lock and loads scene 1.
 */
using UnityEngine;
using System.Collections;

public class Bathroomscene : MonoBehaviour 
{
	public GameObject bg1;
	public GameObject bg2;
	public GameObject bg3;
	// Use this for initialization
	void Start () 
	{
		Camera.main.aspect=1.5f;
		GameManager.Instance.flag=false;
		GameManager.Instance.garbagectr=0;
		GameManager.Instance.wirectr=0;
		GameManager.Instance.germctr=0;
	}
	/// <summary>
	/// Each opener disables only its own button and collider, so the other two stay clickable.
	/// </summary>
	public void onroofbtn()
	{
		GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("roofbtn").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("roofbtn").GetComponent<BoxCollider>().enabled=false;
		bg3.SetActive(true);
	}

	public void onsinkbtn()//sink btn
	{
		GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("sinkbtn").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("sinkbtn").GetComponent<BoxCollider>().enabled=false;
		bg1.SetActive(true);
	}

	public void ontubbtn()
	{
		GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("tubbtn").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("tubbtn").GetComponent<BoxCollider>().enabled=false;
		bg2.SetActive(true);
	}
	public void animmid()
	{
		GameObject.Find("broken").GetComponent<SpriteRenderer>().enabled=false;
	}

	/// <summary>
	/// Stops the drill Animator and sound, waits a second, lowers the drill to local y -5.14, then
	/// waits another second and slides repaircement to local x 1.86. The broken collider is enabled
	/// at once, without waiting for that last tween.
	/// </summary>
	IEnumerator animend()
	{
		GameObject.Find("drill").GetComponent<Animator>().enabled=false;
		GameObject.Find("broken1").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("drillsound").GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds(1f);
		iTween.MoveTo(GameObject.Find("drill"),iTween.Hash("y",-5.14f,"time",1f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds(1f);
		iTween.MoveTo(GameObject.Find("repaircement"),iTween.Hash("x",1.86f,"time",1f,"easetype",iTween.EaseType.linear,"islocal",true));
		GameObject.Find("broken").GetComponent<BoxCollider>().enabled=true;
	}
	/// <summary>
	/// Declared as IEnumerator, this mouse-down handler runs as a coroutine when this object's
	/// collider is clicked. The one-second wait keeps the green light on bulbbroken in view before
	/// bg3 closes.
	/// </summary>
	IEnumerator OnMouseDown()
	{
		GameObject.Find("handb2").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("bulbbroken").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("btnsound").GetComponent<AudioSource>().Play();
		// Copies the sprite from greenlight onto bulbbroken instead of swapping objects.
		GameObject.Find("bulbbroken").GetComponent<SpriteRenderer>().sprite = GameObject.Find("greenlight").GetComponent<SpriteRenderer>().sprite;
		yield return new WaitForSeconds(1f);
		GameObject.Find("broken1b").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("greenlight1").GetComponent<SpriteRenderer>().enabled=true;
		bg3.SetActive(false);
		GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
		GameObject.Find("TaskP12").GetComponent<ParticleSystem>().Play();
		GameObject.Find("TaskP1").GetComponent<ParticleSystem>().Play();
		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",3.81f,"time",1f,"easetype",iTween.EaseType.linear,"islocal",true));
	}
	public void play()
	{
		if(PlayerPrefs.GetInt("Level2Lock")==0)
		{
			PlayerPrefs.SetInt("Level2Lock",1);
		}
		Application.LoadLevel(1);
	}
	// Update is called once per frame
	void Update () 
	{
		// One-shot: needs rust fully transparent and flag false, and sets flag true inside.
		if(GameObject.Find("rust").GetComponent<SpriteRenderer>().color.a<=0f && GameManager.Instance.flag==false)
		{
			GameObject.Find("spraysound").GetComponent<AudioSource>().Stop();
			iTween.MoveTo(GameObject.Find("spray"),iTween.Hash("x",0.85f,"y",-5.65f,"time",1f,"easetype",iTween.EaseType.easeOutElastic,  "oncomplete", string.Empty, "oncompletetarget", gameObject));
			GameObject.Find("spraycollide").GetComponent<BoxCollider>().enabled=false;
			GameObject.Find("spray").GetComponent<BoxCollider>().enabled=false;
			Destroy(GameObject.Find("spray").GetComponent<Drag>());
			GameManager.Instance.flag=true;

			GameObject.Find("lid").GetComponent<BoxCollider>().enabled=true;
			// No islocal here, so the screw driver moves to world x 3.1.
			iTween.MoveTo(GameObject.Find("screw driver"),iTween.Hash("x",3.1f,"time",1f,"easetype",iTween.EaseType.linear));
			GameObject.Find("rust").GetComponent<BoxCollider>().enabled=false;
		}
	}
	void FixedUpdate()
	{
		// Re-applied every physics step to keep LandscapeLeft. FixedUpdate can run zero or several
		// times per rendered frame, so the swipe poll follows that rate.
		Screen.orientation=ScreenOrientation.LandscapeLeft;
		TouchX();
	}
	void TouchX()
	{
		// Input.mousePosition has z 0, so the converted point sits at the camera's depth.
		// Bounds.Contains tests all three axes, so forcing z to 0 lets it match sprites whose
		// bounds include z 0.
		var point = Camera.main.ScreenToWorldPoint(Input.mousePosition); point.z = 0;
		// Pointer over the lid, a right swipe from Swipe.Instance and turn3 must all hold in the
		// same step.
		if(GameObject.Find("lid").GetComponent<SpriteRenderer>().bounds.Contains(point) && Swipe.Instance.IsSwiping(SwipeDirection.Right) && GameManager.Instance.turn3==true)
		{
			Debug.Log ("Right1");
			iTween.RotateTo(GameObject.Find("topview"),iTween.Hash("z",20f,"time",1f,"easetype",iTween.EaseType.linear));
			GameObject.Find("rotateindicator").GetComponent<SpriteRenderer>().color= new Color(1f,1f,1f,0f);
			iTween.MoveTo(GameObject.Find("lid"),iTween.Hash("x",4.99f,"time",1f,"easetype",iTween.EaseType.linear));
			// Enables the colliders of garbage1 through garbage13, thirteen objects in all; each
			// must exist and be active for Find to return it.
			for(int i=1;i<=13;i++)
			{
				GameObject.Find("garbage"+i).GetComponent<BoxCollider>().enabled=true;
			}
			iTween.MoveTo(GameObject.Find("bucket"),iTween.Hash("x",-3.67f,"time",1f,"easetype",iTween.EaseType.linear));
			// Clearing turn3 stops the block from repeating on later steps.
			GameManager.Instance.turn3=false;
		}
	}
}
