/*
 * Shows a sprite on letrero for about a second: mostrar restarts the timer, so a call within that
 * second extends the showing; Start hides the image.
 */
using UnityEngine;
using UnityEngine.UI;

public class letrerosvida : MonoBehaviour
{
    public static letrerosvida objeto;
    public Image letrero;
    private bool mostrando = false;
    private float tiempo;

    void Awake()
    {
        objeto = this;
    }

    void Start()
    {
        letrero.gameObject.SetActive(false);
    }

    void Update()
    {
        if (mostrando)
        {
            tiempo += Time.deltaTime;
            if (tiempo > 1f)
            {
                mostrando = false;
                tiempo = 0;
                letrero.gameObject.SetActive(false);
            }
        }
    }

    public void mostrar(Sprite sprite)
    {
        letrero.sprite = sprite;
        letrero.gameObject.SetActive(true);
        mostrando = true;
        tiempo = 0;
    }
}
