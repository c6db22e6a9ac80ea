/*
 * Keeps the golem's life, 100 at most, on Barra: a hit lowers a target and Update drains life
 * toward it at 20 a second, and a refill, after three seconds, raises it at 50 a second. Damage
 * follows the level and counts only while the clock runs and the fight is not paused; reaching
 * zero calls ControlGame's nexlevel once.
 */
using UnityEngine;
using UnityEngine.UI;

public class GolemVida : MonoBehaviour
{
    public static GolemVida objeto;

    private int level = 1;

    /// <summary>
    /// Indexed by level - 1, so level must be 1 to 3: a hit is 5, 4 or 3.
    /// </summary>
    private float[] daño = { 5f, 4f, 3f };

    private float[] dañoEspecial = { 25f, 20f, 15f };

    private float vida = 100f;

    /// <summary>
    /// Starts paused, so no damage lands before play.
    /// </summary>
    private bool pause = true;

    public Slider Barra;

    public Sprite[] letreros;

    private bool quitando_vida = false;
    private bool aumentar_vida = false;
    private float time_aumento = 0;
    private float objetivo;


    void Awake()
    {
        objeto = this;
    }

    void Start()
    {
        Barra.maxValue = vida;
        Barra.value = vida;
    }

    void Update()
    {
        if (quitando_vida)
        {
            vida -= 20f * Time.deltaTime;
            if (vida <= objetivo)
            {
                vida = objetivo;
                quitando_vida = false;
            }
            Barra.value = vida;

            // The target can go below zero; quitando_vida is cleared first so nexlevel is called
            // only once.
            if (vida <= 0)
            {
                quitando_vida = false;
                ControlGame.objeto.nexlevel(true);
            }
        }

        if (aumentar_vida)
        {
            time_aumento += Time.deltaTime;

            if (time_aumento > 3)
            {
                vida += 50f * Time.deltaTime;

                Barra.value = vida;
                if (vida > 100)
                {
                    vida = 100f;
                    Barra.value = 100;
                    aumentar_vida = false;
                    time_aumento = 0;
                }
            }
        }
    }

    public void golpe()
    {
        quitar(daño[level - 1]);
    }

    public void GolpeEspecial()
    {
        quitar(dañoEspecial[level - 1]);
    }

    private void quitar(float cantidad)
    {
        if (Control_tiempo.objeto.gettime() > 0 && !pause)
        {
            // Hits stack: from 100, a hit of 5 aims at 95, and another before the bar gets there
            // aims at 90.
            objetivo = (quitando_vida ? objetivo : vida) - cantidad;
            quitando_vida = true;
        }
    }

    public void setlevel(int level)
    {
        this.level = level;
    }

    public void reiniciar()
    {
        aumentar_vida = true;
        objetivo = 100;
    }

    public void pausar()
    {
        pause = true;
        GolpesGolem.objeto.pausar();
    }

    public void play()
    {
        pause = false;
        GolpesGolem.objeto.play();
    }

    public float Getvida()
    {
        return vida;
    }

    public Sprite getsprite()
    {
        return letreros[level - 1];
    }
}
