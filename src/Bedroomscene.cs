/*
 * Runs a bedroom repair scene. Start fixes the camera aspect and clears flag, flag1 and three
 * counters on GameManager.Instance, and the cupboard, bed and fan buttons open close-up views bg1,
 * bg2 and bg3. Tool buttons each slide themselves off to local x -6.46 and slide a tool in. Update
 * chains two one-shot stages off sprite alphas. Once the water layer is fully opaque, the spray is
 * retired and the cloth button and dirt are brought in. Once dirt and water are both fully
 * transparent, the duster is retired and the mirror is opened; flag guards the first stage and
 * flag1 the second.
 */
using UnityEngine;

public class Bedroomscene : MonoBehaviour 
{
	public GameObject bg1;
	public GameObject bg2;
	public GameObject bg3;
	// Use this for initialization
	void Start () 
	{
		Camera.main.aspect=1.5f;
		GameManager.Instance.flag=false;
		GameManager.Instance.flag1=false;
		GameManager.Instance.hammerctr=0;
		GameManager.Instance.wirectr=0;
		GameManager.Instance.nailctr=0;
	}

	/// <summary>
	/// Only the cupboard button is disabled here, while the bed and fan openers below turn off all
	/// three buttons.
	/// </summary>
	public void oncbbtn()
	{
		GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("brokencupboardbtn").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("brokencupboardbtn").GetComponent<BoxCollider>().enabled=false;
		bg1.SetActive(true);
	}

	public void onbedbtn()
	{
		GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("brokencupboardbtn").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("brokenbedbtn").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("fanbtn").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("brokencupboardbtn").GetComponent<BoxCollider>().enabled=false;
		GameObject.Find("brokenbedbtn").GetComponent<BoxCollider>().enabled=false;
		GameObject.Find("fanbtn").GetComponent<BoxCollider>().enabled=false;
		bg2.SetActive(true);
	}
	public void onfanbtn()
	{
		GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("brokencupboardbtn").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("brokenbedbtn").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("fanbtn").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("brokencupboardbtn").GetComponent<BoxCollider>().enabled=false;
		GameObject.Find("brokenbedbtn").GetComponent<BoxCollider>().enabled=false;
		GameObject.Find("fanbtn").GetComponent<BoxCollider>().enabled=false;
		bg3.SetActive(true);
	}
	/// <summary>
	/// Slides the spray button out and the spray in to local x 3.996. The handlers below follow the
	/// same pattern and differ only in the tool and its target; the screwdriver and plas11 get both
	/// x and y.
	/// </summary>
	public void onspraybtn()
	{
		GameObject.Find("spraybtn").GetComponent<tk2dButton>().enabled=false;
		iTween.MoveTo(GameObject.Find("spraybtn"),iTween.Hash("x",-6.46f,"time",1f,"easetype",iTween.EaseType.linear,"islocal",true));
		iTween.MoveTo(GameObject.Find("spray"),iTween.Hash("x",3.996f,"time",1f,"easetype",iTween.EaseType.linear,"islocal",true));
	}

	public void onclothbtn()
	{
		GameObject.Find("clothbtn").GetComponent<tk2dButton>().enabled=false;
		iTween.MoveTo(GameObject.Find("clothbtn"),iTween.Hash("x",-6.46f,"time",1f,"easetype",iTween.EaseType.linear,"islocal",true));
		iTween.MoveTo(GameObject.Find("duster"),iTween.Hash("x",3.996f,"time",1f,"easetype",iTween.EaseType.linear,"islocal",true));
	}
	public void onhammerbtn()
	{
		GameObject.Find("hammerbtn").GetComponent<tk2dButton>().enabled=false;
		iTween.MoveTo(GameObject.Find("hammerbtn"),iTween.Hash("x",-6.46f,"time",1f,"easetype",iTween.EaseType.linear,"islocal",true));
		iTween.MoveTo(GameObject.Find("hammer1"),iTween.Hash("x",-2f,"time",1f,"easetype",iTween.EaseType.linear,"islocal",true));
	}
	public void onscrewbtn()
	{
		GameObject.Find("screwbtn").GetComponent<tk2dButton>().enabled=false;
		iTween.MoveTo(GameObject.Find("screwbtn"),iTween.Hash("x",-6.46f,"time",1f,"easetype",iTween.EaseType.linear,"islocal",true));
		iTween.MoveTo(GameObject.Find("screwdriver"),iTween.Hash("x",4.1f,"y",-3.7f,"time",1f,"easetype",iTween.EaseType.linear,"islocal",true));
	}
	public void onplierbtn()
	{
		GameObject.Find("plierbtn").GetComponent<tk2dButton>().enabled=false;
		iTween.MoveTo(GameObject.Find("plierbtn"),iTween.Hash("x",-6.46f,"time",1f,"easetype",iTween.EaseType.linear,"islocal",true));
		iTween.MoveTo(GameObject.Find("plas11"),iTween.Hash("x",-3.43,"y",-1.92f,"time",1f,"easetype",iTween.EaseType.linear,"islocal",true));
	}
	/// <summary>
	/// Same unlock pattern for Level3Lock: GetInt gives 0 when the key is missing, so it becomes 1
	/// once, and scene 1 then loads.
	/// </summary>
	public void play()
	{
		if(PlayerPrefs.GetInt("Level3Lock")==0)
		{
			PlayerPrefs.SetInt("Level3Lock",1);
		}
		Application.LoadLevel(1);
	}
	// Update is called once per frame
	void Update () 
	{
		// Stage one fires when the water layer reaches full opacity, alpha 1 or more, while flag
		// is false; setting flag inside keeps it from repeating.
		if(GameObject.Find("waterlayer").GetComponent<SpriteRenderer>().color.a>=1f && GameManager.Instance.flag==false)
		{
			GameObject.Find("spraysound").GetComponent<AudioSource>().Stop();
			iTween.MoveTo(GameObject.Find("spray"),iTween.Hash("x",0.85f,"y",-5.65f,"time",1f,"easetype",iTween.EaseType.easeOutElastic,  "oncomplete", string.Empty, "oncompletetarget", gameObject));
			GameObject.Find("spray").GetComponent<BoxCollider>().enabled=false;
			Destroy(GameObject.Find("spray").GetComponent<Drag>());
			GameManager.Instance.flag=true;
			// Slides the cloth button to local x -4.01 as the spray leaves.
			iTween.MoveTo(GameObject.Find("clothbtn"),iTween.Hash("x",-4.01f,"time",1f,"easetype",iTween.EaseType.linear,"islocal",true));
			GameObject.Find("waterlayer").GetComponent<BoxCollider>().enabled=false;
			// Swapping colliders moves input from the water layer to the dirt.
			GameObject.Find("dirt").GetComponent<BoxCollider>().enabled=true;
		}
		// Stage two needs dirt and water both fully transparent. If the dirt clears while water
		// still shows, nothing happens and the test repeats each frame until the water also
		// reaches alpha 0. Both stages cannot fire in one frame, since water alpha cannot be at
		// least 1 and at most 0 together.
		if(GameObject.Find("dirt").GetComponent<SpriteRenderer>().color.a<=0f)
		{
			if(GameObject.Find("waterlayer").GetComponent<SpriteRenderer>().color.a<=0f && GameManager.Instance.flag1==false)
			{
				iTween.MoveTo(GameObject.Find("duster"),iTween.Hash("x",0.85f,"y",-5.65f,"time",1f,"easetype",iTween.EaseType.easeOutElastic,  "oncomplete", string.Empty, "oncompletetarget", gameObject));
				GameObject.Find("duster").GetComponent<BoxCollider>().enabled=false;
				GameObject.Find("rubsound").GetComponent<AudioSource>().Stop();
				Destroy(GameObject.Find("duster").GetComponent<Drag>());
				// Setting flag1 true keeps stage two from running again.
				GameManager.Instance.flag1=true;
				GameObject.Find("dirt").GetComponent<BoxCollider>().enabled=false;
				// Opens the broken mirror and the object named collider for input and shows the
				// hint hand again.
				GameObject.Find("brokenmirror").GetComponent<BoxCollider>().enabled=true;
				GameObject.Find("collider").GetComponent<BoxCollider>().enabled=true;
				GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=true;
			}
		}
	}
}
