/*
 * Drives a Rigidbody character from the Horizontal axis and the up arrow. Update compares the axis
 * with the previous frame's value to push right or left, or to clear a direction and zero
 * horizontal velocity, and it records an up-arrow press. FixedUpdate then applies the jump on the
 * physics step. der, izq and anim are static, so all instances share them.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class movesteban : MonoBehaviour
{
    Rigidbody rb;
    float velocidad=10;
    bool subida = true, rotado, keydown, derecha;
    public int jumpforce=50;
    public static bool der, izq;
    float tiempo;
    public static Animator anim;
    private float joistickstate;

    private void Awake()
    {
        rb = GetComponent<Rigidbody>();
        anim = GetComponent<Animator>();
    }

    void Update()
    {
        if (CrossPlatformInputManager.GetAxis("Horizontal") < 0 && joistickstate < 0)
        {
            mover_izquierda();
        }
        if (CrossPlatformInputManager.GetAxis("Horizontal") > 0 && joistickstate > 0)
        {
            mover_derecha();
        }
        if (CrossPlatformInputManager.GetAxis("Horizontal") < 0 && joistickstate >= 0)
        {
            levantar_der();
        }
        if (CrossPlatformInputManager.GetAxis("Horizontal") > 0 && joistickstate <= 0)
        {
            levantar_izq();
        }
        if (CrossPlatformInputManager.GetAxis("Horizontal") == 0 && joistickstate == 0)
        {
            levantar_izq();
            levantar_der();
        }
        joistickstate = CrossPlatformInputManager.GetAxis("Horizontal");
        // Key presses are read per frame in Update, and the flag carries the press to the next
        // physics step.
        if (Input.GetKeyDown(KeyCode.UpArrow)) keydown = true;
    }

    void FixedUpdate()
    {
        if(keydown)
        {
            Debug.Log("salto");
            // For example, a force of 250 over one default 0.02 s step on a mass of 1 adds 5 units
            // per second upward.
            rb.AddForce(0, 5*jumpforce, 0, ForceMode.Force);
            keydown = false;
        }
    }




    public void levantar_der()
    {
        der = false;
        anim.SetBool("derecha", false);
        // The Vector2 converts to a Vector3 with z of 0, so this clears z velocity as well as x.
        rb.velocity = new Vector2(0, rb.velocity.y);
    }
    public void levantar_izq()
    {
        izq = false;
        anim.SetBool("izquierda", false);
        rb.velocity = new Vector2(0, rb.velocity.y);
    }

    public void enter_der()
    {
        Debug.Log("aca");
        der = true;
    }
    public void enter_izq()
    {
        izq = true;
    }

    private void mover_derecha()
    {
        anim.SetBool("derecha", true);
        // Adds jumpforce × deltaTime to the x velocity each frame, for example 50 × 0.016 ≈ 0.8 at
        // 60 fps. The speed is then capped at velocidad.
        rb.AddForce(jumpforce * Time.deltaTime, 0, 0, ForceMode.VelocityChange);
        if (Mathf.Abs(rb.velocity.x) > velocidad)
        {
            rb.velocity = new Vector2(velocidad, rb.velocity.y);
        }
    }

    private void mover_izquierda()
    {
        anim.SetBool("izquierda", true);
        rb.AddForce(-jumpforce * Time.deltaTime, 0, 0, ForceMode.VelocityChange);
        if (Mathf.Abs(rb.velocity.x) > velocidad)
        {
            rb.velocity = new Vector2(Mathf.Sign(rb.velocity.x) * velocidad, rb.velocity.y);
        }
    }

}
