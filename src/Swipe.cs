using UnityEngine;

/// <summary>
/// Detects a swipe to the left: a press that moves left by more than threshold pixels before it is
/// released. SwipeLeft stays true until the next Update.
/// </summary>
public class Swipe : MonoBehaviour
{
    public float threshold = 100f;
    public bool SwipeLeft;
    private bool tracking;
    private Vector2 startPosition;

    void Update()
    {
        SwipeLeft = false;
        if (Input.GetMouseButtonDown(0))
        {
            tracking = true;
            startPosition = Input.mousePosition;
        }

        if (!Input.GetMouseButton(0))
        {
            tracking = false;
        }
        else if (tracking && startPosition.x - Input.mousePosition.x > threshold)
        {
            SwipeLeft = true;
            tracking = false;
        }
    }
}
