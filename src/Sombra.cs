/*
 * Keeps a shadow object under Kato on the x and z axes while keeping its own height. It also lets
 * other code fire the shadow's salto trigger through the static objeto, which is set in Start.
 */
using UnityEngine;

public class Sombra : MonoBehaviour
{
    public static Sombra objeto;
    public Animator sombra;
    public GameObject Kato;

    void Start()
    {
        objeto = this;    
        sombra = GetComponent<Animator>();

    }

    public void salto()
    {
        sombra.SetTrigger("salto");
    }

    void Update()
    {
        // Kato must be assigned in the inspector.
        this.transform.position = new Vector3(Kato.transform.position.x, this.transform.position.y, Kato.transform.position.z);
    }


}
