/*
 * Turns left-button drags into per-frame swipe flags exposed through a static Instance set in
 * Start. Direction is cleared at the start of every Update, so IsSwiping reports only drags past
 * the threshold on the current frame.
 */
using UnityEngine;

public class Swipe : MonoBehaviour {

    private Vector3 touchPosition;
    private float swipeThresholdX = 20f;
    private float swipeThresholdY = 20f;

    public SwipeDirection Direction { get; set; }

    private static Swipe instance;

    public static Swipe Instance
    {
        get
        {
            return instance;
        }
    }

	// Use this for initialization
	void Start () {
        instance = this;
	}
	
	// Update is called once per frame
    void Update()
    {
        Direction = SwipeDirection.None;

        if (Input.GetMouseButtonDown(0))
        {
            touchPosition = Input.mousePosition;
        }

        if (Input.GetMouseButton(0))
        {
            Debug.Log(touchPosition);
            // The delta is start minus current, so a negative x means a move to the right. Press
            // at (100,100), now at (150,95): the delta is (-50,5), which sets only Right because 5
            // is under 20.
            Vector2 deltaSwipe = touchPosition - Input.mousePosition;
           
            if (Mathf.Abs(deltaSwipe.x) > swipeThresholdX)
            {
                Direction |= (deltaSwipe.x < 0) ? SwipeDirection.Right : SwipeDirection.Left;
            }
            if (Mathf.Abs(deltaSwipe.y) > swipeThresholdY)
            {
                Direction |= (deltaSwipe.y < 0) ? SwipeDirection.Up : SwipeDirection.Down;
            }
        }
        
    }

    public bool IsSwiping(SwipeDirection dir)
    {
        return (Direction & dir) == dir;
    }
}
