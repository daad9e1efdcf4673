/*
 * Seats students once: on its first Update, it gives each of the first numeroDeLugar students the
 * matching seat, enables their NewPlayerNav movement and adds the count to
 * DadoManager.numeroAluno.
 */
using UnityEngine;

public class SalaDeAula : MonoBehaviour
{
    public float numeroDeLugar;
    public GameObject[] lugarDaSala;
    public GameObject[] aluno;
    public DadoManager dadoManager;
    
    public bool podeMove;
    // Start is called before the first frame update
    void Start()
    {
        dadoManager = FindAnyObjectByType<DadoManager>();

        podeMove = false;
        
    }

    // Update is called once per frame
    void Update()
    {
        if(gameObject.activeSelf && !podeMove)
        {
            // The float bound is compared with i, so a value of 3 gives indices 0-2. aluno and
            // lugarDaSala need at least that many entries, and each aluno needs a NewPlayerNav.
            for(int i = 0; i < numeroDeLugar; i++) {
                aluno[i].GetComponent<NewPlayerNav>().saladeaula = lugarDaSala[i].transform;
                aluno[i].GetComponent<NewPlayerNav>().podeMove = true;
                 }
            // This flag is set after the loop, so the seating and the numeroAluno increase happen
            // only once.
            podeMove = true;
            dadoManager.numeroAluno += numeroDeLugar;
        }
    }
}
