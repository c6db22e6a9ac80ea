/*
 * When the collider named "Golem GameAnims" enters this trigger while Skgolpe.Cambio is false, it
 * sets Cambio so the effect fires only once, then calls matrixefectUlti, plays RunImpactoMeteoro
 * and shows the golem's sprite through letrerosvida.mostrar.
 */
using UnityEngine;

public class ActivadorSkyn : MonoBehaviour
{
    public SkynGolpe Skgolpe;
    public ControlGame CG;
    public letrerosvida damage;
	// Use this for initialization
	void Start ()
    {

        Skgolpe = SkynGolpe.SG;
        CG = ControlGame.objeto;
        damage = letrerosvida.objeto;

	}

    void OnTriggerEnter(Collider col)
    {

        if (col.gameObject.name == "Golem GameAnims" && Skgolpe.Cambio == false)
        {
             Skgolpe.Cambio = true;
             CG.matrixefectUlti();

            ControlAudios.CA.RunImpactoMeteoro();
            damage.mostrar(GolemVida.objeto.getsprite());
        }

    }
}
