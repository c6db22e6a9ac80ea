/*
 * Shows a panel for half a second. ShowPanel turns it on and starts a timer that Update advances,
 * hiding the panel once it passes 0.5 s; cancelarPantalla hides it at once and stops the timer.
 */
using UnityEngine;

public class PantallaOscuraBarridos : MonoBehaviour
{
    public GameObject panel;
    private float tiempo;
    private bool hidde;
    public static PantallaOscuraBarridos POB;

    // Start is called before the first frame update
    void Start()
    {
        tiempo = 0;
        hidde = false;
        POB = this;
        panel.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        if (hidde)
        {
            tiempo += Time.deltaTime;
            if (tiempo > 0.5)
            {
                tiempo = 0;
                hidde = false;
                panel.SetActive(false);
            }
        }
    }

    public void cancelarPantalla()
    {
        tiempo = 0;
        hidde = false;
        panel.SetActive(false);
    }

    /// <summary>
    /// tiempo is not reset here, because the expiry and cancelarPantalla both leave it at 0;
    /// calling again while the panel is showing does not extend the half second.
    /// </summary>
    public void ShowPanel()
    {
        panel.SetActive(true);
        hidde = true;
    }
}
