/*
 * Drives a character with a CharacterController. Update reads jump and fire input, and FixedUpdate
 * does the ground check, gravity, turning, forward movement and animator parameters. The two share
 * moveDirection: a jump writes its upward speed into moveDirection.y, and FixedUpdate then applies
 * it and decays it. Grounded is set in FixedUpdate and gates jumping in Update.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerMovement : MonoBehaviour
{
    public float speed;
    private int count;
    public Text countText;
    public CharacterController controller;
    public float gravity = 9.87f;
    public float jumpSpeed = 18f;
    public float distToGround = 0.1f;
    private Vector3 moveDirection = Vector3.zero;
    public Animator animator;
    public float RotateSpeed;
    public bool Talkable;
    public bool ControlPause;

    GameObject Interbut;
    GameObject Talker;
    Text text;

    float curSpeed;
    bool Grounded;

    public GameObject bulletPrefab;

    void Start()
    {
        // This overwrites the inspector value with the collider's half-height. For example, a
        // height-2 collider gives 1.
        distToGround = GetComponent<Collider>().bounds.extents.y;
    }

    void Update()
    {
        // Grounded reflects the most recent physics step, not this frame.
        if (Input.GetKeyDown(KeyCode.Space) && Grounded == true)
        {
            moveDirection.y = jumpSpeed;
            animator.SetBool("isJumping", true);
        }

        if (Input.GetButtonDown("Fire1"))
        {
            Debug.Log("Shoot");
            animator.SetTrigger("Firing");

        }

    }
    private void FixedUpdate() 
    {
        float x = Input.GetAxis("Horizontal");
        float z = Input.GetAxis("Vertical");
        if (ControlPause == true)
        {
            if (Talkable == true && Input.GetKeyDown(KeyCode.T))
            {
            }
        }
        else if (ControlPause == false)
        {
            if (Input.GetKeyDown(KeyCode.T))
            {
                if (Talkable == true)
                {

                }
            }
        }

        // The ray reaches 0.1 past the half-height, measured from the object's position.
        if(Physics.Raycast(transform.position, -Vector3.up, distToGround + 0.1f))
        {
            animator.SetBool("isFalling", false);
            Grounded = true;
            // Only downward speed is cleared, so the upward speed of a jump that has just started
            // survives.
            if (moveDirection.y < 0)
            {
                moveDirection.y = 0;
            }
            animator.SetBool("isJumping", false);
        }
        else
        {
            animator.SetBool("isFalling", true);
            Grounded = false;

        }
        // Gravity still applies after grounding, which leaves a small downward push. For example,
        // 9.87 × 0.02 gives about 0.197.
        moveDirection.y -= gravity * Time.deltaTime;
        controller.Move(moveDirection * Time.deltaTime);

            Vector3 rotation = new Vector3(0, x * RotateSpeed * Time.deltaTime, 0);
            controller.transform.Rotate(rotation);
        bool walking = z != 0f || x != 0f;
        animator.SetBool("isWalking", walking);

        // Vertical input moves the character only along its facing, and horizontal input only
        // turns it.
        Vector3 move = transform.forward * z;
            controller.Move(speed * Time.deltaTime * move);

        // The vertical component is dropped, so jumping or falling does not count toward Speed.
        Vector3 velocity = new Vector3(controller.velocity.x, 0, controller.velocity.z);
        curSpeed = velocity.magnitude;
        animator.SetFloat("Speed", curSpeed);







    }
}
