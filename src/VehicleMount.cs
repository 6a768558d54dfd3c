/*
 * Lets a player mount, ride and dismount a bike driven by two wheel colliders. Update toggles the
 * mounted flag with E when the player is within radius of the seat. Mounting swaps the walking
 * player object for playerBody and disables PlayerMovement, and dismounting reverses this. While
 * mounted, FixedUpdate sets motor, brake and steering values on the wheels from input on each
 * physics step.
 */
using UnityEngine;

public class VehicleMount : MonoBehaviour
{

    public Transform seat;
    public GameObject playerBody;
    public GameObject player;

   

    public GameObject bike;

    public Rigidbody rb;
    public float radius = 5f;

    public float offset = 1.0f;

    public bool mounted;

    public float speed = 500f;
    public float maxSpeed = 500f;
    public float angle = 30f;
    public float brakeForce = 300f;
    public float adjustFactor = 500f;

    [SerializeField] private float currentBrakeForce;
    [SerializeField] private float medRPM;
    [SerializeField] private float currentSpeed;

    public WheelCollider frontWheel;
    public WheelCollider backWheel;

 
    void Start()
    {
        
        rb = GetComponent<Rigidbody>();
    }
    void Update()
    {
        // While mounted, FixedUpdate holds the player 1 unit above the seat, so this distance
        // stays at 1, inside the default radius of 5, and E can still dismount.
        if (Vector3.Distance(seat.transform.position, player.transform.position) < radius)
        {
            if (Input.GetKeyDown(KeyCode.E))
            {
                if (mounted == false)
                {
                    mount();
                    print("mounted");
                }
                else if (mounted)
                {
                    dismount();
                }
            }
        }
    }

    private void FixedUpdate()
    {
        if (mounted)
        {
            player.transform.position = new Vector3(seat.transform.position.x, seat.transform.position.y + 1f, seat.transform.position.z);

            medRPM = (frontWheel.rpm + backWheel.rpm) / 2;
            // This is the squared speed, so the default maxSpeed of 500 is reached near 22.4 units
            // per second.
            currentSpeed = rb.velocity.sqrMagnitude;
            if (Input.GetKey(KeyCode.Space))
            {
                // Holding Space brakes both wheels. Otherwise the brakes are set to zero, so they
                // release.
                currentBrakeForce = brakeForce;
            }
            else
            {
                currentBrakeForce = 0;
            }
            if (currentSpeed <= maxSpeed)
            {
                frontWheel.motorTorque = -Input.GetAxis("Vertical") * speed;
            }
            else
            {
                // Past the cap, front torque is driven with the opposite sign, and the back wheel
                // gets none.
                frontWheel.motorTorque = Input.GetAxis("Vertical") * speed;
            }
            frontWheel.brakeTorque = currentBrakeForce;
            if (currentSpeed <= maxSpeed)
            {
                backWheel.motorTorque = -Input.GetAxis("Vertical") * speed;
            }
            else
            {
                backWheel.motorTorque = 0;
            }
           
            backWheel.brakeTorque = currentBrakeForce;



            // Horizontal input runs from -1 to 1, so with the default angle of 30 the front wheel
            // steers up to 30 degrees either way.
            frontWheel.steerAngle = Input.GetAxis("Horizontal") * angle;
        }
    }

    void Stabilizer()
    {
        // Builds a 50-unit vertical vector and passes it to AddForceAtPosition twice, with
        // opposite signs, paired with points one unit above and below the bike.
        float factor = 50f;
        Vector3 upVelocity = Vector3.up * factor;

        rb.AddForceAtPosition(transform.TransformPoint(Vector3.up), upVelocity);
        rb.AddForceAtPosition(transform.TransformPoint(-Vector3.up), -upVelocity);
    }
    public void mount()
    {
        // The guard makes a repeated call do nothing.
        if(mounted == false)
        {
            mounted = true;
            player.gameObject.GetComponent<PlayerMovement>().canMove = false;
            player.gameObject.SetActive(false);
            playerBody.gameObject.SetActive(true);
        }
        
    }
    public void dismount()
    {
        if(mounted == true)
        {
            mounted = false;
            // The player is moved offset units along world x from the seat before it is
            // reactivated.
            player.gameObject.transform.position = new Vector3(seat.transform.position.x - offset, seat.transform.position.y, seat.transform.position.z);
            player.gameObject.GetComponent<PlayerMovement>().canMove = true;
            player.gameObject.SetActive(true);
            playerBody.gameObject.SetActive(false);
        }

    }

    void UpdateWheel(WheelCollider col, Transform wheelTransform)
    {
        Vector3 pos;
        Quaternion quat;
        // Copies the collider's simulated pose onto the visible wheel transform.
        col.GetWorldPose( out pos,  out quat);
        wheelTransform.position = pos;
        wheelTransform.rotation = quat;
    }
}
