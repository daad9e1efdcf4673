/*
 * Holds the game's shared state: the points balance, student counts, two multipliers, per-room
 * pode flags, and the room GameObject and Button arrays that Construir reads by index. Start
 * resets every number and flag except numeroMax, so Inspector values for those fields are replaced
 * when play begins.
 */
using UnityEngine;
using UnityEngine.UI;

public class DadoManager : MonoBehaviour
{
    [Header("Dados")]
    public float futuro;
    /// <summary>
    /// This is the balance that Construir spends and Eventos raises or lowers, and it starts at
    /// 100.
    /// </summary>
    public float pontos;
    public float numeroAluno;
    public float numeroMax;
    /// <summary>
    /// Both multipliers start at 1, and qualifying purchases in Construir raise them by one each.
    /// </summary>
    public float pontosMutiplicador;
    public float futuroMutiplicador;
    /// <summary>
    /// Set to 10 in Start but not read by any script.
    /// </summary>
    public float precoDaSala;

    [Header("Condicao")]
    public bool podeRecepcao;
    public bool podeSalaDeJogos;
    public bool podeBiblioteca;
    public bool podeAreaDeConviencia;
    public bool podeGaragem;
    public bool podeSalaMaker;
    public bool podeSalaDeReuniao;
    public bool podeTerraco;
    public bool podeEnfermaria;

    [Header("SS")]
    public GameObject[] objSs;
    public Button[] buttonsSs;

    [Header("T")]
    public GameObject[] objT;
    public Button[] buttonsT;

    [Header("Andar 1")]
    public GameObject[] salaAndar1;
    public Button[] buttonsAnda1;

    [Header("Andar 2")]
    public GameObject[] salaAndar2;
    public Button[] buttonsAnda2;

    [Header("Andar 3")]
    public GameObject[] salaAndar3;
    public Button[] buttonsAnda3;

    [Header("Andar 4")]
    public GameObject[] salaAndar4;
    public Button[] buttonsAnda4;

    [Header("Andar 5")]
    public GameObject[] objAndar5;
    public Button[] buttonsAnda5;

    void Start()
    {
        futuro = 0;
        numeroAluno = 0;
        // This starting budget of 100 caps what can be bought before any event adds points.
        pontos = 100;
        pontosMutiplicador = 1;
        futuroMutiplicador = 1;
        precoDaSala = 10;
        podeRecepcao = false;
        podeSalaDeJogos = false;
        podeBiblioteca = false;
        podeAreaDeConviencia = false;
        podeGaragem = false;
        podeSalaMaker = false;
        podeSalaDeReuniao = false;
        podeTerraco = false;
        podeEnfermaria = false;
    }

    void Update()
    {
        
    }

    

    
}
