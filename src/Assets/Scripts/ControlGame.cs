/*
 * Runs a best-of-three match between the player (kato) and the golem. Start pauses both fighters
 * and hides the controls. Update then steps through timed phases (round banner, FIGHT banner,
 * play) driven by a shared time counter. nexlevel is called when a round ends: it counts wins,
 * schedules the loser's fall animation, and either queues the next round with per-level shield,
 * score and audio resets, or, at two wins, shows the score screen after 5 seconds. matrixefect and
 * matrixefectUlti slow Time.timeScale to 0.3, and Update restores it after a fixed span.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
using UnityEngine.SceneManagement;
public class ControlGame : MonoBehaviour {

	public static ControlGame objeto;
	public GameObject joystick,botonsalto, botonfire, botonescudo,round1,round2,round3,fight,katowin,golemwin,canvasfin,katowinc,golenwinc,perfecttext,splash, canvasPuntos;
	private float time,time_to_finish_matrix,time_to_finish,time_to_Settriger,time_to_finish_matrix2;
	private bool inicio, tofight,towin,katowinner,matrix,finish,set_triger_golem,set_triger_kato,perfect,mostrarperfect,matrix2;
    public GameObject Panelsplahs;
	private bool round =true;
	/// <summary>
	/// level starts at 1 and goes up once per round result, so it also picks which round banner
	/// show_round toggles.
	/// </summary>
	private int level = 1,katowins,golemwins;
    private bool banderaRugido = true;
	private GolemVida golem;
	private player_vida kato;


	void Awake(){
        objeto = this;
    }

	void Start () {
        canvasPuntos.SetActive(false);
		// Relies on GolemVida.objeto and player_vida.objeto_vida being set before this Start runs.
		golem = GolemVida.objeto;
		kato = player_vida.objeto_vida;

        pausar ();
		inicio = true;

        Panelsplahs.SetActive(false);
    }

	public void pausar(){
		kato.pausar ();
		golem.pausar ();
		joystick.SetActive (false);
		botonfire.SetActive (false);
		botonsalto.SetActive (false);
		botonescudo.SetActive (false);

	}

	public void play(){
		kato.play ();
		golem.play ();
		joystick.SetActive (true);
		botonfire.SetActive (true);
		botonsalto.SetActive (true);
		botonescudo.SetActive (true);
		Control_tiempo.objeto.playtime ();
	}

	private void show_round(bool show){
		if(level==1){
			round1.SetActive (show);
		}
		if(level==2){
			round2.SetActive (show);
		}
		if(level==3){
			round3.SetActive (show);
		}
	}
	private void show_win(bool show){
		if(katowinner){

			katowin.SetActive (show);
		}else{
			golemwin.SetActive (show);
		}
	}

	public void nexlevel(bool katowinbool){
		Control_tiempo.objeto.stoptime ();
        katowinner = katowinbool;
		
		if(katowinbool){
			katowins+=1;
            set_triger_golem = true;
            Control_barra_especial.objeto.muerteGolem();
        }
		else{
			golemwins+=1;
			set_triger_kato = true;
            Control_barra_especial.objeto.muerteKato();
        }

		// Two wins for either side ends the match. For example, after rounds split 1-1, the third
		// result reaches 2 and lands here.
		if((golemwins==2)||katowins==2){
			level+=1;
			show_win (true);
			pausar();
			finish = true;
		}else{
			level+=1;
			// level has already been incremented, so 2 prepares the second round. The ambient
			// tracks alternate: Ambiente1 for round 2, Ambiente2 for round 3.
			if(level==2){
                escudo.objeto.nivel2();
                PantallaOscuraBarridos.POB.cancelarPantalla();
                MultiplicadorPuntos.objeto.ReiniciaHit();
                cancelarEfecto();
                ControlAudios.CA.RunAmbiente1();
                ControlAudios.CA.StopAmbiente2();
            }
			if(level==3){
                escudo.objeto.nivel3();
                PantallaOscuraBarridos.POB.cancelarPantalla();
                MultiplicadorPuntos.objeto.ReiniciaHit();
                cancelarEfecto();
                ControlAudios.CA.RunAmbiente2();
                ControlAudios.CA.StopAmbiente1();
            }

            // Zeroing time makes the 4-second win-banner delay in Update count from this moment.
            time = 0f;
			show_win (true);
			towin = true;
			pausar ();
		}
	}

	private void theend(){
        Debug.Log("puntaje enviado");
		show_win (false);
        DesglosePuntos.objeto.iniciar = true;
        canvasPuntos.SetActive(true);
        // A leaderboard failure is only logged, so the score breakdown still shows.
        try
        {
            control_game_general.AddScoreToLeaderboard(puntajeGeneral.objeto.GetpuntajeFinal());
        }catch(System.Exception e)
        {
            Debug.Log("error y el error es " + e);
        }
        if (!katowinner)
        {
            ControlAudios.CA.RunFinFight();
        }
	}

    private void mostrar_splash()
    {
        splash.SetActive(true);
    }

	void Update () {
        if(set_triger_kato){
			player_movimiento.player.anim.SetBool ("isdown", true);
			player_movimiento.player.anim.SetTrigger ("down");
            set_triger_kato = false;
		}
		if(set_triger_golem){
			// The golem's fall starts 2 s after the round ends. A first loss (katowins 1) plays
			// "pierde1"; the deciding loss plays "pierdefinal".
			time_to_Settriger += Time.deltaTime;
			if(time_to_Settriger>2f){
				time_to_Settriger = 0;
				set_triger_golem=false;
				if (katowins == 1) {
					GolpesGolem.objeto.anim.SetTrigger ("pierde1");
                    ControlAudios.CA.RunMuerteGolem();
                    
                }

				else
				{
					GolpesGolem.objeto.anim.SetTrigger ("pierdefinal");
                    ControlAudios.CA.RunMuerteGolem();
                }
			}
		}
		if(finish){
			time_to_finish+=Time.deltaTime;
            if (time_to_finish > 5f)
            {

                finish = false;
                time_to_finish = 0;
                theend();
            }
		}

		// Every phase below shares this counter and zeroes it when it hands over. One sequence:
		// win banner 4 s, optional "perfect" 2 s, then intro (roar at 1 s, banner off at 4 s),
		// then FIGHT 2 s, then play().
		time+=Time.deltaTime;
		if(towin&&time>=4f){
			if (!perfect) {
				inicio = true;
				show_round (true);
			} else {
				mostrarperfect = true;
				perfecttext.SetActive (true);
			}
			towin = false;
			show_win (false);
			time = 0;
		}
		if(mostrarperfect&&time>2f){
			inicio = true;
			show_round (true);
			perfecttext.SetActive (false);
			mostrarperfect = false;
			time = 0;
			perfect = false;
		}
		if(inicio){
            player_movimiento.player.anim.SetBool("isdown", false);


            // banderaRugido and round are never set back to true, so the roar and the round1
            // activation with its animator resets happen only in the first intro. Later rounds
            // show their banner through show_round.
            if (time >= 1f && banderaRugido)
            {
                ControlAudios.CA.RunRugidoGolem();
                banderaRugido = false;
            }
            if (time >= 2f && round){
				round1.SetActive (true);
				round=false;
				player_movimiento.player.anim.SetBool("inicio", false);
                GolpesGolem.objeto.anim.SetBool("inicio", false);
			}
			if(time>=4f){
				show_round (false);
				inicio = false;
				time = 0;
				tofight = true;
				fight.SetActive (true);
                ControlAudios.CA.RunInicioFight();
                escudo.objeto.desactivar_escudoprueba();
            }
		}
		if(tofight&&time>=2f){
			tofight = false;
			fight.SetActive (false);
			escudo.objeto.desactivar_escudoprueba ();
			time = 0;
			play ();
		}
		if(matrix){
			time_to_finish_matrix += Time.deltaTime;
			// Time.deltaTime is scaled, so at timeScale 0.3 this 0.26 lasts about 0.87 s of real
			// time. The 0.4 limit below lasts about 1.33 s.
			if(time_to_finish_matrix >= 0.26){
				Time.timeScale = 1;
				matrix = false;
				time_to_finish_matrix = 0f;
			}
		}
        if(matrix2){
            time_to_finish_matrix2 += Time.deltaTime;
            if(time_to_finish_matrix2 >= 0.4)
            {
                Time.timeScale = 1;
                matrix2 = false;
                time_to_finish_matrix2 = 0;
            }
        }
	}
	public void matrixefect(){
        ControlAudios.CA.RunEfectoMatrix();
        matrix = true;
        PantallaOscuraBarridos.POB.ShowPanel();
		Time.timeScale = 0.3f;
	}

    public void matrixefectUlti()
    {
        Time.timeScale = 0.3f;
        matrix2 = true;
    }

    /// <summary>
    /// Called between rounds so a slowdown started in one round cannot carry into the next.
    /// </summary>
    public void cancelarEfecto()
    {
        Time.timeScale = 1;
        matrix = false;
        matrix2 = false;
        time_to_finish_matrix = 0;
        time_to_finish_matrix2 = 0;
    }

    /// <summary>
    /// A true value makes the next win banner be followed by perfecttext for 2 s before the round
    /// banner. Update clears it afterwards.
    /// </summary>
    public void set_perfect(bool bol){
		perfect = bol;
		if (bol)
			puntajeGeneral.objeto.Perfect();
	}
}
