/*
 * Drives the special-attack power bar and the round count for the golem fight. Each golem hit from
 * golpe raises a target value, Update eases the slider toward it, and a full bar opens a
 * three-second window in which botones_especial offers the special. If the window lapses, or
 * ejecutar_especial runs, the bar, the target and the hit count go back to zero. muerteKato and
 * muerteGolem mark a victory icon and call new_level, which raises the level up to 3 and restarts
 * both fighters.
 */
using UnityEngine;
using UnityEngine.UI;

public class Control_barra_especial : MonoBehaviour {
    int[] cant_golpes = {5, 10, 20};
    /// <summary>
    /// Points added per hit, indexed by level - 1: 20 at level 1 needs 5 hits to reach 100, 10 at
    /// level 2 needs 10 hits, and 5 at level 3 needs 20.
    /// </summary>
    int[] poder_barra = {20, 10, 5};
    public static Control_barra_especial objeto;
    GolemVida golem;
    player_vida kato;
    public Slider Poder;
    /// <summary>
    /// level starts at 1 so that level - 1 indexes poder_barra from 0.
    /// </summary>
    int level =1,ganagolem , ganakato;
    public GameObject winkat1,winkat2,wingol1,wingol2;
    public Sprite imgvictory;
    public GameObject image_pow;
    int golpes;
    float value_objetivo;
    bool especial;
    float  time_to_quit_special;
    public bool tutorial;
    // Use this for initialization
    private void Awake()
    {
        objeto = this;
    }
    void Start () {
        golem = GolemVida.objeto;
        kato = player_vida.objeto_vida;
        Poder.minValue = 0;
        Poder.maxValue = 100;
        Poder.value = 0;
    }
	
	// Update is called once per frame
	void Update () {
        // The bar rises at 50 units per second toward value_objetivo. For example, a jump from 0
        // to 20 takes about 0.4 seconds to show.
        if (Poder.value < value_objetivo)
        {
            Poder.value += Time.deltaTime * 50;
            // The Slider clamps value to maxValue, so a target of 100 or more makes the value land
            // on exactly 100. The !especial check keeps the special from being activated again
            // while its window is open.
            if (Poder.value == 100 && !especial)
            {
                activar_especial();// iniciar animación que fue recargado y que esta vigente
            }
        }
        else
        {
            // Snaps to the target once it is reached or passed. This also makes the bar drop
            // straight to zero when the target is reset.
            Poder.value = value_objetivo;
        }

        if (especial)
        {
            time_to_quit_special += Time.deltaTime;
            // The special is offered for just over 3 seconds. If it has not been executed by then,
            // the buttons and the bar are reset exactly as ejecutar_especial would reset them.
            if(time_to_quit_special > 3f)
            {
                especial = false;
                time_to_quit_special = 0;
                botones_especial.objeto.desactivar();
                Poder.value = 0;
                value_objetivo = 0;
                golpes = 0;
                image_pow.SetActive(false);
            }
        }
    }
    public void muerteKato()
    {
        ganagolem += 1;
        // The first golem win fills wingol1 and the second fills wingol2. Setting the color to
        // opaque white shows the victory sprite unchanged.
        if (ganagolem == 1)
        {
            wingol1.GetComponent<Image>().sprite = imgvictory;
            wingol1.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }
        if (ganagolem == 2)
        {
            wingol2.GetComponent<Image>().sprite = imgvictory;
            wingol2.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }
        new_level();
    }
    public void muerteGolem()
    {
        ControlGame.objeto.set_perfect(player_vida.objeto_vida.get_perfect());
        ganakato += 1;
        // Kato's win icons fill in the opposite order: the first win marks winkat2 and the second
        // marks winkat1.
        if (ganakato == 1)
        {
            winkat2.GetComponent<Image>().sprite = imgvictory;
            winkat2.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }
        if (ganakato == 2)
        {
            winkat1.GetComponent<Image>().sprite = imgvictory;
            winkat1.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }
        new_level();
    }
    void new_level()
    {
        // Past level 3 nothing resets, so the fighters and the bar keep their state.
        if (level < 3)
        {
            level += 1;
            botones_especial.objeto.desactivar();
            kato.setlevel(level);
            golem.setlevel(level);
            kato.reiniciar();
            golem.reiniciar();
            value_objetivo = 0;
            Poder.value = 0;
            especial = false;
            image_pow.SetActive(false);

        }
    }
    public void golpe()
    {
        if (!tutorial)
        {
            GolemVida.objeto.golpe();
            // Hits still reach the golem while the special is active, but they add no charge until
            // the bar has been reset.
            if (!especial)
            {
                golpes++;
                value_objetivo += poder_barra[level - 1];
            }
        }
    }
    void activar_especial()
    {
        especial = true;
        botones_especial.objeto.activar();
        time_to_quit_special = 0;
        image_pow.SetActive(true);
    }
    /// <summary>
    /// Called from botones_especial.ejecutar. In tutorial mode the golem takes no special hit, but
    /// the bar is still emptied.
    /// </summary>
    public void ejecutar_especial()
    {
        especial = false;
        if (!tutorial)
        {
            golem.GolpeEspecial();
        }
        Poder.value = 0;
        value_objetivo = 0;
        golpes = 0;
        image_pow.SetActive(false);
    }

}
