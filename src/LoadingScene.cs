/*
 * Runs a two-second loading bar, then shows an interstitial ad and loads the scene picked by
 * GameManager.Instance.SelectionJ. Start tweens the x scale of "front-bar" toward 1, and Update
 * checks that scale every frame.
 */
using UnityEngine;
using System.Collections;

public class LoadingScene : MonoBehaviour {

	void Start () {
        Camera.main.aspect = 480f / 320f;

        iTween.ScaleTo(GameObject.Find("front-bar"), iTween.Hash("x", 1f, "time", 2.0f, "easetype", iTween.EaseType.linear));
    }
	
	   

    IEnumerator onnext()
    {
        yield return new WaitForSeconds(2);
        
    }

    void Update () {
        Screen.orientation = ScreenOrientation.Landscape; //강제 가로 세로  모드 설정 

        // The tween ends at 1, so this passes only near its end. It is checked again each frame
        // until a scene load takes effect.
        if (GameObject.Find("front-bar").transform.localScale.x > 0.99f)
        {
            TsAdsManager.ShowAdmobInterstitial();

            // SelectionJ 1 to 5 maps to build index SelectionJ + 2, so 1 loads 3 and 5 loads 7.
            // Any other value loads nothing.
            if (GameManager.Instance.SelectionJ == 1)
                Application.LoadLevel(3);

            if (GameManager.Instance.SelectionJ == 2)
                Application.LoadLevel(4);
            if (GameManager.Instance.SelectionJ == 3)
                Application.LoadLevel(5);
            if (GameManager.Instance.SelectionJ == 4)
                Application.LoadLevel(6);
            if (GameManager.Instance.SelectionJ == 5)
                Application.LoadLevel(7);
        }
    }
}
