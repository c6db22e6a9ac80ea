/*
 * Shakes the view vertically. DoEfecto, or pressing C, resets this object to the position captured
 * in Awake and arms a flag. Update then alternates 0.1-second down and up moves of the object
 * found as "Main Camera", flipping the speed sign at each turn, until three down/up cycles have
 * run. The guarda flag keeps a new shake from starting while one is in progress.
 */
using UnityEngine;

public class ControlEfectoCamara : MonoBehaviour {

    public static ControlEfectoCamara efectoCamara;
    public GameObject Camera;
    public float VelTraslacion, timeB, timeS;
    /// <summary>
    /// guarda is true while idle. It is cleared when a shake starts and set again after the third
    /// up phase.
    /// </summary>
    bool trasladar, bajar, subir, guarda;
    Vector3 thiscamera;
    int saltos;


	void Awake()
    {
        VelTraslacion = -0.55f;
        efectoCamara = this;

        Camera = GameObject.Find("Main Camera");
        timeB = timeS = 0f;

        saltos = 0;

        trasladar = bajar = subir = false;
        guarda = true;

        thiscamera = this.transform.position;
    }	

	void Update ()
    {
        if (Input.GetKeyDown(KeyCode.C))
        {
            DoEfecto();
        }
        
        if (trasladar && guarda)
        {
            bajar = true;
            guarda = false;
            trasladar = false;
        }

        if (bajar)
        {
            // With VelTraslacion at -0.55, the first phase moves down at 1.1 units per second,
            // about 0.11 units over its 0.1 s.
            Camera.transform.Translate(0, 2 * VelTraslacion * Time.deltaTime, 0);
            timeB += Time.deltaTime;

            if (timeB > 0.1f)
            {
                timeB = 0;
                bajar = false;
                subir = true;
                VelTraslacion = VelTraslacion * -1f;
                saltos++;
            }
        }

        if (subir)
        {
            Camera.transform.Translate(0, 2 * VelTraslacion * Time.deltaTime, 0);
            timeS += Time.deltaTime;

            if (timeS > 0.1f)
            {
                timeS = 0;
                subir = false;
                bajar = true;
                VelTraslacion = VelTraslacion * -1f;

                // Each down or up phase flips the sign once, so after three of each (six flips)
                // VelTraslacion is back at -0.55, ready for the next shake.
                if (saltos == 3)
                {
                    bajar = false;
                    guarda = true;
                    saltos = 0;
                }
            }
        }
        
    }

    public void DoEfecto()
    {
        this.transform.position = thiscamera;
        trasladar = true;
    }
}
