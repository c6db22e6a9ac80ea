/*
 * Animates a score breakdown on nine-digit image counters. The first call to each setter records
 * the value that category counts from, or, for the total, the value it counts towards. When
 * iniciar is raised, Update waits 2 s, starts a sound and then steps each frame: the five category
 * values go down toward zero and the total goes up from zero. Each step goes through a descuento
 * method, which picks a step size by range and redraws through the matching setter. The setters
 * write digit sprites and hide leading zeros through LimpiarCeros. DescontarIntantaneo jumps to
 * the end state, and desconto marks that the final total is shown.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class DesglosePuntos : MonoBehaviour
{
    /// <summary>
    /// Assigned in Start; puntajeGeneral and Pause_game reach this display through it.
    /// </summary>
    public static DesglosePuntos objeto;
    public GameObject panel;
    /// <summary>
    /// Each counter holds nine digit objects that carry an Image: index 0 is the units digit and
    /// index 8 the highest.
    /// </summary>
    public GameObject[] VidaKato;
    public GameObject[] VidaGolem;
    public GameObject[] NumeroEscudos;
    public GameObject[] Hits;
    public GameObject[] Tiempo;
    public GameObject[] Total;

    /// <summary>
    /// Digit sprites, indexed by the digit value 0 to 9.
    /// </summary>
    public Sprite[] numeros;
    /// <summary>
    /// Stop flags for the six per-frame steps. They start true and are all cleared together once
    /// the iniciar delay has passed.
    /// </summary>
    bool detenerDescuento1 = true;
    bool detenerDescuento2 = true;
    bool detenerDescuento3 = true;
    bool detenerDescuento4 = true;
    bool detenerDescuento5 = true;
    bool detenerDescuento6 = true;

    /// <summary>
    /// iniciar starts the 2 s delay before counting. desconto becomes true when the final total is
    /// shown, and Pause_game.continuar reads it.
    /// </summary>
    public bool iniciar;
    public bool desconto;

    private float tiempoDescuento1;
    private float tiempoDescuento2;
    private float tiempoDescuento3;
    private float tiempoDescuento4;
    private float tiempoDescuento5;
    private float tiempoDescuento6;

    /// <summary>
    /// Current values of the five categories counting down, and in valormaximo the total counting
    /// up from 0; each descuento method writes its result back here.
    /// </summary>
    private int vidaGolemNum;
    private int vidaKatoNum;
    private int numeroEscudosNum;
    private int hitsNum;
    private int tiempoNum;
    private int totalNum;
    private int valormaximo;

    /// <summary>
    /// valorEstaticoTotal is the end point of the total count and the value DescontarIntantaneo
    /// shows.
    /// </summary>
    private int valorEstaticoTotal;
    private int valorEstaticoVidaKato;
    private int valorEstaticoVidaGolem;
    private int valorEstaticoEscudos;
    private int valorEstaticoHits;
    private int valorEstaticoTiempo;

    /// <summary>
    /// Each stays true until the matching setter's first call, which stores that call's value as
    /// its start or target.
    /// </summary>
    bool registro1 = true;
    bool registro2 = true;
    bool registro3 = true;
    bool registro4 = true;
    bool registro5 = true;
    bool registro6 = true;

    /// <summary>
    /// A setter clears its flag when it receives zero or less. Together with detenerDescuentoN,
    /// each flag gates one category's Update block.
    /// </summary>
    bool vidaKatoDescuento = true;
    bool vidaGolemDescuento = true;
    bool numeroEscudosDescuento = true;
    bool hitsDescuento = true;
    bool tiempoDescuento = true;
    bool totalDescuento = true;
    /// <summary>
    /// Set once the iniciar block has run; DescontarIntantaneo does nothing before that.
    /// </summary>
    bool descuentoIntantaneo;
    /// <summary>
    /// Time spent with every category at zero, used for the 0.5 s wait before the shortcut.
    /// </summary>
    float tiempoTeminarPuntos;

    bool descontarSitodosCeros;
    /// <summary>
    /// Shared scratch buffer for the nine digits of whichever setter is running; each setter fills
    /// it and passes it straight to LimpiarCeros.
    /// </summary>
    int[] unidades = new int[9];
    float tiempoinicio = 0;


    // Start is called before the first frame update
    void Start()
    {
        objeto = this;
        
    }

    // Update is called once per frame
    void Update()
    {
        // When all five categories are at or below zero and descontarSitodosCeros is set, this
        // waits 0.5 s of frames and then jumps to the end state. The flag is raised only in two
        // descuentoTotal branches, so the shortcut is armed only once the total count has passed
        // through one of them.
        if(tiempoNum <= 0 && hitsNum <= 0 && numeroEscudosNum <= 0 && vidaKatoNum <= 0 && vidaGolemNum <= 0 && descontarSitodosCeros)
        {
            print("todos cero descuenta");
            
            tiempoTeminarPuntos += Time.deltaTime;
            if(tiempoTeminarPuntos > 0.5f)
            {
                descontarSitodosCeros = false;
                tiempoTeminarPuntos = 0;
                DescontarIntantaneo();
                
            }
            
        }

        // While iniciar is set, this arms DescontarIntantaneo and counts 2 s of game time. It then
        // starts the counting sound and clears all six stop flags, so the blocks below begin
        // stepping in this same frame.
        if (iniciar)
        {
            descuentoIntantaneo = true;
            tiempoinicio += Time.deltaTime;
            if(tiempoinicio > 2f)
            {
                ControlAudios.CA.RunDescuentoPuntos();
                detenerDescuento1 = false;
                detenerDescuento2 = false;
                detenerDescuento3 = false;
                detenerDescuento4 = false;
                detenerDescuento5 = false;
                detenerDescuento6 = false;
                iniciar = false;
            }

            
        }

        // Each category block runs while its stop flag is clear and its setter has not yet
        // received a value of zero or less. Because the threshold is 0, the check passes every
        // frame, so one step is taken per frame.
        if (!detenerDescuento1 && vidaKatoDescuento)
        {
            tiempoDescuento1 += Time.deltaTime;
            if (tiempoDescuento1 >= 0f)
            {
                descuentoVidaKato(vidaKatoNum);
                tiempoDescuento1 = 0;
            }

        }

        if (!detenerDescuento2 && vidaGolemDescuento)
        {
            tiempoDescuento2 += Time.deltaTime;
            if (tiempoDescuento2 >= 0f)
            {
                descuentoVidaGolem(vidaGolemNum);
                tiempoDescuento2 = 0;
            }
            
        }

        if (!detenerDescuento3 && numeroEscudosDescuento)
        {
            tiempoDescuento3 += Time.deltaTime;
            if (tiempoDescuento3 >= 0f)
            {
                descuentoNumeroEscudos(numeroEscudosNum);
                tiempoDescuento3 = 0;
            }
           
        }

        if (!detenerDescuento4 && hitsDescuento)
        {
            tiempoDescuento4 += Time.deltaTime;
            if (tiempoDescuento4 >= 0f)
            {
                descuentoHits(hitsNum);
                tiempoDescuento1 = 0;
            }
            
        }

        if (!detenerDescuento5 && tiempoDescuento)
        {
            tiempoDescuento5 += Time.deltaTime;
            if (tiempoDescuento5 >= 0f)
            {
                descuentoTiempo(tiempoNum);
                tiempoDescuento5 = 0;
            }
           
        }

        // The total block has no second flag; it stops only when descuentoTotal or
        // DescontarIntantaneo sets detenerDescuento6.
        if (!detenerDescuento6)
        {
            tiempoDescuento6 += Time.deltaTime;
            if (tiempoDescuento6 >= 0f)
            {
                descuentoTotal(valormaximo);
                tiempoDescuento6 = 0;
            }
            
        }
    }

    /// <summary>
    /// Ends the animation at once. It stops all six blocks, cancels a pending start, draws every
    /// category as 0, shows the recorded total, and switches from the counting sound to the final
    /// one.
    /// </summary>
    public void DescontarIntantaneo()
    {
        if (descuentoIntantaneo)
        {
            print("descuento instantaneo en ejecucion");
            detenerDescuento1 = true;
            detenerDescuento2 = true;
            detenerDescuento3 = true;
            detenerDescuento4 = true;
            detenerDescuento5 = true;
            detenerDescuento6 = true;
            iniciar = false;
            desconto = true;
            setVidaKato(0);
            setVidaGolem(0);
            setHits(0);
            setNumeroEscudos(0);
            setTiempo(0);
            ControlAudios.CA.StopDescuentoPuntos();
            ControlAudios.CA.RunDescuentoFinal();
            setTotal(valorEstaticoTotal);
        }
        
    }

    /// <summary>
    /// Steps Kato's life value down one frame. The amount depends on the current value: 629 from
    /// 25000 up, 429 from 10000, 229 from 5000, otherwise 49. For example, 12000 becomes 11571, and
    /// 30 becomes -19; setVidaKato draws -19 as 0 and clears vidaKatoDescuento, which halts the
    /// Update block.
    /// </summary>
    public void descuentoVidaKato(int numeroD)
    {
        if(numeroD <= 0)
        {
            detenerDescuento1 = true;
            setVidaKato(0);
        }
        else if(numeroD >= 25000)
        {
            numeroD -= 629;
            vidaKatoNum = numeroD;
            setVidaKato(numeroD);
        }
        else if(numeroD >= 10000)
        {
            numeroD -= 429;
            vidaKatoNum = numeroD;
            setVidaKato(numeroD);
        }
        else if (numeroD >= 5000)
        {
            numeroD -= 229;
            vidaKatoNum = numeroD;
            setVidaKato(numeroD);
        }
        else
        {
            numeroD -= 49;
            vidaKatoNum = numeroD;
            setVidaKato(numeroD);
        }
        
    }
    /// <summary>
    /// Same step table as descuentoVidaKato, applied to the golem life counter and its stop flag
    /// detenerDescuento2.
    /// </summary>
    public void descuentoVidaGolem(int numeroD)
    {
        if (numeroD <= 0)
        {
            detenerDescuento2 = true;
            setVidaGolem(0);
        }
        else if(numeroD >= 25000)
        {
            numeroD -= 629;
            vidaGolemNum = numeroD;
            setVidaGolem(numeroD);
        }
        else if (numeroD >= 10000)
        {
            numeroD -= 429;
            vidaGolemNum = numeroD;
            setVidaGolem(numeroD);
        }
        else if (numeroD >= 5000)
        {
            numeroD -= 229;
            vidaGolemNum = numeroD;
            setVidaGolem(numeroD);
        }
        else
        {
            numeroD -= 49;
            vidaGolemNum = numeroD;
            setVidaGolem(numeroD);
        }
    }
    /// <summary>
    /// Same step table, applied to the shield counter; it stops through detenerDescuento3 or
    /// through numeroEscudosDescuento once the setter gets zero or less.
    /// </summary>
    public void descuentoNumeroEscudos(int numeroD)
    {
        if (numeroD <= 0)
        {
            detenerDescuento3 = true;
            setNumeroEscudos(0);
        }
        else if(numeroD >= 25000)
        {
            numeroD -= 629;
            numeroEscudosNum = numeroD;
            setNumeroEscudos(numeroD);
        }
        else if (numeroD >= 10000)
        {
            numeroD -= 429;
            numeroEscudosNum = numeroD;
            setNumeroEscudos(numeroD);
        }
        else if (numeroD >= 5000)
        {
            numeroD -= 229;
            numeroEscudosNum = numeroD;
            setNumeroEscudos(numeroD);
        }
        else
        {
            numeroD -= 49;
            numeroEscudosNum = numeroD;
            setNumeroEscudos(numeroD);
        }
    }
    /// <summary>
    /// Same step table, applied to the hits counter.
    /// </summary>
    public void descuentoHits(int numeroD)
    {
        if (numeroD <= 0)
        {
            detenerDescuento4 = true;
            setHits(0);
        }
        else if(numeroD >= 25000)
        {
            numeroD -= 629;
            hitsNum = numeroD;
            setHits(numeroD);
        }
        else if (numeroD >= 10000)
        {
            numeroD -= 429;
            hitsNum = numeroD;
            setHits(numeroD);
        }
        else if (numeroD >= 5000)
        {
            numeroD -= 229;
            hitsNum = numeroD;
            setHits(numeroD);
        }
        else
        {
            numeroD -= 49;
            hitsNum = numeroD;
            setHits(numeroD);
        }
    }
    /// <summary>
    /// Same step table, applied to the time counter.
    /// </summary>
    public void descuentoTiempo(int numeroD)
    {
        if (numeroD <= 0)
        {
            detenerDescuento5 = true;
            setTiempo(0);
        }
        else if(numeroD >= 25000)
        {
            numeroD -= 629;
            tiempoNum = numeroD;
            setTiempo(numeroD);
        }
        else if (numeroD >= 10000)
        {
            numeroD -= 429;
            tiempoNum = numeroD;
            setTiempo(numeroD);
        }
        else if (numeroD >= 5000)
        {
            numeroD -= 229;
            tiempoNum = numeroD;
            setTiempo(numeroD);
        }
        else
        {
            numeroD -= 49;
            tiempoNum = numeroD;
            setTiempo(numeroD);
        }
    }

    /// <summary>
    /// Steps the total up from valormaximo, which is 0 at the start, toward valorEstaticoTotal.
    /// Reaching or passing the target ends the count, sets desconto and draws the exact recorded
    /// total, so the display settles on it even when the last step overshot.
    /// </summary>
    public void descuentoTotal(int numeroD)
    {
        if (numeroD >= valorEstaticoTotal)
        {
            detenerDescuento6 = true;
            desconto = true;
            descontarSitodosCeros = false;
            ControlAudios.CA.StopDescuentoPuntos();
            ControlAudios.CA.RunDescuentoFinal();
            setTotal(valorEstaticoTotal);
        }
        else if(numeroD >= 0 && numeroD <= 5000 && valorEstaticoTotal <= 40000)
        {
            descontarSitodosCeros = true;
            numeroD += 89;
            valormaximo = numeroD;
            setTotal(numeroD);
        }
        else if (numeroD >= 120000)
        {
            descontarSitodosCeros = true;
            numeroD += 539;
            valormaximo = numeroD;
            setTotal(numeroD);
        }
        else if (numeroD >= 90000)
        {
            numeroD += 389;
            valormaximo = numeroD;
            setTotal(numeroD);
        }
        else if (numeroD >= 10000)
        {
            numeroD += 289;
            valormaximo = numeroD;
            setTotal(numeroD);
        }
        
        else
        {
            numeroD += 289;
            valormaximo = numeroD;

            setTotal(numeroD);
        }
    }

    /// <summary>
    /// Hides the leading zeros of a counter already filled from vector. For numero of zero or less,
    /// it hides indices 8 down to 1 and leaves index 0 as it is. Otherwise it shows all nine, then
    /// hides from index 8 downward until it meets the first nonzero digit, so 4321 keeps indices 0
    /// to 3 visible.
    /// </summary>
    public void LimpiarCeros(int[] vector,GameObject[] vectorNumeros,int numero)
    {
        int i = 0;
        if (numero <= 0)
        {
            for(int j = 0; j < 8; j++)
            {
                vectorNumeros[8 - j].SetActive(false);
            }
        }
        else
        {
            for (int j = 0; j < 9; j++)
            {
                vectorNumeros[j].SetActive(true);
            }
            while (true)
            {
                if(vector[8 - i] == 0)
                {
                    vectorNumeros[8 - i].SetActive(false);
                }
                else
                {
                    break;
                }
                i++;
            }
        }
    }

    /// <summary>
    /// Draws Kato's life value. The first call also records it in vidaKatoNum, the value the
    /// countdown steps from.
    /// </summary>
    public void setVidaKato(int numero)
    {
        
        int posición = 1000000000;
        int posición2 = 100000000;

        if (registro1)
        {
            vidaKatoNum = numero;
            valorEstaticoVidaKato = numero;
            registro1 = false;
        }
        // A value of zero or less shows a single 0 and clears vidaKatoDescuento, which stops this
        // category's Update block after a step lands below zero.
        if (numero <= 0)
        {
            LimpiarCeros(unidades, VidaKato, 0);
            VidaKato[0].GetComponent<UnityEngine.UI.Image>().sprite = numeros[0];
            vidaKatoDescuento = false;
        }
        else
        {
            for (int j = 0; j < 9; j++)
            {
                if (numero > 0)
                {

                    // At step j, posición is 10^(9-j) and posición2 is 10^(8-j), so this gives the
                    // digit worth posición2 and stores it at index 8-j. For 4321 at j = 5, 4321 %
                    // 10000 / 1000 = 4, stored at index 3. Digits above the ninth are dropped.
                    unidades[8 - j] = numero % posición / posición2;
                    posición /= 10;
                    posición2 /= 10;
                    VidaKato[8 - j].GetComponent<UnityEngine.UI.Image>().sprite = numeros[unidades[8 - j]];
                }
             
            }
            LimpiarCeros(unidades,VidaKato,numero);
        }
        


    }
    /// <summary>
    /// Same drawing and first-call recording as setVidaKato, for the golem counter.
    /// </summary>
    public void setVidaGolem(int numero)
    {
        int posición = 1000000000;
        int posición2 = 100000000;
        if (registro2)
        {
            vidaGolemNum = numero;
            valorEstaticoVidaGolem = numero;
            registro2 = false;
        }
        if (numero <= 0)
        {
            LimpiarCeros(unidades,VidaGolem,0);
            VidaGolem[0].GetComponent<UnityEngine.UI.Image>().sprite = numeros[0];
            vidaGolemDescuento = false;
        }
        else
        {
            for (int j = 0; j < 9; j++)
            {
                if (numero > 0)
                {

                    unidades[8 - j] = numero % posición / posición2;
                    posición /= 10;
                    posición2 /= 10;
                    VidaGolem[8 - j].GetComponent<UnityEngine.UI.Image>().sprite = numeros[unidades[8 - j]];
                }

            }
            LimpiarCeros(unidades, VidaGolem, numero);
        }

    }
    /// <summary>
    /// Same drawing and first-call recording as setVidaKato, for the shield counter.
    /// </summary>
    public void setNumeroEscudos(int numero)
    {
        int posición = 1000000000;
        int posición2 = 100000000;
        if (registro3)
        {
            numeroEscudosNum = numero;
            valorEstaticoEscudos = numero;
            registro3 = false;
        }
        if (numero <= 0)
        {
            LimpiarCeros(unidades,NumeroEscudos,0);
            NumeroEscudos[0].GetComponent<UnityEngine.UI.Image>().sprite = numeros[0];
            numeroEscudosDescuento = false;
        }
        else
        {
            for (int j = 0; j < 9; j++)
            {
                if (numero > 0)
                {

                    unidades[8 - j] = numero % posición / posición2;
                    posición /= 10;
                    posición2 /= 10;
                    NumeroEscudos[8 - j].GetComponent<UnityEngine.UI.Image>().sprite = numeros[unidades[8 - j]];
                }

            }
            LimpiarCeros(unidades, NumeroEscudos, numero);
        }

    }
    /// <summary>
    /// Same drawing and first-call recording as setVidaKato, for the hits counter.
    /// </summary>
    public void setHits(int numero)
    {
        int posición = 1000000000;
        int posición2 = 100000000;
        if (registro4)
        {
            hitsNum = numero;
            valorEstaticoHits = numero;
            registro4 = false;
        }
        if (numero <= 0)
        {
            LimpiarCeros(unidades, Hits, 0);
            Hits[0].GetComponent<UnityEngine.UI.Image>().sprite = numeros[0];
            hitsDescuento = false;
        }
        else
        {
            for (int j = 0; j < 9; j++)
            {
                if (numero > 0)
                {

                    unidades[8 - j] = numero % posición / posición2;
                    posición /= 10;
                    posición2 /= 10;
                    Hits[8 - j].GetComponent<UnityEngine.UI.Image>().sprite = numeros[unidades[8 - j]];
                }

            }
            LimpiarCeros(unidades, Hits, numero);
        }

    }
    /// <summary>
    /// Same drawing and first-call recording as setVidaKato, for the time counter.
    /// </summary>
    public void setTiempo(int numero)
    {
        int posición = 1000000000;
        int posición2 = 100000000;
        if (registro5)
        {
            tiempoNum = numero;
            valorEstaticoTiempo = numero;
            registro5 = false;
        }
        if (numero <= 0)
        {
            LimpiarCeros(unidades, Tiempo, 0);
            Tiempo[0].GetComponent<UnityEngine.UI.Image>().sprite = numeros[0];
            tiempoDescuento = false;
        }
        else
        {
            for (int j = 0; j < 9; j++)
            {
                if (numero > 0)
                {

                    unidades[8 - j] = numero % posición / posición2;
                    posición /= 10;
                    posición2 /= 10;
                    Tiempo[8 - j].GetComponent<UnityEngine.UI.Image>().sprite = numeros[unidades[8 - j]];
                }

            }
            LimpiarCeros(unidades, Tiempo, numero);
        }

    }
    /// <summary>
    /// Draws the total. Unlike the category setters, it draws nothing for values at or below 0, and
    /// it records its first value only after drawing it.
    /// </summary>
    public void setTotal(int numero)
    {

        int posición = 1000000000;
        int posición2 = 100000000;
        if (numero > 0) {
            for (int j = 0; j < 9; j++)
            {

                unidades[8 - j] = numero % posición / posición2;
                posición /= 10;
                posición2 /= 10;
                Total[8 - j].GetComponent<UnityEngine.UI.Image>().sprite = numeros[unidades[8 - j]];


            }
            LimpiarCeros(unidades, Total, numero);
        }
        // On the first call, the value becomes the target that descuentoTotal counts toward. The
        // counter is then cut back to index 0 alone, still holding that value's units digit,
        // before the count-up begins.
        if (registro6)
        {
            totalNum = numero;
            valorEstaticoTotal = numero;
            LimpiarCeros(unidades, Total, 0);
            registro6 = false;
        }

    }
}
