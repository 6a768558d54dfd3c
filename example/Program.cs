// Plays Unity's part: builds the scene, feeds the keyboard, calls Start, FixedUpdate and Update.
using System;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// Builds the bike with a Rigidbody, a VehicleMount, a seat at (0,1,0), a player carrying
    /// PlayerMovement, a hidden player body and two wheels. Every field is set before Start is
    /// sent, so Start sees the finished scene.
    /// </summary>
    public static VehicleMount Scene()
    {
        var bike = new GameObject();
        bike.AddComponent<Rigidbody>();
        var mount = bike.AddComponent<VehicleMount>();
        mount.seat = new GameObject().transform;
        mount.seat.position = new(0, 1, 0);
        mount.player = new GameObject();
        mount.player.AddComponent<PlayerMovement>();
        mount.playerBody = new GameObject();
        // The body starts hidden; the tests expect it to show only while mounted.
        mount.playerBody.SetActive(false);
        mount.frontWheel = new GameObject().AddComponent<WheelCollider>();
        mount.backWheel = new GameObject().AddComponent<WheelCollider>();
        // Sends Start to every component on the bike; the Rigidbody and Transform have no Start
        // method, so only VehicleMount's Start runs.
        bike.SendMessage("Start");
        return mount;
    }
    public static void Frame(VehicleMount mount, string line)
    {
        // Input is cleared on each call, so a key or axis lasts only for the frame whose line
        // names it.
        Input.keys.Clear();
        Input.axes.Clear();
        foreach (var word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
        {
            var pair = word.Split('=');
            // A bare word must be a KeyCode name such as E or Space; Enum.Parse throws on any
            // other word.
            if (pair.Length == 1) Input.keys.Add(Enum.Parse<KeyCode>(word));
            else if (pair[0] == "player") mount.player.transform.position = Parse(pair[1]);
            else if (pair[0] == "velocity") mount.rb.velocity = Parse(pair[1]);
            else Input.axes[pair[0]] = float.Parse(pair[1]);
        }
        // FixedUpdate always runs before Update, so Update sees the torques set in the same frame.
        mount.gameObject.SendMessage("FixedUpdate");
        mount.gameObject.SendMessage("Update");
    }
    static Vector3 Parse(string text)
    {
        // Expects exactly three comma-separated numbers such as "3,0,0"; fewer throws
        // IndexOutOfRangeException.
        var v = Array.ConvertAll(text.Split(','), float.Parse);
        return new(v[0], v[1], v[2]);
    }
    public static void Main()
    {
        var mount = Scene();
        WheelCollider f = mount.frontWheel, b = mount.backWheel;
        // Prints one status line per input line until input ends, with each wheel shown as
        // motor/brake/steer and the back wheel as motor/brake.
        for (string line; (line = Console.ReadLine()) != null;)
        {
            Frame(mount, line);
            Console.WriteLine($"mounted={mount.mounted} player={mount.player.transform.position} active={mount.player.activeSelf} body={mount.playerBody.activeSelf} canMove={mount.player.GetComponent<PlayerMovement>().canMove} front={f.motorTorque}/{f.brakeTorque}/{f.steerAngle} back={b.motorTorque}/{b.brakeTorque}");
        }
    }
}
