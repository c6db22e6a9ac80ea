/*
 * Tracks which of five zones the player stands in. While this trigger overlaps a layer-10 object
 * named pizquierda, pcentroizquierda, pcentro, pcentroderecha or pderecha, lugar becomes 0 to 4 in
 * that order. Other code reads it through the static objeto and getlugar.
 */
using UnityEngine;

public class playerposition : MonoBehaviour
{
    private int lugar;

    public static playerposition objeto;

    private void Awake()
    {
        objeto = this;
    }

    private void OnTriggerStay(Collider other)
    {
        // Objects on other layers and unknown names leave lugar unchanged. lugar keeps its last
        // value when no zone overlaps, and starts at 0.
        if (other.gameObject.layer == 10)
        {
            switch (other.gameObject.name)
            {
                case "pizquierda":
                    lugar = 0;
                    break;
                case "pcentroizquierda":
                    lugar = 1;
                    break;
                case "pcentro":
                    lugar = 2;
                    break;
                case "pcentroderecha":
                    lugar = 3;
                    break;
                case "pderecha":
                    lugar = 4;
                    break;
            }
        }
    }

    public int getlugar()
    {
        return lugar;
    }


}
