/*
 * Accumulates the score over up to three rounds and hands the breakdown to DesglosePuntos.
 * SendPoints stores one round's results and sets envio, and the next Update runs desgloce.
 * desgloce scores the round by whether Kato's life exceeds the golem's, adds each part to the
 * per-category totals and to puntajeFinal, and advances round. Perfect and AumentoHit add to
 * puntajeFinal at any time, and AumentoHit also adds to puntajeShurikens. After two wins, two
 * losses or a third round, every total goes to the DesglosePuntos setters.
 */
using UnityEngine;

public class puntajeGeneral : MonoBehaviour
{
    public static puntajeGeneral objeto;
    private int vidaGato;
    private int vidaGatototal;
    private int vidaGolem;
    private int vidaGolemtotal;
    private int numeroEscudos;
    private int numeroEscudostotal;
    private int tiempoRestante;
    private int tiempoRestantetotal;
    private int round;
    private int puntajeRound1;
    private int puntajeRound2;
    private int puntajeRound3;
    private int puntajeFinal;
    private int puntajeShurikens;

    /// <summary>
    /// envio requests one desgloce on the next frame; the round flags decide when the breakdown is
    /// sent.
    /// </summary>
    private bool envio;
    private bool bpierderound1;
    private bool bpierderound2;
    private bool bganoround2;
    private bool bganoround1;
    private bool jugoround3;



    // Start is called before the first frame update
    void Start()
    {
        vidaGato = 0;
        vidaGolem = 0;
        numeroEscudos = 0;
        tiempoRestante = 0;
        puntajeRound1 = 0;
        puntajeRound2 = 0;
        puntajeShurikens = 0;
        round = 0;
        envio = false;
        objeto = this;
    }

    // Update is called once per frame
    void Update()
    {
        if (envio)
        {
            desgloce();
        }        
    }
    private void desgloce()
    {
        // A won round scores 200 per point of Kato's life, 200 per point the golem lost from 100,
        // 200 per shield, and 10 per unit of tiempoRestante. Life 80, golem 0, 3 shields and time
        // 45 give 16000 + 20000 + 600 + 450 = 37050.
        if (round == 0 && vidaGato > vidaGolem)
        {
            puntajeRound1 += vidaGato * 200;
            puntajeRound1 += (100 - vidaGolem) * 200;
            puntajeRound1 += numeroEscudos * 200;
            puntajeRound1 += tiempoRestante * 10;
            
            vidaGatototal += vidaGato * 200;
            vidaGolemtotal += (100 - vidaGolem) * 200;
            numeroEscudostotal += numeroEscudos * 200;
            tiempoRestantetotal += tiempoRestante * 10;

            puntajeFinal += puntajeRound1;
            envio = false;
            bganoround1 = true;
            print("round 1 gana kato ");
            
        }
        else if(round == 0 && vidaGato <= vidaGolem)
        {
            puntajeRound1 += vidaGato * 50;
            puntajeRound1 += (100 - vidaGolem) * 50;
            puntajeRound1 += numeroEscudos * 20;
        

            vidaGatototal += vidaGato * 50;
            vidaGolemtotal += (100 - vidaGolem) * 50;
            numeroEscudostotal += numeroEscudos * 20;
          

            puntajeFinal += puntajeRound1;
            envio = false;
            bpierderound1 = true;
            print("round 1 gana golem ");
        }

        if (round == 1 && vidaGato > vidaGolem)
        {
            puntajeRound2 += vidaGato * 200;
            puntajeRound2 += (100 - vidaGolem) * 200;
            puntajeRound2 += numeroEscudos * 200;
            puntajeRound2 += tiempoRestante * 10;

            vidaGatototal += vidaGato * 200;
            vidaGolemtotal += (100 - vidaGolem) * 200;
            numeroEscudostotal += numeroEscudos * 200;
            tiempoRestantetotal += tiempoRestante * 10;

            puntajeFinal += puntajeRound2;
            print("round 2 gana kato ");
            envio = false;
            bganoround2 = true;
        }
        else if (round == 1 && vidaGato <= vidaGolem)
        {
            puntajeRound2 += vidaGato * 50;
            puntajeRound2 += (100 - vidaGolem) * 50;
            puntajeRound2 += numeroEscudos * 20;
        

            vidaGatototal += vidaGato * 50;
            vidaGolemtotal += (100 - vidaGolem) * 50;
            numeroEscudostotal += numeroEscudos * 20;
           

            puntajeFinal += puntajeRound2;
            envio = false;
            bpierderound2 = true;
            print("round 2 gana golem ");
        }

        if (round == 2 && vidaGato > vidaGolem)
        {
            puntajeRound3 += vidaGato * 200;
            puntajeRound3 += (100 - vidaGolem) * 200;
            puntajeRound3 += numeroEscudos * 200;
            puntajeRound3 += tiempoRestante * 10;
            envio = false;
            jugoround3 = true;

            vidaGatototal += vidaGato * 200;
            vidaGolemtotal += (100 - vidaGolem) * 200;
            numeroEscudostotal += numeroEscudos * 200;
            tiempoRestantetotal += tiempoRestante * 10;

            puntajeFinal += puntajeRound3;
            print("round 3 gana kato ");
        }
        else if (round == 2 && vidaGato <= vidaGolem)
        {
            puntajeRound3 += vidaGato * 50;
            puntajeRound3 += (100 - vidaGolem) * 50;
            puntajeRound3 += numeroEscudos * 20;
           

            vidaGatototal += vidaGato * 50;
            vidaGolemtotal += (100 - vidaGolem) * 50;
            numeroEscudostotal += numeroEscudos * 20;

            puntajeFinal += puntajeRound3;
            print("round 3 gana golem ");
            envio = false;
            jugoround3 = true;
        }
        // round advances on every call, so each SendPoints call is scored as the next round.
        round++;
        // The game ends when rounds one and two are both won, both lost, or a third round has been
        // played. && binds tighter than ||, so a split of one win and one loss waits for round
        // three.
        if (bganoround1 && bganoround2 || bpierderound1 && bpierderound2 || jugoround3)
        {
            // On their first call the setters record these values as DesglosePuntos' start values
            // and target total. The hits counter receives the combo points gathered by AumentoHit.
            DesglosePuntos.objeto.setTiempo(tiempoRestantetotal);
            DesglosePuntos.objeto.setNumeroEscudos(numeroEscudostotal);
            DesglosePuntos.objeto.setVidaGolem(vidaGolemtotal);
            DesglosePuntos.objeto.setVidaKato(vidaGatototal);
            DesglosePuntos.objeto.setHits(puntajeShurikens);
            DesglosePuntos.objeto.setTotal(puntajeFinal);
            print("puntaje final es: " + puntajeFinal);
            print("escudos: " + numeroEscudostotal);
            print("hits: " + puntajeShurikens);
            print("tiempo: " + tiempoRestantetotal);
            print("vodakato: " + vidaGatototal);
            print("vida golem: " + vidaGolemtotal);
            
        }
    }

    public void Perfect()
    {
        // This bonus reaches only the final total; no breakdown category includes it.
        puntajeFinal += 10000;
    }

    /// <summary>
    /// Receives the running combo count on each hit and adds count times a rate that rises at 10,
    /// 20 and 30. The 9th hit adds 90, the 10th adds 500, the 20th adds 2000 and the 30th adds
    /// 9000.
    /// </summary>
    public void AumentoHit(int numero)
    {
        if(numero >= 30)
        {
            puntajeFinal += numero * 300;
            puntajeShurikens += numero * 300;
        }
        else if(numero >= 20)
        {
            puntajeFinal += numero * 100;
            puntajeShurikens += numero * 100;
        }
        else if (numero >= 10)
        {
            puntajeFinal += numero * 50;
            puntajeShurikens += numero * 50;
        }
        else
        {
            puntajeFinal += numero * 10;
            puntajeShurikens += numero * 10;
        }
    }
    public int GetpuntajeFinal()
    {     
        return puntajeFinal;
    }
    public void SendPoints(int vidaKatoin, int vidaGolemin, int numeroEscudosin, int tiempoin)
    {

        vidaGato = vidaKatoin;
        vidaGolem = vidaGolemin;
        numeroEscudos = numeroEscudosin;
        tiempoRestante = tiempoin;
        envio = true;
    }
}
