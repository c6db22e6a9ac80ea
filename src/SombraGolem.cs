/*
 * Plays a golem shadow's lower-and-raise animation sequences on timers. ejecutar_bajando fires
 * bajando after 0.7 s and subiendo 0.4 s after that. ejecutar_barrido does the same and also
 * starts the linked other shadow's slower 1 s rise. quitar_todas fires quitar and blocks new
 * commands for 2 s.
 */
using UnityEngine;

public class SombraGolem : MonoBehaviour
{
     bool bajar, subir, barrido, subirdespacio,without;
    float time_without,time;
    
    public SombraGolem other;
    public Animator anim;


    void Update()
    {
        if (without)
        {
            time_without += Time.deltaTime;
            if(time_without > 2)
            {
                time_without = 0;
                without = false;
            }
        }


        if (bajar)
        {
            // All three phases share the one time field, so two active phases each add deltaTime
            // to it in the same frame.
            time += Time.deltaTime;

            if (time > 0.7)
            {
                bajar = false;

                // The linked shadow is told to rise only on the barrido path, and only when its
                // own without flag is off.
                if (barrido)
                {
                    other.ejecutar_subiendo();
                    barrido = false;
                }
                subir = true;
                anim.SetTrigger("bajando");
                time = 0;
            }
        }

        if (subir)
        {
            time += Time.deltaTime;

            if (time > 0.4)
            {
                subir = false;
                anim.SetTrigger("subiendo");
                time = 0;
            }
        }

        if (subirdespacio)
        {
            time += Time.deltaTime;

            if (time > 1)
            {
                subirdespacio = false;
                anim.SetTrigger("subiendo");
                time = 0;
            }
        }
    }


    public void quitar_todas()
    {
        anim.SetTrigger("quitar");
        // Blocks only new calls. A sequence that is already running still completes.
        without = true;
    }
    public void ejecutar_bajando()
    {
        if (!without)
        {
            bajar = true;
        }
    }

    public void ejecutar_subiendo()
    {
        if (!without)
        {
            subirdespacio = true;
        }
    }

    public void ejecutar_barrido()
    {
        if (!without)
        {
            bajar = true;
            barrido = true;
        }
    }
}
