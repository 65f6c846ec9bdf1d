/// <summary>
/// Moves a target object across the x/z plane while one finger drags over anything that a ray from
/// the main camera hits within 50 units. Each physics step adds the finger's movement, scaled by
/// frame time and halved, to two running offsets. It clamps them to the limits and writes them as
/// the target's world x and z.
/// </summary>
[System.Serializable]
public class rev_drag : UnityEngine.MonoBehaviour {
    public UnityEngine.GameObject targetItem;
    public float horizontalLimit;
    public float verticalLimit;
    private float scrollDistanceX;
    private float scrollDistanceY;
    private UnityEngine.RaycastHit hit;
    private int layerMask;
    public rev_drag() {
        horizontalLimit = 2.5f;
        verticalLimit = 2.5f;
        layerMask = 260;
    }
    public virtual void FixedUpdate() {
        if (UnityEngine.Input.touchCount > 0) {
            UnityEngine.Touch touch = UnityEngine.Input.GetTouch(0);
            UnityEngine.Ray ray = UnityEngine.Camera.main.ScreenPointToRay(touch.position);
            // Needs a hit and exactly one touch; with two or more fingers the offsets stay as they
            // are.
            if (UnityEngine.Physics.Raycast(ray, out hit, 50) && UnityEngine.Input.touchCount == 1) {
                float deltaX = touch.deltaPosition.x;
                float deltaY = touch.deltaPosition.y;
                // Example: a 20 pixel move at deltaTime 0.02 adds 0.2; with the default limits the
                // total stays within -2.5 to 2.5.
                scrollDistanceX = UnityEngine.Mathf.Clamp(scrollDistanceX + deltaX * UnityEngine.Time.deltaTime * 0.5f, -horizontalLimit, horizontalLimit);
                scrollDistanceY = UnityEngine.Mathf.Clamp(scrollDistanceY + deltaY * UnityEngine.Time.deltaTime * 0.5f, -verticalLimit, verticalLimit);
                UnityEngine.Vector3 horizontalPosition = targetItem.transform.position;
                horizontalPosition.x = scrollDistanceX;
                targetItem.transform.position = horizontalPosition;
                // The offsets replace x and z outright rather than adding to where the target was
                // placed, and vertical finger movement drives depth.
                UnityEngine.Vector3 depthPosition = targetItem.transform.position;
                depthPosition.z = scrollDistanceY;
                targetItem.transform.position = depthPosition;
            }
        }
    }
}
