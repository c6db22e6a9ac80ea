/*
 * Drives one falling rock through its drop, a possible hit on the golem, and a return to its
 * starting point. Empezar sets bajar, and Update moves the rock down at velocidad per second while
 * two timers decide when to reset. The first contact with the object named "Golem GameAnims" plays
 * the crash animation, fires the golem's golpeado trigger and calls
 * GolpesGolem.objeto.quitar_todas. The rock then sinks at 6 for 0.6 s before snapping back.
 */
using UnityEngine;

public class CaidaRocas : MonoBehaviour
{
    public Animator anim;
    public Animator anim2;
    public float tiempo;
    public float tiempo2;
    private bool bajar;
    private bool choque;
    private bool general;
    private bool impacto;
    private bool bajarAfter;

    private Vector3 posicionIni;
    int velocidad;
    // Start is called before the first frame update
    void Start()
    {
        // Depends on GolpesGolem.objeto being set before this runs.
        anim2 = GolpesGolem.objeto.anim;
        posicionIni = transform.position;
        tiempo = 0;
        tiempo2 = 0;
        // This speed applies only until the first hit, which sets 13 for all later drops.
        velocidad = 15;
    }

    // Update is called once per frame
    void Update()
    {
        if (bajarAfter)
        {
            transform.Translate(Vector3.up * -velocidad * Time.deltaTime);
            general = true;
        }
        if (bajar == true)
        {
            anim.SetBool("CaidaB", true);
            general = true;
            transform.Translate(Vector3.up * -velocidad * Time.deltaTime);
        }
        // The 2 s timer below is frozen while a hit plays out, so a hit adds up to 0.6 s to the
        // cycle.
        if (choque)
        {
            tiempo += Time.deltaTime;
            if (tiempo > 0.6f)
            {
                anim.SetBool("ChoqueB", false);
                transform.position = posicionIni;
                bajar = false;
                bajarAfter = false;
                velocidad = 13;
                tiempo = 0;
                choque = false;
            }
        }
        else
        {
            if (general)
            {
                tiempo2 += Time.deltaTime;
                // impacto is reset only on this timeout, which blocks repeated hits within one
                // cycle.
                if (tiempo2 > 2.0f)
                {
                    transform.position = posicionIni;
                    anim.SetBool("CaidaB", false);
                    bajar = false;
                    general = false;
                    tiempo2 = 0;
                    impacto = false;
                }
            }
        }
    }

    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.name == "Golem GameAnims")
        {
            if (!impacto)
            {
                impacto = true;
                anim.SetBool("ChoqueB", true);
                anim.SetBool("CaidaB", false);
                anim2.SetTrigger("golpeado");
                GolpesGolem.objeto.quitar_todas();
                // Sinking continues through bajarAfter at the slower speed, while bajar is cleared
                // so CaidaB stays off.
                velocidad = 6;
                choque = true;
                bajar = false;
                bajarAfter = true;
            }
        }
    }
    /// <summary>
    /// Restarts the downward motion; clearing bajarAfter cancels the post-hit sink if one is
    /// running.
    /// </summary>
    public void Empezar()
    {
        bajar = true;
        bajarAfter = false;
    }
}
