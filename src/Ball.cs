using UnityEngine;

public class Ball : MonoBehaviour
{
    public float movePower = 5;                  // The torque that rolls the ball.
    public float jumpPower = 2;                  // The upward impulse of a jump.
    private Rigidbody rigidBody;                 // The ball's body in the physics scene.


    void Start()
    {
        rigidBody = GetComponent<Rigidbody>();
    }


    public void Move(Vector3 moveDirection, bool jump)
    {
        // roll the ball around the axis at right angles to the move
        rigidBody.AddTorque(new Vector3(moveDirection.z, 0, -moveDirection.x)*movePower);

        if (jump)
        {
            rigidBody.AddForce(Vector3.up*jumpPower, ForceMode.Impulse);
        }
    }
}
