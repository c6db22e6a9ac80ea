/*
 * Plays the floor's spark particles when GoChispas is called through grietas.
 */
using UnityEngine;

public class grietasSuelo : MonoBehaviour
{
    public static grietasSuelo grietas;
    public ParticleSystem chispas;

    void Awake()
    {
        grietas = this;
    }

    public void GoChispas()
    {
        chispas.Play();
    }
}
