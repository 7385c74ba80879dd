/*
 * Slides an exit-confirmation panel on and off screen and disables the main menu's play and
 * rate_us buttons while it shows. Escape moves the panel to the origin and sets the shared exit
 * flag on the GameManager singleton. No and Rate move it back out to x = 10 and clear the flag,
 * and Yes quits the application.
 */
using UnityEngine;

public class ExitDialog : MonoBehaviour {

	// Update is called once per frame
	void Update () {

        // GetKey is true on every frame the key is held, so the tween and the button disabling are
        // issued again each frame until the key is released.
        if(Input.GetKey(KeyCode.Escape))
		{
            iTween.MoveTo(this.gameObject, iTween.Hash("position", new Vector3(0f,0f,0f), "easeType", iTween.EaseType.easeOutQuad,
                "time", 0.3f, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));

            GameManager.Instance.b_ExitDialogEnable = true;

            GameObject.Find("rate_us").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("play").GetComponent<tk2dButton>().enabled = false;
		}
	}

    void BtnYes()
    {
        Application.Quit();
    }

    void BtnNo()
    {
        GameManager.Instance.b_ExitDialogEnable = false;

        iTween.MoveTo(this.gameObject, iTween.Hash("position", new Vector3(10f, 0f, 0f), "easeType", iTween.EaseType.easeOutQuad,
            "time", 0.3f, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));
        GameObject.Find("rate_us").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("play").GetComponent<tk2dButton>().enabled = true;
    }
    void BtnRate()
    {
        // Rate hides the dialog like No and asks for the rating page, as Main.rateus does.
        TsAdsManager.RateUs();
        GameManager.Instance.b_ExitDialogEnable = false;

        iTween.MoveTo(this.gameObject, iTween.Hash("position", new Vector3(10f, 0f, 0f), "easeType", iTween.EaseType.easeOutQuad,
            "time", 0.3f, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));
        GameObject.Find("rate_us").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("play").GetComponent<tk2dButton>().enabled = true;
    }

}
