/*
 * Every espera seconds, by Kato's level, the golem attacks: a punch at Kato's lane twice, then a
 * sweep whose side alternates. Each attack sets a trigger on the shared animator, starts the
 * matching shadow and plays sounds; GolemVida's play and pausar start and stop it.
 */
using UnityEngine;

public class GolpesGolem : MonoBehaviour
{
    public static GolpesGolem objeto;
    public Animator anim;
    public SombraGolem[] sombras; // una por carril, de izquierda a derecha

    private float[] espera = { 3f, 2.5f, 2f };
    private bool golpeando = false;
    private float tiempo;
    private int golpes;

    void Awake()
    {
        objeto = this;
    }

    public void play()
    {
        golpeando = true;
    }

    public void pausar()
    {
        golpeando = false;
        // The next attack then comes a full wait after play.
        tiempo = 0;
    }

    void Update()
    {
        if (golpeando)
        {
            tiempo += Time.deltaTime;
            if (tiempo > espera[player_vida.objeto_vida.getlevel() - 1])
            {
                tiempo = 0;
                golpes++;
                if (golpes % 3 == 0)
                {
                    barrido();
                }
                else
                {
                    puño();
                }
            }
        }
    }

    private void puño()
    {
        // Lane 0 to 4 gives trigger "puño1" to "puño5" and the shadow at that index.
        int lugar = playerposition.objeto.getlugar();
        anim.SetTrigger("puño" + (lugar + 1));
        sombras[lugar].ejecutar_bajando();
        ControlAudios.CA.RunGolpeNormalGolem();
        ControlEfectoCamara.efectoCamara.DoEfecto();
    }

    private void barrido()
    {
        ControlGame.objeto.matrixefect();
        // Attack 3 sweeps from the left shadow, attack 6 from the right, then left again at 9.
        if (golpes % 6 == 3)
        {
            anim.SetTrigger("barrido1");
            sombras[0].ejecutar_barrido();
        }
        else
        {
            anim.SetTrigger("barrido2");
            sombras[sombras.Length - 1].ejecutar_barrido();
        }
        ControlAudios.CA.RunGolpeBarridoGolem();
        ControlAudios.CA.RunArrastreBarridoGolem();
    }

    public void rechazo()
    {
        anim.SetTrigger("rechazo");
        ControlAudios.CA.RunRechazoEscudo();
    }

    public void quitar_todas()
    {
        foreach (SombraGolem sombra in sombras)
        {
            sombra.quitar_todas();
        }
        tiempo = 0;
    }
}
