/*
 * Moves the player with a CharacterController from an externally supplied horizontal value
 * (setvaluex) plus gravity and jumps, and drives the Animator flags for direction, jump, special
 * and shield. Update first expires the 3 s special timer and the 0.5 s shield timer, then reads
 * space for a jump, updates verticalVelocity and calls mover. The static player gives player_vida
 * and copycollision access to this instance. With intutorial set, direction changes are reported
 * to control_tutorial.objeto and jumps skip Sombra.
 */
using UnityEngine;

public class player_movimiento : MonoBehaviour
{
    public static player_movimiento player;
    public float gravity = 33f;
    public float jumpForce = 14f;
    public int runfoce = 40;

    private CharacterController controller;
    public float verticalVelocity;
    public Animator anim;
    private bool saltando=false;
    private float valuex = 0f;

    private bool detener_especial = false;
    private float time_to_stop_especial = 0;
    private float time_to_stop_escudo = 0;
    private bool pause = false;

    private bool conescudo = false;

    public bool intutorial = false;


    private void Awake()
    {
        // Assigned in Awake so scripts reading player in their Start, such as copycollision, find
        // it set.
        player = GetComponent<player_movimiento>();
        controller = GetComponent<CharacterController>();
        anim = GetComponent<Animator>();
    }

    public void pausar()
    {
        pause = true;
    }

    public void play()
    {
        pause = false;
    }


    public void setpositionizq()
    {
        // Places the player at x 1.122 and y 1, keeping z.
        this.transform.position =new Vector3(1.122f, 1, this.transform.position.z);
    }

    public void setpositioncenter()
    {
        // Places the player at x -1.122 and y 1, keeping z.
        this.transform.position = new Vector3(-1.122f, 1, this.transform.position.z);
    }

    void Update()
    {
        if (detener_especial)
        {
            // Counts from the last especial call. After 3 s the especial and kick flags are
            // cleared.
            time_to_stop_especial += Time.deltaTime;
            if (time_to_stop_especial >= 3)
            {
                anim.SetBool("especial", false);
                anim.SetBool("kick", false);
                time_to_stop_especial = 0f;                
                detener_especial = false;
            }
            
        }

        if (conescudo)
        {
            // animacion_escudo does not reset this timer, so a repeated call while the shield is
            // up does not extend it past 0.5 s.
            time_to_stop_escudo += Time.deltaTime;

            if (time_to_stop_escudo > 0.5)
            {
                animacion_escudo_cancel();
            }

        }

        if(Input.GetKeyDown(KeyCode.Space)){
            saltar();
        }
        if(controller.isGrounded){
            // A small downward speed keeps the grounded controller pressed to the floor. A pending
            // jump replaces it with jumpForce.
            verticalVelocity = -gravity * Time.deltaTime;
            if(saltando){
                saltando = false;
                verticalVelocity = jumpForce;
            }else{
                enelsuelo();
            }
        }else{
            verticalVelocity -= gravity * Time.deltaTime;
        }

        // Runs even while paused, so gravity still applies.
        mover();
        
    }

    public void setvaluex(float value)
    {
        valuex = value;
    }

    public void mover_derecha()
    {
        // control_tutorial.objeto must exist whenever intutorial is true.
        if (intutorial)
            control_tutorial.objeto.movio_joystick_derecha();

        anim.SetBool("derecha", true);
    }

    public void mover_izquierda()
    {
        if (intutorial)
            control_tutorial.objeto.movio_joystick_izquierda();
        
        anim.SetBool("izquierda", true);
    }

    public void detener_derecha()
    {
        if (intutorial)
            control_tutorial.objeto.detuvo_joystick();

        anim.SetBool("derecha", false);
    }

    public void detener_izquierda()
    {
        if (intutorial)
            control_tutorial.objeto.detuvo_joystick();

        anim.SetBool("izquierda", false);
    }


    public void detener() 
    {

        if (intutorial)
            control_tutorial.objeto.detuvo_joystick();

        // Clears both direction flags, which also changes the jump animation saltar picks next.
        anim.SetBool("derecha", false);
        anim.SetBool("izquierda", false);
    }

    public void enelsuelo() 
    {
        anim.SetBool("saltoDr", false);
        anim.SetBool("saltoIz", false);
        anim.SetBool("salto", false);
    }

    public void animacion_escudo()
    {
        anim.SetBool("escudo", true);
        conescudo = true;
    }

    private void animacion_escudo_cancel() 
    {
        anim.SetBool("escudo", false);
        conescudo = false;
        time_to_stop_escudo = 0;
    }

    public void pausarGolpe()
    {
    }



    /// <summary>
    /// At valuex 1, horizontal speed is 1/5 × 40 = 8 units per second on the ground and 6.4 in the
    /// air. A paused player gets 0.
    /// </summary>
    private void mover()
    {
        Vector3 velocity = Vector3.zero;
        velocity.y = verticalVelocity;

        if (pause) {
            velocity.x = 0;
        } 
        else if (!controller.isGrounded)
        {
            velocity.x = valuex * 0.8f / 5 * runfoce;
        }
        else {
            velocity.x = valuex / 5 * runfoce;
        }
            

        controller.Move(velocity * Time.deltaTime);
    }

    public void saltar()
    {
        if(controller.isGrounded){
            if (!intutorial)
            {
                // Sombra.objeto must be set outside the tutorial.
                Sombra.objeto.salto();
            }
            saltando =true;
            // derecha is checked first, so it decides the jump animation if both flags are set.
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

    /// <summary>
    /// Clears direction and jump flags and restarts the 3 s timer that later turns off especial and
    /// kick.
    /// </summary>
    public void especial()
    {
        detener();
        enelsuelo();
        time_to_stop_especial = 0;
        detener_especial = true;
    }
}
