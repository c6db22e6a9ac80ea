/*
 * Keeps the current hit combo count and shows it as two digits. Each Hit adds one, reports the new
 * count to puntajeGeneral.AumentoHit and shows it on the second image set (img_decenas2,
 * img_unidades2, hit2). After 0.2 s, Update swaps back to the first set, which setImage has loaded
 * with the same digits. ReiniciaHit zeroes the count and hides both sets.
 */
using UnityEngine;
using UnityEngine.UI;

public class MultiplicadorPuntos : MonoBehaviour
{

    public static MultiplicadorPuntos objeto;
    public GameObject img_decenas,img_unidades;
    public GameObject img_decenas2,img_unidades2;
    public GameObject hit1, hit2;
     public Sprite[] numeros;
    private bool desaparecer;
    private float tiempo;
    private int numeroHit;

    // Start is called before the first frame update
    void Start()
    {
    objeto= this;
    }

    // Update is called once per frame
    void Update()
    {
        if (desaparecer)
        {
        // Counts only while the second set is showing, and resets to 0 when it swaps back.
        tiempo += Time.deltaTime;
            if (tiempo >= 0.2f)
            {
                tiempo = 0;
                img_unidades2.SetActive(false);
                img_decenas2.SetActive(false);
                img_decenas.SetActive(true);
                img_unidades.SetActive(true);
                hit2.SetActive(false);
                hit1.SetActive(true);
                desaparecer = false;
            }
        }
    }
    private void setImage(int numero)
    {
        // Splits the count for sprite lookup; for example, 27 selects numeros[2] and numeros[7]
        // for both image sets.
        int decenas = numero / 10;
        int unidades = numero % 10;
        img_decenas2.SetActive(true);
        img_unidades2.SetActive(true);
        hit1.SetActive(false);
        hit2.SetActive(true);
        img_decenas.GetComponent<UnityEngine.UI.Image>().sprite = numeros[decenas];
        img_unidades.GetComponent<UnityEngine.UI.Image>().sprite = numeros[unidades];
        img_decenas.SetActive(false);
        img_unidades.SetActive(false);
        img_decenas2.GetComponent<UnityEngine.UI.Image>().sprite = numeros[decenas];
        img_unidades2.GetComponent<UnityEngine.UI.Image>().sprite = numeros[unidades];
        desaparecer = true;

    }

    public void Hit()
    {
        // These are switched on here and off again inside setImage, so at the end of the call only
        // the second set and hit2 are visible.
        img_unidades.SetActive(true);
        img_decenas.SetActive(true);
        hit1.SetActive(true);
        numeroHit++;
        setImage(numeroHit);
        puntajeGeneral.objeto.AumentoHit(numeroHit);
        
    }

    public void ReiniciaHit()
    {

        numeroHit = 0;
        img_decenas.SetActive(false);
        img_unidades.SetActive(false);
        hit1.SetActive(false);
        img_decenas2.SetActive(false);
        img_unidades2.SetActive(false);
        hit2.SetActive(false);
        desaparecer = false;

    }

}
