/*
 * Moves a CharacterController character from the cross-platform Horizontal axis and the space key,
 * and keeps the Animator's direction and jump booleans in step. Each frame compares the axis with
 * last frame's value (joistickstate) to set or clear derecha and izquierda. It then applies
 * gravity, starts any jump requested by saltar, and moves the controller. Horizontal speed at full
 * deflection is 1/5 × 40 = 8 units per second on the ground and 6.4 in the air.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput; 

public class Jump : MonoBehaviour
{
    public float gravity = 33f;
    public float jumpForce = 14f;
    public int runfoce = 40;

    private CharacterController controller;
    public float verticalVelocity;
    private float joistickstate;
    private Animator anim;
    private bool saltando=false;
    // Start is called before the first frame update
    void Start()
    {
        controller = GetComponent<CharacterController>();
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        // A direction flag is set only when the axis keeps the same sign on two consecutive
        // frames. When the axis reverses, the opposite flag is cleared on the first frame.
        if(CrossPlatformInputManager.GetAxis("Horizontal")<0 && joistickstate < 0)
        {
            anim.SetBool("izquierda", true);
        }
        if (CrossPlatformInputManager.GetAxis("Horizontal") > 0 && joistickstate > 0)
        {
            anim.SetBool("derecha", true);
        }
        if (CrossPlatformInputManager.GetAxis("Horizontal") < 0 && joistickstate >=0)
        {
            anim.SetBool("derecha", false);
        }
        if (CrossPlatformInputManager.GetAxis("Horizontal") > 0 && joistickstate <= 0)
        {
            anim.SetBool("izquierda", false);
        }
        if(CrossPlatformInputManager.GetAxis("Horizontal") == 0 && joistickstate == 0)
        {
            anim.SetBool("derecha", false);
            anim.SetBool("izquierda", false);
        }
        // Must be stored after the comparisons above, because they rely on the previous frame's
        // value.
        joistickstate = CrossPlatformInputManager.GetAxis("Horizontal"); 

        if(Input.GetKeyDown(KeyCode.Space)){
            saltar();
        }
        if(controller.isGrounded){
            // While grounded, a small downward speed keeps the controller pushed into the floor,
            // so Move keeps reporting ground contact.
            verticalVelocity = -gravity * Time.deltaTime;
            if(saltando){
                saltando = false;
                // The jump starts on the grounded frame after saltar. With 14 up and 33 gravity
                // the peak comes after about 0.42 s, at about 14²/(2·33) ≈ 3 units.
                verticalVelocity = jumpForce;
            }else{
                anim.SetBool("saltoDr", false);
                anim.SetBool("saltoIz", false);
                anim.SetBool("salto", false);
            }
        }else{
            // In the air, speed falls by 33 each second.
            verticalVelocity -= gravity * Time.deltaTime;
        }
        Vector3 velocity = Vector3.zero;
        velocity.y = verticalVelocity;
        if (!controller.isGrounded)
        {
            velocity.x = CrossPlatformInputManager.GetAxis("Horizontal") *0.8f/5 * runfoce;
        }
        else
        {
            velocity.x = CrossPlatformInputManager.GetAxis("Horizontal")/5 * runfoce;
        }
        controller.Move(velocity * Time.deltaTime);
    }

    /// <summary>
    /// Does nothing in the air. derecha takes priority over izquierda when choosing which jump flag
    /// to set.
    /// </summary>
    public void saltar()
    {
        if(controller.isGrounded){
            saltando =true;
            if(anim.GetBool("derecha"))
            {
                anim.SetBool("saltoDr", true);
            }
            else if (anim.GetBool("izquierda"))
            {
                anim.SetBool("saltoIz", true);
            }
            else
            {
                anim.SetBool("salto", true);
            }
            
        }
    }
}
