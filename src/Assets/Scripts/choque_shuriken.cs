/*
 * Controls a thrown shuriken from spawn to impact. It lives for at most 4 seconds. After 0.1
 * seconds it is moved up to its great-great-grandparent so it stops following the object that
 * spawned it. On touching the golem it triggers sparks and sound, charges the special bar, and
 * outside the tutorial counts a hit for the score multiplier before removing itself.
 */
using UnityEngine;

// este script va en el prefab de Shuriken

public class choque_shuriken : MonoBehaviour {
    private float time_to_destroy;
    public ParticleSystem chispas;
    grietasSuelo grieta;
    /// <summary>
    /// Makes sure the reparenting happens only once.
    /// </summary>
    bool send = true;
    // Use this for initialization
    void Start () {
        grieta = grietasSuelo.grietas;
        time_to_destroy = 0;
    }
    
    // Update is called once per frame
    void Update () {
        time_to_destroy += Time.deltaTime;
        if(time_to_destroy >= 4){
            Destroy(gameObject);
        }if(send && time_to_destroy >= .1)
        {
            // The shuriken must have at least four ancestors at this point, or transform.parent
            // will be null partway up the chain.
            transform.SetParent(transform.parent.parent.parent.parent);
            send = false;
        }

    }
    void OnTriggerEnter(Collider other)
    {
        // Only objects tagged "golem" count as hits. The shuriken passes through anything else
        // until its 4-second lifetime ends.
        if(other.gameObject.tag == "golem")
        {
            grieta.GoChispas();
             ControlAudios.CA.RunShuriken();
            Control_barra_especial.objeto.golpe();
            if(!Control_barra_especial.objeto.tutorial)
            {
                MultiplicadorPuntos.objeto.Hit();
            }
            Destroy(gameObject);
        }
    }
}
