using UnityEngine;

/// <summary>
/// Makes a button wobble: it starts at +5 degrees and iTween ping-pongs it to -5 degrees and back
/// without stopping.
/// </summary>
public class ButtonEffect : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
    {
        gameObject.transform.Rotate(new Vector3(0,0,5f));
        // Speed is 45 degrees per second, so each 10-degree swing takes about 0.22 seconds.
        iTween.RotateTo(gameObject, iTween.Hash("z", -5f, "loopType", iTween.LoopType.pingPong, "speed", 45f, "easeType", iTween.EaseType.linear));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
