/*
 * Kato's shields: aparecer_escudo spends one, shows Escudo and marks player_vida shielded for 1.5
 * seconds, or plays the empty sound when none remain; the count starts at 3, and nivel2 and nivel3
 * set it to 2 and 1.
 */
using UnityEngine;

public class escudo : MonoBehaviour
{
    public static escudo objeto;
    public GameObject Escudo;

    private int[] escudos_nivel = { 3, 2, 1 };
    private int num_escudos;
    private bool activo = false;
    private float tiempo;

    void Awake()
    {
        objeto = this;
        num_escudos = escudos_nivel[0];
    }

    void Update()
    {
        if (activo)
        {
            tiempo += Time.deltaTime;
            if (tiempo > 1.5f)
            {
                activo = false;
                tiempo = 0;
                Escudo.SetActive(false);
                player_vida.objeto_vida.escudo = false;
            }
        }
    }

    /// <summary>
    /// A call while shielded spends another and restarts the 1.5 seconds.
    /// </summary>
    public void aparecer_escudo()
    {
        if (num_escudos > 0)
        {
            num_escudos--;
            Escudo.SetActive(true);
            player_vida.objeto_vida.escudo = true;
            player_movimiento.player.animacion_escudo();
            ControlAudios.CA.RunFormacionEscudo();
            activo = true;
            tiempo = 0;
        }
        else
        {
            ControlAudios.CA.RunNoEscudo();
        }
    }

    public void nivel2()
    {
        num_escudos = escudos_nivel[1];
    }

    public void nivel3()
    {
        num_escudos = escudos_nivel[2];
    }

    public int GetNumEscudos()
    {
        return num_escudos;
    }

    public void desactivar_escudoprueba()
    {
        Escudo.SetActive(false);
    }
}
