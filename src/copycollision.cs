/*
 * Hurts the player on contact. When the object named KATO enters this trigger, it calls
 * player_vida.objeto_vida.golpe and fires the player animator's golpeado trigger. Further contacts
 * are then ignored for 1.5 s.
 */
using UnityEngine;

public class copycollision : MonoBehaviour
{
    public Animator Kato;
    private float time;
    private  bool inmune, golpeado;
    void Start()
    {
        // player_movimiento.player is assigned in that script's Awake, which runs before this
        // Start.
        Kato = player_movimiento.player.anim;
    }

    // Update is called once per frame
    void Update()
    {
        if (golpeado)
        {
            time += Time.deltaTime;
            if (time > 1.5)
            {
                inmune = false;
                golpeado = false;
                time = 0;
            }
        }
    }

    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.name == "KATO")
        {
            if (!inmune)
            {
                player_vida.objeto_vida.golpe();
                Debug.Log("colisiono Kato");
                Kato.SetTrigger("golpeado");
                golpeado = true;
                inmune = true;
            }
            
        }
    }

}
