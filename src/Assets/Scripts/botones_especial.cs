/*
 * Shows and runs the special-attack button. Each time Control_barra_especial fills the bar,
 * activar counts the special and picks an animation: the first and second show the rock kick and
 * the third shows fire, after which the count starts over. ejecutar clears the golem's pending
 * attacks, empties the bar, starts the rain effect, the sound and the player's animation, then
 * sets ejecutando so a second press does nothing.
 */
using UnityEngine;

public class botones_especial : MonoBehaviour {

    // Use this for initialization
    public Animator anim;
    public static botones_especial objeto;
    /// <summary>
    /// Cycles 1, 2, 3. The reset at 3 makes the pattern rock, rock, fire repeat.
    /// </summary>
    int cantidad_especiales;
    /// <summary>
    /// Remembers which animation is showing, so desactivar and ejecutar pick the matching trigger
    /// and player animation.
    /// </summary>
    bool fuego;
    bool ejecutando;
    float time_to_active;
    public bool intutorial;
    private void Awake()
    {
        objeto = this;
    }
    public void activar()
    {
        // No special is offered once the round clock has reached zero.
        if (Control_tiempo.objeto.gettime() > 0)
        {
            ejecutando = false;
            time_to_active = 0;
            cantidad_especiales += 1;
            switch (cantidad_especiales)// activar habilidades
            {
                case 1:
                case 2:
                    activar_roca();
                    break;
                case 3:
                    activar_fuego();
                    reiniciar();
                    break;
                default:
                    break;
            }
        }
    }
    void activar_roca()
    {
        anim.SetTrigger("roca");
        fuego = false;
    }
    void activar_fuego()
    {
        anim.SetTrigger("fuego");
        fuego = true;
    }
    public void ejecutar()
    {
        if (!ejecutando)
        {
            if (!intutorial)
            {
                GolpesGolem.objeto.quitar_todas();// every special will take the hammers and the posible new attacks
            }
            // desactivar runs first, while fuego still names the current button, so the matching
            // deactivation trigger fires.
            desactivar();
            Control_barra_especial.objeto.ejecutar_especial();
            ControlladorLL.objeto.GoLLuvia();
            ControlAudios.CA.RunEspecial();
            if(!Control_barra_especial.objeto.tutorial)
            {
                PantallaOscuraBarridos.POB.cancelarPantalla();
            }
            player_movimiento.player.especial();
            if (!fuego)
            {
                player_movimiento.player.anim.SetBool("kick", true);
            }
            else
            {
                player_movimiento.player.anim.SetBool("especial", true);
            }
            ejecutando = true;
        }


    }
    public void desactivar()
    {
        if (fuego)
        {
            anim.SetTrigger("desactivarfuego");
        }
        else
        {
            anim.SetTrigger("desactivarroca");
        }
    }

    public void reiniciar()
    {
        cantidad_especiales = 0;
    }
    /// <summary>
    /// While ejecutando is set, adds up elapsed time and clears the flag once more than 2 seconds
    /// have passed, which lets ejecutar run again.
    /// </summary>
    private void Upload()
    {
        if (ejecutando)
        {
            time_to_active += Time.deltaTime;
            if(time_to_active > 2)
            {
                ejecutando = false;
                time_to_active = 0;
            }
        }
    }
}
