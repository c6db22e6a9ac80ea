using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;

// The components that no scene uses yet, each on an object that carries it.
public class Componentes : Prueba
{
    static GameObject Con<T>(params System.Type[] otros) where T : MonoBehaviour, new()
    {
        Escena("Escenario");
        GameObject o = new GameObject("prueba");
        o.transform.position = new Vector3(0, 1, 0);
        foreach (System.Type t in otros) typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(t).Invoke(o, null);
        o.AddComponent<T>();
        return o;
    }

    [Fact]
    public void J25_JugadorMovimientoAcceleratesAndBrakes()
    {
        GameObject o = Con<JugadorMovimiento>();
        Input.Hold(KeyCode.RightArrow);
        Espera(0.2f);
        float x1 = o.transform.position.x;
        Espera(0.2f);
        Assert.True(o.transform.position.x - x1 > x1);
        Input.Release(KeyCode.RightArrow);
        Espera(1);
        float x2 = o.transform.position.x;
        Hacer("tecla LeftArrow 0.1");
        Assert.InRange(x2 - o.transform.position.x, 0.001f, 0.05f);
    }

    [Fact]
    public void J26_JumpDrivesItsControllerAndAnimator()
    {
        GameObject o = Con<Jump>(typeof(CharacterController), typeof(Animator));
        CrossPlatformInputManager.SetAxis("Horizontal", 1);
        Engine.Run(0.2f);
        Assert.True(o.GetComponent<Animator>().GetBool("derecha"));
        Assert.True(o.transform.position.x > 0);
        Input.Hold(KeyCode.Space);
        Engine.Run(0.2f);
        Assert.True(o.GetComponent<Animator>().GetBool("saltoDr"));
        Assert.True(o.transform.position.y > 1.5f);
    }

    [Fact]
    public void J27_MovementJoistickMovesIt()
    {
        GameObject o = Con<movementJoistick>(typeof(Rigidbody));
        CrossPlatformInputManager.SetAxis("Horizontal", -1);
        Engine.Run(1);
        Assert.Equal(-11, o.transform.position.x, 1);
    }

    [Fact]
    public void J28_MovestebanPushesItsRigidbody()
    {
        GameObject o = Con<movesteban>(typeof(Rigidbody), typeof(Animator));
        CrossPlatformInputManager.SetAxis("Horizontal", 1);
        Engine.Run(0.5f);
        Assert.True(o.GetComponent<Rigidbody>().velocity.x > 0);
        Assert.True(movesteban.anim.GetBool("derecha"));
        Input.Hold(KeyCode.UpArrow);
        Engine.Run(0.1f);
        Assert.True(o.GetComponent<Rigidbody>().velocity.y > 1);
    }

    [Fact]
    public void J29_CopycollisionHurtsKatoOnceIn1Point5Seconds()
    {
        GameObject o = Con<copycollision>(typeof(Collider));
        o.transform.position = new Vector3(9, 1, 0);
        Espera(6.2f);
        GolpesGolem.objeto.pausar();
        o.transform.position = Kato;
        Espera(0.1f);
        o.transform.position = new Vector3(9, 1, 0);
        Espera(0.1f);
        o.transform.position = Kato;
        Espera(2);
        Assert.Equal(85, VidaKato);
        Assert.Contains("colisiono Kato", Salida);
    }
}
