/*
 * Moves the object sideways with the arrow keys using a ramped speed. Holding an arrow arms one
 * direction. Update raises aceleracion toward 1 and translates at aceleracion × 2 units per second
 * in 0.5 s windows tracked by tiempo. Releasing the arrow sets frenar, so desacelerar ramps
 * aceleracion back down to 0.
 */
using UnityEngine;
public class JugadorMovimiento : MonoBehaviour
{
    float y, yans, translate, y0, v0 = 8, g = 16, tiempo, aceleracion;
    bool keypress, saltando;
    bool mov_izquierda, mov_derecha, keyright, keyleft,frenar;

    private void Awake()
    {
        y0 = transform.position.y;
    }

    void Update()
    {
        if (frenar)
        {
            desacelerar();
        }
        if (keyright)
        {
            // From rest, aceleracion reaches 1 after 1 s. The first 0.5 s window therefore covers
            // about 0.25 units, and later windows move at 2 units per second.
            tiempo += Time.deltaTime;
            aceleracion += Time.deltaTime;
            if (aceleracion >= 1)
            {
                aceleracion = 1;
            }
            if (tiempo < 0.5)
            {
                transform.Translate(aceleracion * (2) * Time.deltaTime, 0, 0);
            }
            else
            {
                // At the end of each 0.5 s window, motion continues only if the key is still held.
                // A released key therefore still finishes its current window.
                if (!mov_derecha) {
                    keyright = false;
                }
                tiempo = 0;
            }       
        }
        if (keyleft)
        {
            tiempo += Time.deltaTime;
            aceleracion += Time.deltaTime;
            if (aceleracion >= 1)
            {
                aceleracion = 1;
            }
            if (tiempo < 0.5)
            {
                transform.Translate(aceleracion * (-2) * Time.deltaTime, 0, 0);
            }
            else
            {
                if (!mov_izquierda)
                {
                    keyleft = false;
                }
                tiempo = 0;
            }
        }
        // GetKey fires every frame, but izquierda only arms movement once, because mov_izquierda
        // guards it until the key is released.
        if (Input.GetKey(KeyCode.LeftArrow)) {
            izquierda();
        }
        if(Input.GetKeyUp(KeyCode.LeftArrow))
        {
            frenar = true;
            mov_izquierda = false;
        }
        if (Input.GetKeyUp(KeyCode.RightArrow))
        {
            mov_derecha = false;
            frenar = true;
        }
        if (Input.GetKey(KeyCode.RightArrow))
        {
            derecha();
        }
    }


    public void derecha()
    {
        // Switching direction cancels the other side immediately and keeps the current aceleracion
        // and tiempo.
        keyleft = false;
        if (!mov_derecha)
        {
            keyright = true;
            mov_derecha = true;
        }
    }

    public void izquierda()
    {
        keyright = false;
        if (!mov_izquierda)
        {
            mov_izquierda = true;
            keyleft = true;
        }
    }

    /// <summary>
    /// Subtracts one unit per second, so a full aceleracion of 1 takes about 1 s to reach 0 and
    /// stop braking.
    /// </summary>
    public void desacelerar()
    {
        aceleracion -= Time.deltaTime;
        if (aceleracion <= 0)
        {
            aceleracion = 0;
            frenar = false;
        }
        
    }
}
