/*
 * Runs a scripted tutorial as a state machine on momento, from 0 to 7. Each input handler advances
 * only from its expected step: it sets canvas animator flags to show the next hint, reveals the
 * next button, then sets intransicion. Update clears intransicion after 2 seconds, and inputs are
 * ignored until then. Update also plays the timed intro, pauses and resumes golem animations
 * through pausar_animacion, and loads the "Escenario" scene 4 s after the final jump.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets.CrossPlatformInput;
using UnityEngine.UI;

public class control_tutorial : MonoBehaviour {

	public GameObject joystick,botonsalto, botonfire, botonescudo,tutorial,fight,ready,Aviso,panel;
	private float time,time_to_finish_matrix,time_to_finish,time_to_escudo,time_to_transicion;
	private bool inicio, tofight,towin,katowinner,matrix,finish,habilitarescudo,pausar_golem,pausar2,play_golem,yasalto,yausoescudo,yadisparo,yaespecial,saltofinal,finalizar,toready,intransicion;
	private bool round =true;
	private int momento;
	private GolemVida golem;
	private player_vida kato;
	public Animator canvas_anim;
	public Animator btnespecial;
	public static control_tutorial objeto;

	void Awake(){
		objeto = this;
	}

	void Start () {

		pausar ();
		inicio = true;
	}

	/// <summary>
	/// Performs the game action expected at the current step, then calls that step's handler
	/// directly. Steps 2 and 6 both jump; salto tells them apart through saltofinal.
	/// </summary>
	public void nextstep(){
		
		if(!intransicion){
			if(momento==2){
				player_movimiento.player.saltar ();
				salto ();
				return;
			}
			if(momento==3){
				escudo.objeto.aparecer_escudo ();
				usoescudo ();
				return;
			}
			if(momento==4){
				player_fire.objeto.disparar ();
				disparo ();
				return;
			}
			if(momento==5){
				botones_especial.objeto.ejecutar ();
				usoespecial ();
				return;
			}
			if(momento==6){
				player_movimiento.player.saltar ();
				salto ();
				return;
			}
		}
	}

	//Movimientos del tutorial ----------------------

	public void movio_joystick_derecha(){
		if(!intransicion){
			if(momento==0){
				canvas_anim.SetBool ("move_right", true);
				momento = 1;
				intransicion = true;
			}
		}
	}

	public void movio_joystick_izquierda(){
		if(!intransicion){
			// Requires the move_right flag, so moving left only counts once the move-right step
			// (momento 1) is done.
			if(canvas_anim.GetBool ("move_right")){
				if(momento==1){
					canvas_anim.SetBool ("move_left", true);
					canvas_anim.SetBool ("move_right", false);
					botonsalto.SetActive (true);
					momento = 2;
					intransicion = true;
					return;
				}
			}
		}
	}

	public void detuvo_joystick(){
	}

	public void salto(){
		if(!intransicion){
			// saltofinal is set only after the post-special sweep in Update. The first jump
			// therefore takes the momento 2 branch, and the last jump the momento 6 branch.
			if(!saltofinal){
				if(momento==2){
					habilitarescudo = true;
					yasalto = true;
					momento = 3;
					intransicion = true;
				}
			}else{
				if(momento==6){
					Aviso.SetActive (false);
					canvas_anim.SetBool ("salto2", true);
					canvas_anim.SetBool ("especial", false);
					pausar_animacion.objeto.play ();
					finalizar = true;
					momento=7;
					intransicion = true;

				}
			}
		}
	}

	public void habilitar_escudo(){
		canvas_anim.SetBool ("jump", true);
		canvas_anim.SetBool ("move_left", false);
		botonescudo.SetActive (true);
		player_movimiento.player.pausar ();
		player_movimiento.player.setpositionizq ();
		pausar_animacion.objeto.play ();
		// The golem starts a punch, and pausar_golem freezes the animation 1 s later in Update so
		// the shield hint can be shown mid-attack.
		GolpesGolem.objeto.anim.SetTrigger ("puño3");
		pausar_golem = true;
	}

	public void disparo(){
		if(!intransicion){
			if(momento==4){
				// yadisparo keeps the animator triggers from firing twice, but momento advances
				// regardless.
				if(!yadisparo){
					canvas_anim.SetBool ("fire", true);
					canvas_anim.SetBool ("escudo", false);
					btnespecial.SetTrigger ("roca");
					yadisparo = true;
				}
				momento = 5;
				intransicion = true;
			}
		}
	}

	public void usoescudo(){
		if(!intransicion){
			if(momento==3){
				canvas_anim.SetBool ("jump", false);
				canvas_anim.SetBool ("escudo", true);
				botonfire.SetActive (true);
				if(!yausoescudo){
					// Arms the two-phase shield-rebound sequence that Update runs.
					play_golem = true;
				}

				momento = 4;
				intransicion = true;
			}
		}
	}

	public void usoespecial(){
		if(!intransicion){
			if(momento==5){
				canvas_anim.SetBool ("jump", false);
				canvas_anim.SetBool ("escudo", false);
				yaespecial = true;
				momento = 6;
				intransicion = true;
			}
		}
	}
	//Movimientos del tutorial------------------------



	public void pausar(){
		joystick.SetActive (false);
		botonfire.SetActive (false);
		botonsalto.SetActive (false);
		botonescudo.SetActive (false);
	}

	public void play(){
		joystick.SetActive (true);
		pausar_animacion.objeto.pausar ();
		canvas_anim.SetTrigger ("inicio");

	}

	private void theend(){
		SceneManager.LoadScene ("Escenario");
	}

	void Update () {
		if(intransicion){
			time_to_transicion+= Time.deltaTime;
			if(time_to_transicion>2f){
				time_to_transicion = 0;
				intransicion = false;
			}
		}
		//Finaliza el juego tutorial
		if(finalizar){
			// The panel appears at 2 s and the scene loads at 4 s after the final jump.
			time_to_finish+=Time.deltaTime;
			if(time_to_finish>2f){
				panel.SetActive (true);
			}
			if(time_to_finish>4f){
				theend();
			}
		}
		//ejecución ultimo golpe tutorial
		if(yaespecial){
			// time_to_escudo is shared by the four timed blocks that follow. Whichever is active
			// adds deltaTime and resets the counter to 0 when it fires. This one fires 3 s after
			// the special, starts the golem sweep, and arms the final-jump step.
			time_to_escudo+=Time.deltaTime;
			if(time_to_escudo>3f){
				player_movimiento.player.setpositioncenter ();
				GolpesGolem.objeto.anim.SetTrigger ("barrido2");
				Aviso.SetActive (true);
				saltofinal = true;
				yaespecial = false;
				time_to_escudo = 0;
				pausar_golem = true;
				pausar2 = true;
			}
		}




		if(play_golem){
			time_to_escudo += Time.deltaTime;
			// First pass, after 0.5 s: resume the golem with rechazo1 set. Second pass, 0.5 s
			// later: clear it and return the golem to idle.
			if(time_to_escudo>0.5){
				if(!yausoescudo){
					time_to_escudo = 0;
					pausar_animacion.objeto.play ();
					GolpesGolem.objeto.anim.SetBool ("rechazo1", true);
					yausoescudo = true;
				}else{
					GolpesGolem.objeto.anim.SetBool ("rechazo1", false);
					GolpesGolem.objeto.anim.SetTrigger ("idle");
					play_golem = false;
					time_to_escudo = 0;
				}
			}
		}


		if(pausar_golem){
			time_to_escudo += Time.deltaTime;
			// pausar2 marks the sweep after the special. It freezes after 1.2 s instead of 1 s and
			// swaps the fire hint for the special hint.
			if (time_to_escudo > 1f && !pausar2 || time_to_escudo > 1.2 && pausar2) {
				if(pausar2){
					canvas_anim.SetBool ("fire", false);
					canvas_anim.SetBool ("especial", true);
				}
				pausar_golem = false;
				time_to_escudo = 0;
				pausar_animacion.objeto.pausar ();
			}
		}
		if(habilitarescudo){
			time_to_escudo += Time.deltaTime;
			if(time_to_escudo > 1f){
				habilitarescudo = false;
				habilitar_escudo ();
				time_to_escudo = 0;
			}
		}
		if(finish){
			time_to_finish += Time.deltaTime;
			if(time_to_finish>2f){
				theend ();
			}
		}
		time += Time.deltaTime;
		// Intro timing: the tutorial panel shows at 2 s and hides at 4 s, "ready" shows for 2 s,
		// then "fight" for 2 s, then play() enables the joystick.
		if(inicio&&time>=2f){
			if(round){
				tutorial.SetActive (true);

				round=false;
				player_movimiento.player.anim.SetBool ("inicio", false);
				GolpesGolem.objeto.anim.SetBool ("inicio", false);
				escudo.objeto.desactivar_escudoprueba ();
			}
			if(time>=4f){
				tutorial.SetActive (false);
				ready.SetActive (true);
				inicio = false;
				time = 0;
				toready = true;
			}
		}

		if(toready&&time>=2f){
			tofight = true;
			toready = false;
			fight.SetActive (true);
			ready.SetActive (false);
			time = 0;
		}

		if(tofight&&time>=2f){
			tofight = false;
			fight.SetActive (false);
			time = 0;
			play ();
		}

		if(matrix){
			time_to_finish_matrix += Time.deltaTime;
			// At timeScale 0.3, this scaled 0.15 lasts about 0.5 s of real time.
			if(time_to_finish_matrix >= 0.15){
				Time.timeScale = 1;
				matrix = false;
				time_to_finish_matrix = 0f;
			}
		}
			
	}
	public void matrixefect(){
		matrix = true;
		Time.timeScale = 0.3f;
	}
}
