/*
 * Checks how the ball's control turns input into torque and jump force. With a main camera, the
 * roll direction follows the camera's yaw. Without one, input is applied along world axes and the
 * missing camera is logged.
 */
using UnityEngine;
using Xunit;

public class BallTests : Launch
{
    static void AssertNear(Vector3 expected, Vector3 actual)
    {
        Assert.Equal(expected.x, actual.x, 4);
        Assert.Equal(expected.y, actual.y, 4);
        Assert.Equal(expected.z, actual.z, 4);
    }

    [Fact]
    public void TheBallRollsRelativeToTheMainCameraAndJumps()
    {
        BallUserControl control = Scenes.Ball();
        Ball ball = control.GetComponent<Ball>();
        Camera.main.transform.localRotation = Quaternion.Euler(0, 90, 0);

        // With the camera yawed 90 degrees, forward input (0, 1) is expected to give torque of
        // movePower along negative z, and the jump flag an upward force of jumpPower.
        Rigidbody body = Scenes.Roll(control, 0, 1, true);
        AssertNear(new Vector3(0, 0, -ball.movePower), body.torque);
        AssertNear(new Vector3(0, ball.jumpPower, 0), body.force);
    }

    [Fact]
    public void WithoutAMainCameraTheBallRollsWorldRelative()
    {
        BallUserControl control = Scenes.Ball();
        Camera.main.transform.localRotation = Quaternion.Euler(0, 90, 0);
        Object.Destroy(Camera.main.gameObject);
        // Awake is sent again so the control repeats its camera lookup with no camera present.
        Scenes.Send(control, "Awake");
        Assert.Contains("no main camera found", log.ToString());

        Rigidbody body = Scenes.Roll(control, 0, 1, false);
        AssertNear(new Vector3(control.GetComponent<Ball>().movePower, 0, 0), body.torque);
        AssertNear(Vector3.zero, body.force);
    }
}
