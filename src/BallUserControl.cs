using UnityEngine;



/// <summary>
/// Guarantees a Ball on this object, so the GetComponent in Awake always finds one.
/// </summary>
[RequireComponent(typeof (Ball))]
public class BallUserControl : MonoBehaviour
{
    private Ball ball;                            // the ball controlled by the player
    private Vector3 move;                        // the world-relative desired move direction, calculated from the camForward and user input
    private Transform cam;                        // A reference to the main camera in the scenes transform
    private Vector3 camForward;                    // The current forward direction of the camera
    private bool jump;                            // whether the jump button is currently pressed



    void Awake()
    {
        // Set up the reference.
        ball = GetComponent<Ball>();

        // get the transform of the main camera
        if (Camera.main != null)
        {
            // Looked up once, so a main camera added after Awake is never used and controls stay
            // world-relative.
            cam = Camera.main.transform;
        }
        else
        {
            Debug.LogWarning(
                "Warning: no main camera found. Ball needs a Camera tagged \"MainCamera\", for camera-relative controls.");
            // we use world-relative controls in this case, which probably isn't what the user wants, but hey, we warned them!
        }
    }


    void Update()
    {
       

        // Get the axis and jump input.
        jump = CrossPlatformInput.GetButton("Jump");
        float h = CrossPlatformInput.GetAxis("Horizontal");
        float v = CrossPlatformInput.GetAxis("Vertical");

        // calculate move direction to pass to character
        if (cam != null)
        {
            // calculate camera relative direction to move:
            camForward = Vector3.Scale(cam.forward, new Vector3(1, 0, 1)).normalized;
            // The sum is normalized, so diagonal input keeps length 1 (h = v = 1 gives 1, not
            // 1.41) and any partial stick push becomes full length. Zero input stays zero.
            move = v*camForward + h*cam.right;
            move = move.normalized;
        }
        else
        {
            // we use world-relative directions in the case of no main camera
            move = (v*Vector3.forward + h*Vector3.right).normalized;
        }
    }


    /// <summary>
    /// Each physics step reuses the direction and jump state last read in Update, so jump is sent
    /// on every step while the button is held.
    /// </summary>
    void FixedUpdate()
    {
        // Call the Ball's Move function
        ball.Move(move, jump);
    }
}
