/*
 * Gives the player a hit reaction followed by a timed immunity window. When a collider named
 * "KATO" enters while the player is not immune and the shield is off, OnTriggerEnter applies the
 * hit, resets the combo in MultiplicadorPuntos, and sets golpeado and inmune both here and on Ck2.
 * Update then times the window from that moment: at 0.5 s it starts blinking, and at 3 s it clears
 * both immunity flags, stops the blinking and turns both renderers back on.
 */
using System.Collections;
using UnityEngine;

public class ColisionKato : MonoBehaviour
{
    public Animator Kato;
    private float time, time2,timeMove;
    public bool inmune;
    public bool golpeado;
    public bool blinkON,One = true,Move = true;
    public Renderer katoblink,katoBigotes;
    Vector3 posicion;
    IEnumerator coroutine;
    public static ColisionKato Cn;
    ColisionKato2 Ck2;
    private void Awake()
    {
        Cn = this; 
    }
    void Start()
    {
        Ck2 = ColisionKato2.Cn2;
        Kato = player_movimiento.player.anim;
        katoblink = GameObject.Find("KATO_Char:polySurface3").GetComponent<SkinnedMeshRenderer>();
        katoBigotes = GameObject.Find("KATO_Char:Bigotes").GetComponent<SkinnedMeshRenderer>();
        coroutine = BlinkingPlayer(3.0f, 0.09f);
    }
    // Update is called once per frame
    void Update()
    {
       
        if(golpeado)
        {
            time += Time.deltaTime;
            // The 0.5 s delay together with the One guard starts the blink coroutine once per hit,
            // half a second after it.
            if(time > 0.5f && One)
            {
                StartCoroutine(coroutine = BlinkingPlayer(3.0f, 0.09f));
                One = false;
            }
            if (time > 3)
            {
                inmune = false;
                Ck2.inmune = false;
                golpeado = false;
                One = true;
                time = 0;
                // Stopping the coroutine can leave either renderer switched off, so both are
                // forced back on.
                StopCoroutine(coroutine);
                katoblink.enabled = true;
                katoBigotes.enabled = true;
            }
        }
       

    }
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.name == "KATO" && !inmune && !player_vida.objeto_vida.escudo)
        {      
            player_vida.objeto_vida.golpe();
            ControlAudios.CA.RunGolpeKato();
            Kato.SetTrigger("golpeado");
            MultiplicadorPuntos.objeto.ReiniciaHit();
            golpeado = true;
            inmune = true;
            Ck2.inmune = true;
        }
        if (col.gameObject.name == "Escudo")
        {
            GolpesGolem.objeto.rechazo();
        }

    }

    /// <summary>
    /// Toggles both renderers each blinktime. Each pass takes one frame's deltaTime off duration
    /// while waiting blinktime, and Update stops the coroutine 2.5 s after it starts.
    /// </summary>
    IEnumerator BlinkingPlayer(float duration, float blinktime)
    {
        while (duration > 0f)
        {
            duration -= Time.deltaTime;

            katoblink.enabled = !katoblink.enabled;
            katoBigotes.enabled = !katoBigotes.enabled;
            yield return new WaitForSeconds(blinktime);


        }
        katoblink.enabled = true;
        katoBigotes.enabled = true;

       
    }
}
