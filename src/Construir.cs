/*
 * Builds rooms by spending the points balance held in DadoManager. Each public method checks that
 * pontos covers a fixed cost, shows the room's GameObject, subtracts the cost and disables the
 * matching Button. Some purchases also raise pontosMutiplicador or futuroMutiplicador by one, or
 * set a pode flag. All of this state lives in DadoManager, and this class only changes it. A
 * failed check changes nothing and gives no feedback.
 */
using UnityEngine;
using UnityEngine.UI;



public class Construir : MonoBehaviour
{
    /// <summary>
    /// Start overwrites this with a DadoManager found in the scene, replacing any Inspector
    /// assignment. Every purchase method dereferences it, so none of them should run before Start.
    /// </summary>
    public DadoManager dadoManager;
    void Start()
    {
        dadoManager = FindAnyObjectByType<DadoManager>();
    }

    /// <summary>
    /// The cost here is 0. It sets podeRecepcao, which starts the students' day in NewPlayerNav.
    /// </summary>
    public void CRecepcao()
    {
        // With a cost of zero, this check passes for any non-negative balance, and the subtraction
        // below leaves pontos unchanged.
        if (dadoManager.pontos >= 0)
        {
            dadoManager.objT[0].SetActive(true);
            dadoManager.pontos -= 0;
            // Disabling the Button component stops further clicks from reaching it, while the room
            // object shown above stays active.
            dadoManager.buttonsT[0].enabled = false;
            dadoManager.podeRecepcao = true;


        }
        
    }

    public void CSalaDeJogos()
    {
        // The comparison uses >=, so an exact balance is enough. With pontos at 20, this purchase
        // goes through and leaves 0.
        if (dadoManager.pontos >= 20)
        {
            dadoManager.objT[1].SetActive(true);
            dadoManager.pontos -= 20;
            dadoManager.buttonsT[1].enabled = false;
            dadoManager.podeSalaDeJogos = true;
            // futuroMutiplicador starts at 1 in DadoManager.Start, so after this purchase alone it
            // is 2.
            dadoManager.futuroMutiplicador += 1;
        }
        
    }

    public void CSecretaria()
    {
        if (dadoManager.pontos >= 20)
        {
            dadoManager.objT[2].SetActive(true);
            dadoManager.pontos -= 20;
            dadoManager.buttonsT[2].enabled = false;
            // Unlike CSalaDeJogos, this raises only pontosMutiplicador and sets no pode flag.
            dadoManager.pontosMutiplicador += 1;
        }
        
    }

    public void CMarketing()
    {
        if (dadoManager.pontos >= 20)
        {
            // One purchase shows three objects, objT[3] to objT[5], but disables only buttonsT[3].
            // From here on, objT and buttonsT indices no longer match.
            dadoManager.objT[3].SetActive(true);
            dadoManager.objT[4].SetActive(true);
            dadoManager.objT[5].SetActive(true);
            dadoManager.pontos -= 20;
            dadoManager.buttonsT[3].enabled = false;
            dadoManager.pontosMutiplicador += 1;
        }
        
    }

    public void CBiblioteca()
    {
        if (dadoManager.pontos >= 50)
        {
            // objT[6] pairs with buttonsT[4], keeping the offset that CMarketing introduced.
            dadoManager.objT[6].SetActive(true);
            dadoManager.pontos -= 50;
            dadoManager.buttonsT[4].enabled = false;
            dadoManager.podeBiblioteca = true;
            // This raises both multipliers, as CAreaDeConviencia also does.
            dadoManager.pontosMutiplicador += 1;
            dadoManager.futuroMutiplicador += 1;
        }
        
    }

    public void CAreaDeConviencia()
    {
        if (dadoManager.pontos >= 10)
        {
            // objT[7] pairs with buttonsT[5]. objT needs at least eight entries and buttonsT at
            // least six, or this line throws IndexOutOfRangeException.
            dadoManager.objT[7].SetActive(true);
            dadoManager.pontos -= 10;
            dadoManager.buttonsT[5].enabled = false;
            dadoManager.podeAreaDeConviencia = true;
            dadoManager.pontosMutiplicador += 1;
            dadoManager.futuroMutiplicador += 1;
        }
        
    }

    /// <summary>
    /// Floor-one rooms pair salaAndar1[i] with buttonsAnda1[i] at the same index, where i is the
    /// method's last digit. Csala10 costs nothing and the other nine cost 10 each. None of them
    /// touches a multiplier or a pode flag.
    /// </summary>
    public void Csala10()
    {
        if (dadoManager.pontos >= 0)
        {
            dadoManager.salaAndar1[0].SetActive(true);
            dadoManager.pontos -= 0;
            dadoManager.buttonsAnda1[0].enabled = false;

        }
        
    }
    /// <summary>
    /// This follows the Csala10 pattern at a cost of 10, so a balance of 25 drops to 15.
    /// </summary>
    public void Csala11()
    {
        if (dadoManager.pontos >= 10)
        {
            dadoManager.salaAndar1[1].SetActive(true);
            dadoManager.pontos -= 10;
            dadoManager.buttonsAnda1[1].enabled = false;
        }
        
    }
    public void Csala12()
    {
        if (dadoManager.pontos >= 10)
        {
            dadoManager.salaAndar1[2].SetActive(true);
            dadoManager.pontos -= 10;
            dadoManager.buttonsAnda1[2].enabled = false;
        }
        
    }
    public void Csala13()
    {
        if (dadoManager.pontos >= 10)
        {
            dadoManager.salaAndar1[3].SetActive(true);
            dadoManager.pontos -= 10;
            dadoManager.buttonsAnda1[3].enabled = false;
        }
        
    }
    public void Csala14()
    {
        if (dadoManager.pontos >= 10)
        {
            dadoManager.salaAndar1[4].SetActive(true);
            dadoManager.pontos -= 10;
            dadoManager.buttonsAnda1[4].enabled = false;
        }
        
    }
    public void Csala15()
    {
        if (dadoManager.pontos >= 10)
        {
            dadoManager.salaAndar1[5].SetActive(true);
            dadoManager.pontos -= 10;
            dadoManager.buttonsAnda1[5].enabled = false;
        }
        
    }
    public void Csala16()
    {
        if (dadoManager.pontos >= 10)
        {
            dadoManager.salaAndar1[6].SetActive(true);
            dadoManager.pontos -= 10;
            dadoManager.buttonsAnda1[6].enabled = false;
        }
        
    }
    public void Csala17()
    {
        if (dadoManager.pontos >= 10)
        {
            dadoManager.salaAndar1[7].SetActive(true);
            dadoManager.pontos -= 10;
            dadoManager.buttonsAnda1[7].enabled = false;
        }
        
    }
    public void Csala18()
    {
        if (dadoManager.pontos >= 10)
        {
            dadoManager.salaAndar1[8].SetActive(true);
            dadoManager.pontos -= 10;
            dadoManager.buttonsAnda1[8].enabled = false;
        }
        
    }
    public void Csala19()
    {
        if (dadoManager.pontos >= 10)
        {
            dadoManager.salaAndar1[9].SetActive(true);
            dadoManager.pontos -= 10;
            dadoManager.buttonsAnda1[9].enabled = false;
        }
        
    }
    /// <summary>
    /// Floor-two rooms cost 20 each and use salaAndar2[i] with buttonsAnda2[i] for Csala2i, so both
    /// arrays need ten entries.
    /// </summary>
    public void Csala20()
    {
        if (dadoManager.pontos >= 20)
        {
            dadoManager.salaAndar2[0].SetActive(true);
            dadoManager.pontos -= 20;
            dadoManager.buttonsAnda2[0].enabled = false;
        }
        
    }
    public void Csala21()
    {
        if (dadoManager.pontos >= 20)
        {
            dadoManager.salaAndar2[1].SetActive(true);
            dadoManager.pontos -= 20;
            dadoManager.buttonsAnda2[1].enabled = false;
        }
        
    }
    public void Csala22()
    {
        if (dadoManager.pontos >= 20)
        {
            dadoManager.salaAndar2[2].SetActive(true);
            dadoManager.pontos -= 20;
            dadoManager.buttonsAnda2[2].enabled = false;
        }
        
    }
    public void Csala23()
    {
        if (dadoManager.pontos >= 20)
        {
            dadoManager.salaAndar2[3].SetActive(true);
            dadoManager.pontos -= 20;
            dadoManager.buttonsAnda2[3].enabled = false;
        }
        
    }
    /// <summary>
    /// Floor-two rooms only spend points and show their object, and buying all ten costs 200.
    /// </summary>
    public void Csala24()
    {
        if (dadoManager.pontos >= 20)
        {
            dadoManager.salaAndar2[4].SetActive(true);
            dadoManager.pontos -= 20;
            dadoManager.buttonsAnda2[4].enabled = false;
        }
        
    }
    public void Csala25()
    {
        if (dadoManager.pontos >= 20)
        {
            dadoManager.salaAndar2[5].SetActive(true);
            dadoManager.pontos -= 20;
            dadoManager.buttonsAnda2[5].enabled = false;
        }
        
    }
    public void Csala26()
    {
        if (dadoManager.pontos >= 20)
        {
            dadoManager.salaAndar2[6].SetActive(true);
            dadoManager.pontos -= 20;
            dadoManager.buttonsAnda2[6].enabled = false;
        }
        
    }
    public void Csala27()
    {
        if (dadoManager.pontos >= 20)
        {
            dadoManager.salaAndar2[7].SetActive(true);
            dadoManager.pontos -= 20;
            dadoManager.buttonsAnda2[7].enabled = false;
        }
        
    }
    public void Csala28()
    {
        if (dadoManager.pontos >= 20)
        {
            dadoManager.salaAndar2[8].SetActive(true);
            dadoManager.pontos -= 20;
            dadoManager.buttonsAnda2[8].enabled = false;
        }
        
    }
    public void Csala29()
    {
        if (dadoManager.pontos >= 20)
        {
            dadoManager.salaAndar2[9].SetActive(true);
            dadoManager.pontos -= 20;
            dadoManager.buttonsAnda2[9].enabled = false;
        }
        
    }
    /// <summary>
    /// Floor-three rooms cost 30 each, or 300 for all ten, and pair salaAndar3[i] with
    /// buttonsAnda3[i] for Csala3i.
    /// </summary>
    public void Csala30()
    {
        if (dadoManager.pontos >= 30)
        {
            dadoManager.salaAndar3[0].SetActive(true);
            dadoManager.pontos -= 30;
            dadoManager.buttonsAnda3[0].enabled = false;
        }
        
    }
    public void Csala31()
    {
        if (dadoManager.pontos >= 30)
        {
            dadoManager.salaAndar3[1].SetActive(true);
            dadoManager.pontos -= 30;
            dadoManager.buttonsAnda3[1].enabled = false;
        }
        
    }
    public void Csala32()
    {
        if (dadoManager.pontos >= 30)
        {
            dadoManager.salaAndar3[2].SetActive(true);
            dadoManager.pontos -= 30;
            dadoManager.buttonsAnda3[2].enabled = false;
        }
        
    }
    public void Csala33()
    {
        if (dadoManager.pontos >= 30)
        {
            dadoManager.salaAndar3[3].SetActive(true);
            dadoManager.pontos -= 30;
            dadoManager.buttonsAnda3[3].enabled = false;
        }
        
    }
    public void Csala34()
    {
        if (dadoManager.pontos >= 30)
        {
            dadoManager.salaAndar3[4].SetActive(true);
            dadoManager.pontos -= 30;
            dadoManager.buttonsAnda3[4].enabled = false;
        }
        
    }
    /// <summary>
    /// From the starting 100 points alone, three floor-three rooms can be bought for 90, leaving
    /// 10, which fails this check.
    /// </summary>
    public void Csala35()
    {
        if (dadoManager.pontos >= 30)
        {
            dadoManager.salaAndar3[5].SetActive(true);
            dadoManager.pontos -= 30;
            dadoManager.buttonsAnda3[5].enabled = false;
        }
        
    }
    public void Csala36()
    {
        if (dadoManager.pontos >= 30)
        {
            dadoManager.salaAndar3[6].SetActive(true);
            dadoManager.pontos -= 30;
            dadoManager.buttonsAnda3[6].enabled = false;
        }
        
    }
    public void Csala37()
    {
        if (dadoManager.pontos >= 30)
        {
            dadoManager.salaAndar3[7].SetActive(true);
            dadoManager.pontos -= 30;
            dadoManager.buttonsAnda3[7].enabled = false;
        }
        
    }
    public void Csala38()
    {
        if (dadoManager.pontos >= 30)
        {
            dadoManager.salaAndar3[8].SetActive(true);
            dadoManager.pontos -= 30;
            dadoManager.buttonsAnda3[8].enabled = false;
        }
        
    }
    public void Csala39()
    {
        if (dadoManager.pontos >= 30)
        {
            dadoManager.salaAndar3[9].SetActive(true);
            dadoManager.pontos -= 30;
            dadoManager.buttonsAnda3[9].enabled = false;
        }
        
    }
    /// <summary>
    /// Floor-four rooms cost 40 each, or 400 for all ten, and index salaAndar4 and buttonsAnda4 by
    /// the method's last digit.
    /// </summary>
    public void Csala40()
    {
        if (dadoManager.pontos >= 40)
        {
            dadoManager.salaAndar4[0].SetActive(true);
            dadoManager.pontos -= 40;
            dadoManager.buttonsAnda4[0].enabled = false;
        }
        
    }
    public void Csala41()
    {
        if (dadoManager.pontos >= 40)
        {
            dadoManager.salaAndar4[1].SetActive(true);
            dadoManager.pontos -= 40;
            dadoManager.buttonsAnda4[1].enabled = false;
        }
        
    }
    public void Csala42()
    {
        if (dadoManager.pontos >= 40)
        {
            dadoManager.salaAndar4[2].SetActive(true);
            dadoManager.pontos -= 40;
            dadoManager.buttonsAnda4[2].enabled = false;
        }
        
    }
    public void Csala43()
    {
        if (dadoManager.pontos >= 40)
        {
            dadoManager.salaAndar4[3].SetActive(true);
            dadoManager.pontos -= 40;
            dadoManager.buttonsAnda4[3].enabled = false;
        }
        
    }
    public void Csala44()
    {
        if (dadoManager.pontos >= 40)
        {
            dadoManager.salaAndar4[4].SetActive(true);
            dadoManager.pontos -= 40;
            dadoManager.buttonsAnda4[4].enabled = false;
        }
        
    }
    /// <summary>
    /// A balance of 79 fails this check and stays at 79, while 80 passes and drops to 40.
    /// </summary>
    public void Csala45()
    {
        if (dadoManager.pontos >= 40)
        {
            dadoManager.salaAndar4[5].SetActive(true);
            dadoManager.pontos -= 40;
            dadoManager.buttonsAnda4[5].enabled = false;
        }
        
    }
    public void Csala46()
    {
        if (dadoManager.pontos >= 40)
        {
            dadoManager.salaAndar4[6].SetActive(true);
            dadoManager.pontos -= 40;
            dadoManager.buttonsAnda4[6].enabled = false;
        }
        
    }
    public void Csala47()
    {
        if (dadoManager.pontos >= 40)
        {
            dadoManager.salaAndar4[7].SetActive(true);
            dadoManager.pontos -= 40;
            dadoManager.buttonsAnda4[7].enabled = false;
        }
        
    }
    public void Csala48()
    {
        if (dadoManager.pontos >= 40)
        {
            dadoManager.salaAndar4[8].SetActive(true);
            dadoManager.pontos -= 40;
            dadoManager.buttonsAnda4[8].enabled = false;
        }
        
    }
    public void Csala49()
    {
        if (dadoManager.pontos >= 40)
        {
            dadoManager.salaAndar4[9].SetActive(true);
            dadoManager.pontos -= 40;
            dadoManager.buttonsAnda4[9].enabled = false;
        }
        
    }
    /// <summary>
    /// Fifth-floor purchases pair objAndar5[i] with buttonsAnda5[i] at indices 0 to 5. Each has its
    /// own cost and its own mix of multiplier and pode-flag effects, and this one is among the
    /// 50-point items.
    /// </summary>
    public void CTerraco()
    {
        if (dadoManager.pontos >= 50)
        {
            dadoManager.objAndar5[0].SetActive(true);
            dadoManager.pontos -= 50;
            dadoManager.buttonsAnda5[0].enabled = false;
            dadoManager.podeTerraco = true;
            dadoManager.futuroMutiplicador += 1;
        }
        
    }
    /// <summary>
    /// This costs 30, raises only pontosMutiplicador and sets no pode flag.
    /// </summary>
    public void CSalaDeFuncionario()
    {
        if (dadoManager.pontos >= 30)
        {
            dadoManager.objAndar5[1].SetActive(true);
            dadoManager.pontos -= 30;
            dadoManager.buttonsAnda5[1].enabled = false;
            dadoManager.pontosMutiplicador += 1;
        }
        
    }
    /// <summary>
    /// This is the same effect as CSalaDeFuncionario at a higher cost of 40.
    /// </summary>
    public void CSalaDeProfessor()
    {
        if (dadoManager.pontos >= 40)
        {
            dadoManager.objAndar5[2].SetActive(true);
            dadoManager.pontos -= 40;
            dadoManager.buttonsAnda5[2].enabled = false;
            dadoManager.pontosMutiplicador += 1;
        }
        
    }
    /// <summary>
    /// At a cost of 10 this is the cheapest fifth-floor item, and it raises futuroMutiplicador
    /// without setting a pode flag.
    /// </summary>
    public void CSuporteTI()
    {
        if (dadoManager.pontos >= 10)
        {
            dadoManager.objAndar5[3].SetActive(true);
            dadoManager.pontos -= 10;
            dadoManager.buttonsAnda5[3].enabled = false;
            dadoManager.futuroMutiplicador += 1;
        }
        
    }
    public void CAdministracao()
    {
        if (dadoManager.pontos >= 20)
        {
            dadoManager.objAndar5[4].SetActive(true);
            dadoManager.pontos -= 20;
            dadoManager.buttonsAnda5[4].enabled = false;
            dadoManager.pontosMutiplicador += 1;
        }
        
    }
    /// <summary>
    /// Index 5 means objAndar5 and buttonsAnda5 each need at least six entries.
    /// </summary>
    public void CEnfermaria()
    {
        if (dadoManager.pontos >= 10)
        {
            dadoManager.objAndar5[5].SetActive(true);
            dadoManager.pontos -= 10;
            dadoManager.buttonsAnda5[5].enabled = false;
            dadoManager.podeEnfermaria = true;
            dadoManager.futuroMutiplicador += 1;
        }
        
    }
    /// <summary>
    /// objSs[i] and buttonsSs[i] share an index from 0 to 6 across the purchases below. This one
    /// sets podeGaragem and raises pontosMutiplicador.
    /// </summary>
    public void CGaragem()
    {
        if (dadoManager.pontos >= 30)
        {
            dadoManager.objSs[0].SetActive(true);
            dadoManager.pontos -= 30;
            dadoManager.buttonsSs[0].enabled = false;
            dadoManager.podeGaragem = true;
            dadoManager.pontosMutiplicador += 1;
        }
        
    }
    /// <summary>
    /// This pairs a pode flag with a futuroMutiplicador increase, as CSalaDeReuniao does, at the
    /// same cost of 50.
    /// </summary>
    public void CSalaMaker()
    {
        if (dadoManager.pontos >= 50)
        {
            dadoManager.objSs[1].SetActive(true);
            dadoManager.pontos -= 50;
            dadoManager.buttonsSs[1].enabled = false;
            dadoManager.podeSalaMaker = true;
            dadoManager.futuroMutiplicador += 1;
        }
        
    }
    /// <summary>
    /// This raises pontosMutiplicador for only 10 points and sets no flag.
    /// </summary>
    public void CGeradoDeEnergia()
    {
        if (dadoManager.pontos >= 10)
        {
            dadoManager.objSs[2].SetActive(true);
            dadoManager.pontos -= 10;
            dadoManager.buttonsSs[2].enabled = false;
            dadoManager.pontosMutiplicador += 1;
        }
        
    }
    /// <summary>
    /// 50 is the highest single cost in this class, shared with CBiblioteca, CTerraco and
    /// CSalaMaker.
    /// </summary>
    public void CSalaDeReuniao()
    {
        if (dadoManager.pontos >= 50)
        {
            dadoManager.objSs[3].SetActive(true);
            dadoManager.pontos -= 50;
            dadoManager.buttonsSs[3].enabled = false;
            dadoManager.podeSalaDeReuniao = true;
            dadoManager.futuroMutiplicador += 1;
        }
    }

    /// <summary>
    /// This and the two methods after it only spend 20 points and show their object, touching no
    /// multiplier or flag.
    /// </summary>
    public void CSalaJardinagem()
    {
        if (dadoManager.pontos >= 20)
        {
            dadoManager.objSs[4].SetActive(true);
            dadoManager.pontos -= 20;
            dadoManager.buttonsSs[4].enabled = false;
        }
    }

    public void CSala1S()
    {
        if (dadoManager.pontos >= 20)
        {
            dadoManager.objSs[5].SetActive(true);
            dadoManager.pontos -= 20;
            dadoManager.buttonsSs[5].enabled = false;
        }
    }

    /// <summary>
    /// objSs[6] and buttonsSs[6] are the highest indices used, so both arrays need at least seven
    /// entries.
    /// </summary>
    public void CSala2S()
    {
        if (dadoManager.pontos >= 20)
        {
            dadoManager.objSs[6].SetActive(true);
            dadoManager.pontos -= 20;
            dadoManager.buttonsSs[6].enabled = false;
        }
    }
}
