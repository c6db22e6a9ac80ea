/*
 * While Cambio is set, shows golpeado in place of normal for just over a second, then swaps back
 * and clears Cambio; setting it again meanwhile does not restart the count.
 */
using UnityEngine;

public class SkynGolpe : MonoBehaviour
{
    public static SkynGolpe SG;
    public bool Cambio;
    public Renderer normal, golpeado;
    private float tiempo;

    void Awake()
    {
        SG = this;
    }

    void Update()
    {
        if (Cambio)
        {
            normal.enabled = false;
            golpeado.enabled = true;
            tiempo += Time.deltaTime;
            if (tiempo > 1f)
            {
                normal.enabled = true;
                golpeado.enabled = false;
                Cambio = false;
                tiempo = 0;
            }
        }
    }
}
