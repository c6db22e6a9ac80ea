/*
 * Freezes the animator with speed 0 and resumes it at normal speed 1.
 */
using UnityEngine;

public class pausar_animacion : MonoBehaviour
{
    public static pausar_animacion objeto;
    public Animator anim;

    void Awake()
    {
        objeto = this;
    }

    public void pausar()
    {
        anim.speed = 0;
    }

    public void play()
    {
        anim.speed = 1;
    }
}
