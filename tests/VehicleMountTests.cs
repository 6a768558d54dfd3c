/*
 * Drives a fresh scene through Program.Frame one line at a time. Each test then checks the mount
 * state, the player's flags and the wheel torques.
 */
using Xunit;

public class VehicleMountTests
{
    [Fact]
    public void MountsOnlyWithinRadius()
    {
        var mount = Program.Scene();
        // The player stands about 9.06 from the seat at (0,1,0), so mounting is expected to fail.
        Program.Frame(mount, "player=9,0,0 E");
        Assert.False(mount.mounted);
        // At about 1.41 from the seat, the same key is expected to mount.
        Program.Frame(mount, "player=1,0,0 E");
        Assert.Equal((true, false, false, true), (mount.mounted, mount.player.GetComponent<PlayerMovement>().canMove, mount.player.activeSelf, mount.playerBody.activeSelf));
    }
    [Fact]
    public void DismountsBesideSeat()
    {
        var mount = Program.Scene();
        // The player starts at the origin, 1 from the seat; the first E mounts and the second
        // dismounts.
        Program.Frame(mount, "E");
        Program.Frame(mount, "E");
        // The expected spot is one unit along negative x from the seat.
        Assert.Equal("(-1, 1, 0)", mount.player.transform.position.ToString());
        Assert.Equal((false, true, true, false), (mount.mounted, mount.player.GetComponent<PlayerMovement>().canMove, mount.player.activeSelf, mount.playerBody.activeSelf));
    }
    [Fact]
    public void RidesUnderAndPastTheCap()
    {
        var mount = Program.Scene();
        // Throttle before mounting is expected to leave the back wheel at zero torque.
        Program.Frame(mount, "Vertical=1");
        Assert.Equal(0, mount.backWheel.motorTorque);
        Program.Frame(mount, "E");
        // Riding keeps the player one unit above the seat, wherever the line places them.
        Program.Frame(mount, "player=3,0,0 Vertical=1 Horizontal=0.5 Space");
        Assert.Equal("(0, 2, 0)", mount.player.transform.position.ToString());
        Assert.Equal((-500, 300, 15), (mount.frontWheel.motorTorque, mount.frontWheel.brakeTorque, mount.frontWheel.steerAngle));
        Assert.Equal((-500, 300), (mount.backWheel.motorTorque, mount.backWheel.brakeTorque));
        // A speed of 30 with half throttle expects +250 on the front wheel, no brake, and zero
        // torque on the back wheel.
        Program.Frame(mount, "velocity=30,0,0 Vertical=0.5");
        Assert.Equal((250, 0, 0), (mount.frontWheel.motorTorque, mount.frontWheel.brakeTorque, mount.backWheel.motorTorque));
    }
}
