using UnityEngine;

public class Main : MonoBehaviour {

    public AudioSource bgsound;

    // Use this for initialization
    void Start () {
        // Fixes the view to a 3:2 landscape ratio regardless of the device screen.
        Camera.main.aspect = 480f / 320f;
        Screen.fullScreen = false;  // windows  실행시 창 띄우기

        if (!bgsound.isPlaying)
        {
            bgsound.Play();
        }


        // Slides the title to y 1.55 over 2 seconds.
        iTween.MoveTo(GameObject.Find("title"), iTween.Hash("y", 1.55f, "time", 2f, "easetype", iTween.EaseType.linear));
    }
	

    public void rateus() {
        TsAdsManager.RateUs();
    }

    public void more() {
        TsAdsManager.LoadMoreFun();
    }

	public void play() {

        // Keeping the music source alive lets it play on through the scene change.
        DontDestroyOnLoad(bgsound); //앱이 바뀌어도 유지 

        Application.LoadLevel(1);
       
    }

	// Update is called once per frame
	void Update () {

        Screen.orientation = ScreenOrientation.Landscape; //강제 가로 세로  모드 설정 
    }
}
