/*
 * Moves a student through a daily schedule keyed on the hour from TempoControle. The hour sets
 * alvo to reception, classroom, social area, library or entrance. The NavMeshAgent follows alvo,
 * with the walking animation tied to the remaining distance. Each random room point is drawn once
 * per day behind a podeGera flag. Fim, between 00:00 and 04:59, resets those flags once and adds a
 * fixed score to DadoManager.
 */
using UnityEngine;
using UnityEngine.AI;

public class PlayerNav : MonoBehaviour
{

    public TempoControle tempoControle;
    public DadoManager dadoManager;
    NavMeshAgent agent;
    Animator animator;

    public Transform[] recepcao;
    public Transform saladeaula;
    public Transform[] areadeconviencia;
    public Transform[] biblioteca;
    public Transform entrada;

    public Transform alvo;
    public Transform aluno;

    public bool podeGeraRecepcao;
    public bool podeGeraAreadeconviencia;
    public bool podeGerabiblioteca;

    public bool podeMove;
    public bool podeFim;

    // Start is called before the first frame update
    void Start()
    {
        tempoControle = FindAnyObjectByType<TempoControle>();
        dadoManager = FindAnyObjectByType<DadoManager>();
        agent = GetComponent<NavMeshAgent>();
        animator = GetComponent<Animator>();
        aluno = GetComponent<Transform>();
        podeGeraRecepcao = true;
        podeGeraAreadeconviencia = true;
        podeGerabiblioteca = true;
        podeMove = false;
        podeFim = true;
    }

    // Update is called once per frame
    void Update()
    {
        // The target is updated before the stop flag is applied, so podeMove only pauses the agent
        // and never clears its destination.
        AlunoAiControle();
        AlunoAnimacaoControle();
        if (podeMove)
        {
            agent.isStopped = false;
            
        }
        else
        {
            agent.isStopped = true;
        }
    }

    public void AlunoAiControle()
    {
        // The bands are 05-07 reception, 08-11 class, 12-15 social area, 16-19 library and 20-23
        // entrance; hours 00-04 fall through to Fim.
        if (tempoControle.horas >= 5 && tempoControle.horas < 8)
        {
            Recepcao();
        }
        else if (tempoControle.horas >= 8 && tempoControle.horas < 12)
        {
            SalaDeAula();
        }
        else if (tempoControle.horas >= 12 && tempoControle.horas < 16)
        {
            AreaDeCov();
        }
        else if (tempoControle.horas >= 16 && tempoControle.horas < 20)
        {
            Biblioteca();
        }
        else if (tempoControle.horas >= 20)
        {
            Entrada();
        }
        else
        {
            Fim();
        }
    }

    public void AlunoAnimacaoControle()
    {
        agent.SetDestination(alvo.position);
        
        if(Vector3.Distance(aluno.position, alvo.position) >= 0.5f)
        {
            animator.SetBool("Andando", true);

        }
        else
        {
            animator.SetBool("Andando", false);
        }
    }

    public void Fim()
    {
        if (podeFim)
        {
            podeGeraRecepcao = true;
            podeGeraAreadeconviencia = true;
            podeGerabiblioteca = true;
            // The rewards are fixed at 0.01 futuro and 1 point per night, with no multipliers.
            dadoManager.futuro += 0.01f;
            dadoManager.pontos += 1;
            podeFim = false;
        }
    }

    /// <summary>
    /// The room methods here have no fallback: once a flag is spent, alvo is left untouched and the
    /// student stays at the last point.
    /// </summary>
    public void Recepcao()
    {
        if (podeGeraRecepcao)
        {
            
            int sorteio = Random.Range(0, recepcao.Length);
            alvo = recepcao[sorteio];

            podeGeraRecepcao = false;
        }

    }

    /// <summary>
    /// This re-arms podeFim on every frame of the class band, so the following Fim band pays out
    /// exactly once.
    /// </summary>
    public void SalaDeAula()
    {


        alvo = saladeaula;

        
            podeFim = true;
        

    }

    public void Biblioteca()
    {
        if (podeGerabiblioteca)
        {
            int sorteio = Random.Range(0, biblioteca.Length);
            alvo = biblioteca[sorteio];
            podeGerabiblioteca = false;
        }
    }

    public void AreaDeCov()
    {
        if (podeGeraAreadeconviencia)
        {
            int sorteio = Random.Range(0, areadeconviencia.Length);
            alvo = areadeconviencia[sorteio];
            podeGeraAreadeconviencia = false;
        }
    }

    public void Entrada()
    {
        alvo = entrada;


    }

}
