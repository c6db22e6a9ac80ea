/*
 * When the sweeping fist meets Kato unshielded and not immune, it takes his life, plays the hit,
 * resets the hit count and makes both fists immune; meeting the shield makes the golem rebound.
 */
using UnityEngine;

public class ColisionKato2 : MonoBehaviour
{
    public static ColisionKato2 Cn2;
    public bool inmune;

    private void Awake()
    {
        Cn2 = this;
    }

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.name == "KATO" && !inmune && !player_vida.objeto_vida.escudo)
        {
            player_vida.objeto_vida.golpe();
            ControlAudios.CA.RunGolpeKato();
            player_movimiento.player.anim.SetTrigger("golpeado");
            MultiplicadorPuntos.objeto.ReiniciaHit();
            inmune = true;
            ColisionKato.Cn.inmune = true;
            ColisionKato.Cn.golpeado = true;
        }
        if (col.gameObject.name == "Escudo")
        {
            GolpesGolem.objeto.rechazo();
        }
    }
}
