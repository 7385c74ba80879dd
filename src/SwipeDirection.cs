/// <summary>
/// Swipe directions as flags: Swipe ORs them into Direction, and IsSwiping needs every bit asked for.
/// </summary>
[System.Flags]
public enum SwipeDirection
{
    None = 0,
    Left = 1,
    Right = 2,
    Up = 4,
    Down = 8
}
