/*
 * Counts a 60-second round down while it is running and shows the remaining seconds as two digit
 * sprites. When the clock reaches zero, the fighter with more life is handed to
 * ControlGame.nexlevel. stoptime sends the round's life, shield and time figures to
 * puntajeGeneral, then resets the clock to 60 and stops it.
 */
using UnityEngine;
using UnityEngine.UI;

public class Control_tiempo : MonoBehaviour {

	public static Control_tiempo objeto;
    /// <summary>
    /// Seconds left in the round. gettime truncates it to a whole number, and botones_especial
    /// reads that value to refuse specials once it reaches 0.
    /// </summary>
    float tiempo = 60;
    bool ingame;
    int actualtime;
    public GameObject img_decenas, img_unidades;
    public Sprite[] numeros;
	// Use this for initialization
	void Awake () {
        objeto = this;
    }
	public void playtime()
    {
        ingame = true;
    }
	public void pause_time()
	{
		ingame = false;
	}
    public void stoptime()
    {
        int escudos = escudo.objeto.GetNumEscudos();
        float golem_vida = GolemVida.objeto.Getvida();
        float kato_vida = player_vida.objeto_vida.Getvida();
        // The time sent is the whole seconds still left on the clock, read before the reset below.
        puntajeGeneral.objeto.SendPoints((int)kato_vida, (int)golem_vida, escudos, (int)tiempo);
        Debug.Log("Se activan puntos...");
        setimage(60);
        tiempo = 60;
        ingame = false;
    }
	
	public int gettime(){
		return (int)tiempo;
	}
	// Update is called once per frame
	void Update ()
    {
        if (ingame)
        {
            tiempo -= Time.deltaTime;      
            setimage((int)tiempo);          
            if(tiempo <= 0)
            {   
                finishtime();
            }
        }
	}

    /// <summary>
    /// Splits a value below 100 into tens and units, for example 47 gives sprite 4 and sprite 7, so
    /// numeros needs a sprite for each digit 0 to 9. Sprites are only swapped when the shown number
    /// changes.
    /// </summary>
    void setimage(int numero)
    {
        if(numero != actualtime)
        {
            int decenas =  numero / 10;
            int unidades =  numero % 10;     
            img_decenas.GetComponent<Image>().sprite = numeros[decenas];
            img_unidades.GetComponent<Image>().sprite = numeros[unidades];          
            actualtime = numero;
        }
    }
    void finishtime()
    {
        float golem_vida = GolemVida.objeto.Getvida();
        float kato_vida = player_vida.objeto_vida.Getvida();
        // A tie in life goes to the golem, because the comparison is strict.
        if(kato_vida > golem_vida)// si kato sobrevive mas que el golem, avanza de nivel
        {
            ControlGame.objeto.nexlevel(true);
        }
        else
        {
            ControlGame.objeto.nexlevel(false);
        }
    }
    public void get_puntos_round()
    {
        
    }
}
