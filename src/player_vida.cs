/*
 * Holds the player's health between 0 and 100 and shows it on the Barra slider. golpe lowers a
 * target by the level's damage (15, 20 or 35 for levels 1 to 3), and Update drains health toward
 * it at 20 per second. When health reaches 0, ControlGame.objeto.nexlevel(false) is called.
 * reiniciar starts a refill that waits 3 s and then adds 50 per second up to 100.
 */
using UnityEngine;
using UnityEngine.UI;

public class player_vida : MonoBehaviour
{
    public static player_vida objeto_vida;

	private int level=1;

    private float[] daño = { 15f, 20f, 35f };

    private float vida = 100f;

    private bool pause = false;

    public bool escudo = false;

    public Slider Barra;

    private bool quitando_vida = false;
    private bool aumentar_vida = false;
    private float time_aumento = 0;
    private float objetivo;


    void Awake()
    {
        objeto_vida = this;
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
            // For example, a 15-point hit takes 0.75 s to drain.
            vida -= 20f*Time.deltaTime;
            if (vida <= objetivo)
            {
                vida = objetivo;
                quitando_vida = false;
            }
            Barra.value = vida;

            // Checked only while draining. muerte stops the drain, so nexlevel(false) is called on
            // a single frame.
            if (vida <= 0)
            {
                muerte();
            }
        }

        if (aumentar_vida)
        {
            time_aumento += Time.deltaTime;

            if (time_aumento > 3)
            {
                // Can overshoot 100 for one frame before the clamp below corrects it.
                vida += 50f * Time.deltaTime;
                
                Barra.value = vida;
                if(vida > 100)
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
        // Hits are ignored while paused or when Control_tiempo.objeto.gettime() is not above 0.
        if (Control_tiempo.objeto.gettime() > 0 && !pause)
        {
            // Hits stack while draining. At level 2 from 100, one hit targets 80, and a second
            // during the drain targets 60. level must stay between 1 and 3 for this index.
            objetivo = (quitando_vida ? objetivo : vida) - daño[level-1];
            quitando_vida = true;
            // Vibrates the device on each counted hit.
            Handheld.Vibrate();
        }
    }

    private void muerte()
    {
        ControlGame.objeto.nexlevel(false);
        quitando_vida = false;
    }

    public int getlevel()
    {
        return level;
    }

    public void setlevel(int level)
    {
        this.level = level;
    }




    public void reiniciar()
    {
        aumentar_vida = true;
        player_movimiento.player.detener();
        objetivo = 100;
    }

    public bool get_perfect()
    {
        // Exact comparison: true for the starting value and after the refill clamps to 100.
        if (vida == 100f)
        {
            return true;
        }
        else
        {
            return false;
        }
    }


    public void pausar()
    {
        pause = true;
        player_movimiento.player.pausar();
        player_movimiento.player.detener();
    }

    public void play()
    {
        pause = false;
        player_movimiento.player.play();
    }

    public float Getvida()
    {
        return vida;
    }
}
