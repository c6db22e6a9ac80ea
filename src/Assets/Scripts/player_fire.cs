/*
 * disparar spawns a copy of Shuriken as a child of mano and sends it along z at velocidad, 15
 * unless changed.
 */
using UnityEngine;

public class player_fire : MonoBehaviour
{
    public static player_fire objeto;
    public GameObject Shuriken;
    public Transform mano;
    public float velocidad = 15f;

    void Awake()
    {
        objeto = this;
    }

    public void disparar()
    {
        GameObject shuriken = Instantiate(Shuriken, mano);
        shuriken.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, velocidad);
    }
}
