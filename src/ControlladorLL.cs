/*
 * Runs waves of falling objects. Start looks up five components of each of the four faller types
 * by scene object name. Each GoLLuvia call starts all five objects of one type and chooses the
 * next type through lluvia, tandaR, tandaM and varianteM. Pressing 1 triggers a wave, and other
 * code can reach this instance through the static objeto. From the initial state the waves cycle
 * every six calls: R2, R1, CM1, R2, R1, CM2.
 */
using UnityEngine;

public class ControlladorLL : MonoBehaviour
{
    public static ControlladorLL objeto;

    /// <summary>
    /// tandaR marks whether the next rock wave is the second of a pair. varianteM picks which
    /// meteor set follows a pair, with 1 choosing CM2 and 0 choosing CM1.
    /// </summary>
    private int tandaR, tandaM, varianteM;

    CaidaMeteoritos[] CM1 = new CaidaMeteoritos[5];
    CaidaMeteoritosLL2[] CM2 = new CaidaMeteoritosLL2[5];

    CaidaRocas[] R1 = new CaidaRocas[5];
    CaidaRocasLL2[] R2 = new CaidaRocasLL2[5];

    int lluvia = 1;

    private void Awake()
    {
        objeto = this;
    }

    void Start()
    {
        // The 20 objects named MC1–MC5, MCLL21–MCLL25, RCLL11–RCLL15 and RCLL21–RCLL25 must exist
        // and carry the matching component when Start runs, or the lookup chain throws a
        // NullReferenceException.
        for (int i = 0; i < 5; i++)
        {
            CM1[i] = GameObject.Find("MC"+(i+1)).GetComponent<CaidaMeteoritos>();
            CM2[i] = GameObject.Find("MCLL2" + (i+1)).GetComponent<CaidaMeteoritosLL2>();

            R1[i] = GameObject.Find("RCLL1" + (i + 1)).GetComponent<CaidaRocas>();
            R2[i] = GameObject.Find("RCLL2" + (i + 1)).GetComponent<CaidaRocasLL2>();
        }
    }
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Alpha1))
        {
            GoLLuvia();
        }
    }
    public void GoLLuvia()
    {
        switch (lluvia)
        {
            case 1://1
                for (int i = 0; i < 5; i++)
                {
                    R2[i].Empezar();
                }
                // For example, the first call (tandaR 0) sets lluvia 2. The following R1 wave then
                // sees tandaR 1 and moves on to a meteor wave.
                if (tandaR == 0)
                {
                    lluvia = 2;
                    tandaR = 1;
                }
                else
                {
                    // Before any meteor wave varianteM is 0, so the first meteor wave is CM1
                    // through case 3.
                    if (varianteM == 1)
                    {
                        lluvia = 4;
                    }
                    else
                    {
                        lluvia = 3;
                    }
                    tandaR = 0;
                    
                }
                break;
            case 2://2
                for (int i = 0; i < 5; i++)
                {
                    R1[i].Empezar();
                }
                if (tandaR == 0)
                {
                    lluvia = 1;
                    tandaR = 1;
                }
                else
                {
                    if (varianteM == 1)
                    {
                        lluvia = 4;
                    }
                    else
                    {
                        lluvia = 3;
                    }
                    tandaR = 0;
                }
                break;
            case 3://3
                for (int i = 0; i < 5; i++)
                {
                    CM1[i].Empezar();
                }
                // Both branches send the sequence back to rocks and set varianteM to 1, so CM2
                // comes next. tandaM only alternates.
                if (tandaM == 0)
                {
                    lluvia = 1;
                    tandaM = 1;
                    varianteM = 1;
                }
                else
                {
                    lluvia = 1;
                    tandaM = 0;
                    varianteM = 1;
                }
                break;
            case 4://4
                for (int i = 0; i < 5; i++)
                {
                    CM2[i].Empezar();
                }
                // Both branches set varianteM to 0, so the meteor wave after the next rock pair is
                // CM1 again.
                if (tandaM == 0)
                {
                    lluvia = 1;
                    tandaM = 1;
                    varianteM = 0;
                }
                else
                {
                    lluvia = 1;
                    tandaM = 0;
                    varianteM=0;
                }
                break;

        }
    }
}
