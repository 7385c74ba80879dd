/*
 * Builds the level-select screen from PlayerPrefs. Start disables the five buttons, shows a done
 * mark for each of Level2Lock to Level6Lock that equals 1, and starts offdiary. After three
 * seconds offdiary hides the diary overlay, enables the first button and unlocks Lock1 to Lock4
 * for Level2Lock to Level5Lock. LoadingScene stores the choice in the GameManager singleton and
 * loads scene 2.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Selectionscene : MonoBehaviour {

    public GameObject Lock1, Lock2, Lock3, Lock4;
    public GameObject lock1Image, lock2Image, lock3Image, lock4Image;

	// Use this for initialization
	void Start () {
        Camera.main.aspect = 1.5f;

        // The buttons stay inert for the three-second diary intro; only offdiary enables buttons
        // again.
        GameObject.Find("Button").GetComponent<Button>().enabled = false;
        GameObject.Find("Button (1)").GetComponent<Button>().enabled = false;
        GameObject.Find("Button (2)").GetComponent<Button>().enabled = false;
        GameObject.Find("Button (3)").GetComponent<Button>().enabled = false;
        GameObject.Find("Button (4)").GetComponent<Button>().enabled = false;

        TsAdsManager.InitializeAdmobInterstitial();

        if (PlayerPrefs.GetInt("Level2Lock") == 1)
        {
            GameObject.Find("done").GetComponent<SpriteRenderer>().enabled = true;
        }
        if (PlayerPrefs.GetInt("Level3Lock") == 1)
        {
            GameObject.Find("done (1)").GetComponent<SpriteRenderer>().enabled = true;
        }
        if (PlayerPrefs.GetInt("Level4Lock") == 1)
        {
            GameObject.Find("done (2)").GetComponent<SpriteRenderer>().enabled = true;
        }
        if (PlayerPrefs.GetInt("Level5Lock") == 1)
        {
            GameObject.Find("done (3)").GetComponent<SpriteRenderer>().enabled = true;
        }
        if (PlayerPrefs.GetInt("Level6Lock") == 1)
        {
            GameObject.Find("done (4)").GetComponent<SpriteRenderer>().enabled = true;
        }
       // The coroutine is started by name, so this string must be updated if offdiary is renamed.
       StartCoroutine("offdiary");
	}
    IEnumerator offdiary()
    {
        yield return new WaitForSeconds(3);

        // Find only sees active objects, so diarybg must still be active when the delay ends.
        GameObject.Find("diarybg").SetActive(false);

        GameObject.Find("Button").GetComponent<Button>().enabled = true;


        // Offset by one: Level2Lock unlocks Lock1 and Level5Lock unlocks Lock4, so Level6Lock
        // never unlocks a button.
        if (PlayerPrefs.GetInt("Level2Lock") == 1)
        {
            Lock1.GetComponent<Button>().enabled = true;
            lock1Image.SetActive(false);
        }

        if (PlayerPrefs.GetInt("Level3Lock") == 1)
        {
            Lock2.GetComponent<Button>().enabled = true;
            lock2Image.SetActive(false);
        }

        if (PlayerPrefs.GetInt("Level4Lock") == 1)
        {
            Lock3.GetComponent<Button>().enabled = true;
            lock3Image.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level5Lock") == 1)
        {
            Lock4.GetComponent<Button>().enabled = true;
            lock4Image.SetActive(false);
        }
       
		
    }
    public void LoadingScene(int i)
    {
          GameObject.Find("clicksound").GetComponent<AudioSource>().Play();
       
        // The singleton survives Application.LoadLevel, so scene 2 can read the chosen index from
        // SelectionJ.
        GameManager.Instance.SelectionJ = i;
        Debug.Log("SelectionJ" + GameManager.Instance.SelectionJ);
        Application.LoadLevel(2);
    }
	// Update is called once per frame
    void Update()
    {
        Screen.orientation = ScreenOrientation.LandscapeLeft;
    }
}
