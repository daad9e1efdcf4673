/*
 * Drives one student through a daily schedule set by the hour from TempoControle. Each frame,
 * AlunoConportamento picks the activity for the current hour band, and AlunoAnimacaoControle sends
 * the NavMeshAgent toward the chosen alvo and sets the walking animation. Room methods pick a
 * random point from their Transform array once per day, guarded by a podeGera flag, and fall back
 * to the entrance when that flag is spent or DadoManager has the room closed. The SalaDeAula
 * component hands out a seat and turns podeMove on. Fim, reached between 00:00 and 04:59, resets
 * every flag once per night and adds score to DadoManager.
 */
using UnityEngine;
using UnityEngine.AI;

public class NewPlayerNav : MonoBehaviour
{

    /// <summary>
    /// Start replaces both references with FindAnyObjectByType, so anything assigned here in the
    /// inspector is overwritten; if the scene holds several of either type, any one of them may be
    /// picked.
    /// </summary>
    public TempoControle tempoControle;
    public DadoManager dadoManager;
    NavMeshAgent agent;
    Animator animator;

    /// <summary>
    /// The SalaDeAula component writes the seat here; Start clears it, so it is null until that
    /// component has run.
    /// </summary>
    public Transform saladeaula;

    /// <summary>
    /// These are the candidate points per room. Int Random.Range(0, Length) excludes the upper
    /// bound, so any element from 0 to Length-1 can be drawn.
    /// </summary>
    public Transform[] recepcao;
    public Transform[] areadeconviencia;
    public Transform[] biblioteca;
    public Transform[] salaDeJogos;
    public Transform[] garagem;
    public Transform[] salaMaker;
    public Transform[] salaDeReuniao;
    public Transform[] terraco;
    public Transform[] enfermaria;
    public Transform entrada;

    /// <summary>
    /// This is the current destination shared by every schedule method. The last method to write it
    /// in a frame wins, and AlunoAnimacaoControle follows whatever it holds.
    /// </summary>
    public Transform alvo;
    public Transform aluno;

    /// <summary>
    /// These are one-shot flags: true means the matching room method may still draw a point today.
    /// The method clears its flag after drawing, and only Fim sets them back to true.
    /// </summary>
    public bool podeGeraRecepcao;
    public bool podeGeraAreadeconviencia;
    public bool podeGerabiblioteca;
    public bool podeGeraSalaDeJogos;
    public bool podeGeraGaragem;
    public bool podeGeraSalaMaker;
    public bool podeGeraSalaDeReuniao;
    public bool podeGeraTerraco;
    public bool podeGeraEnfermaria;
    /// <summary>
    /// Each of the four free-time bands has its own flag, so a student makes up to four room draws
    /// between 12:00 and 21:59.
    /// </summary>
    public bool podeGeraLivre;
    public bool podeGeraLivre1;
    public bool podeGeraLivre2;
    public bool podeGeraLivre3;

    /// <summary>
    /// podeMove gates the agent through isStopped. Start clears it and the SalaDeAula component
    /// sets it once seats are given.
    /// </summary>
    public bool podeMove;
    /// <summary>
    /// podeFim arms Fim. Fim clears it after running, and SalaDeAula() sets it again during class
    /// hours, so the nightly payout happens once per day.
    /// </summary>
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
        podeGeraSalaDeJogos = true;
        podeGeraGaragem = true;
        podeGeraSalaMaker = true;
        podeGeraSalaDeReuniao = true;
        podeGeraTerraco = true;
        podeGeraEnfermaria = true;

        podeGeraLivre = true;
        podeGeraLivre1 = true;
        podeGeraLivre2 = true;
        podeGeraLivre3 = true;

        // The clock starts at 06:00, inside the reception band, so Recepcao may set alvo at once.
        // The agent stays stopped until podeMove is set.
        podeMove = false;
        podeFim = true;
        saladeaula = null;
        alvo = null;
    }

    // Update is called once per frame
    void Update()
    {
        // The schedule runs before movement, so a target chosen this frame reaches the agent in
        // the same frame.
        AlunoConportamento();
        AlunoAnimacaoControle();
    }

    

    public void AlunoAiControle()
    {
    }

    public void AlunoConportamento()
    {
        // isStopped is rewritten every frame, so podeMove can be flipped from outside at any time
        // and takes effect on the next Update.
        if(podeMove)
        {
            agent.isStopped = false;
             
        }
        else
        {
             agent.isStopped = true;
        }

        // While DadoManager.podeRecepcao is false, no schedule method runs and the agent keeps its
        // last alvo.
        if (dadoManager.podeRecepcao)
        {
            // The bands are tested in order on the integer hour 0-23 and match TempoControle's
            // atividade bands. For example, horas 13 fails the first two tests and calls Livre,
            // while horas 3 matches none of the tests and reaches Fim.
            if (tempoControle.horas >= 5 && tempoControle.horas < 7)
            {
                Recepcao();
            }
            else if (tempoControle.horas >= 7 && tempoControle.horas < 12)
            {
                SalaDeAula();
            }
            else if (tempoControle.horas >= 12 && tempoControle.horas < 15)
            {
                Livre();
            }
            else if (tempoControle.horas >= 15 && tempoControle.horas < 17)
            {
                Livre1();
            }
            else if (tempoControle.horas >= 17 && tempoControle.horas < 19)
            {
                Livre2();
            }
            else if (tempoControle.horas >= 19 && tempoControle.horas < 22)
            {
                Livre3();
            }
            else if (tempoControle.horas >= 22)
            {
                Entrada();
            }
            else
            {
                Fim();
            }
        }
    }

    public void AlunoAnimacaoControle()
    {
        // alvo starts null until a schedule method sets it; until then the student stays put.
        if (alvo == null) return;
        // The destination is resent every frame, so changing alvo from any method redirects the
        // agent on the next Update.
        agent.SetDestination(alvo.position);

        // The animation depends only on distance, not on isStopped. At 0.5 units or more from
        // alvo, Andando is true; at 0.3 units from the seat, it is false.
        if (Vector3.Distance(aluno.position, alvo.position) >= 0.5f)
        {
            animator.SetBool("Andando", true);

        }
        else
        {
            animator.SetBool("Andando", false);
        }
    }

    /// <summary>
    /// Fim is called every frame from 00:00 to 04:59 but acts only while podeFim is true, which
    /// makes it a single reset per night.
    /// </summary>
    public void Fim()
    {
        if (podeFim)
        {
            podeGeraRecepcao = true;
            podeGeraAreadeconviencia = true;
            podeGerabiblioteca = true;
            podeGeraSalaDeJogos = true;
            podeGeraGaragem = true;
            podeGeraSalaMaker = true;
            podeGeraSalaDeReuniao = true;
            podeGeraTerraco = true;
            podeGeraEnfermaria = true;

            // The rewards scale with DadoManager's multipliers. With futuroMutiplicador 2 and
            // pontosMutiplicador 3, one night adds 0.0005 to futuro and 3 to pontos.
            dadoManager.futuro += 0.00025f * dadoManager.futuroMutiplicador;
            dadoManager.pontos += 1 * dadoManager.pontosMutiplicador;
            podeGeraLivre = true;
            podeGeraLivre1 = true;
            podeGeraLivre2 = true;
            podeGeraLivre3 = true;
            podeFim = false;

        }
    }

    /// <summary>
    /// Recepcao runs every frame from 05:00 to 06:59 but draws a point only once per day. It has no
    /// else branch, so once the flag is spent it keeps the current alvo instead of sending the
    /// student to the entrance.
    /// </summary>
    public void Recepcao()
    {
        if (podeGeraRecepcao && dadoManager.podeRecepcao)
        {

            int sorteio = Random.Range(0, recepcao.Length);
            alvo = recepcao[sorteio];

            podeGeraRecepcao = false;
        }

    }

    /// <summary>
    /// SalaDeAula() targets the seat every frame from 07:00 to 11:59 and re-arms podeFim for the
    /// coming night. If no seat was given, alvo becomes null and the early return in
    /// AlunoAnimacaoControle stops new destinations.
    /// </summary>
    public void SalaDeAula()
    {


        alvo = saladeaula;

        
            podeFim = true;
        

    }

    /// <summary>
    /// The room methods share one pattern: draw only when this student's flag is unused and
    /// DadoManager has the room open, otherwise go to the entrance. For example, if Livre picked
    /// the library and Livre2 picks it again that day, podeGerabiblioteca is false and alvo becomes
    /// entrada.
    /// </summary>
    public void Biblioteca()
    {
        if (podeGerabiblioteca && dadoManager.podeBiblioteca)
        {
            int sorteio = Random.Range(0, biblioteca.Length);
            alvo = biblioteca[sorteio];
            podeGerabiblioteca = false;
        }
        else
        {
            Entrada();
        }
    }

    public void AreaDeCov()
    {
        if (podeGeraAreadeconviencia && dadoManager.podeAreaDeConviencia)
        {
            int sorteio = Random.Range(0, areadeconviencia.Length);
            alvo = areadeconviencia[sorteio];
            podeGeraAreadeconviencia = false;
        }
        else
        {
            Entrada();
        }
    }

    public void SalaDeJogos()
    {
        if (podeGeraSalaDeJogos && dadoManager.podeSalaDeJogos)
        {
            int sorteio = Random.Range(0, salaDeJogos.Length);
            alvo = salaDeJogos[sorteio];
            podeGeraSalaDeJogos = false;
        }
        else
        {
            Entrada();
        }
    }

    public void Garagem()
    {
        if (podeGeraGaragem && dadoManager.podeGaragem)
        {
            int sorteio = Random.Range(0, garagem.Length);
            alvo = garagem[sorteio];
            podeGeraGaragem = false;
        }
        else
        {
            Entrada();
        }
    }

    public void SalaMaker()
    {
        if (podeGeraSalaMaker && dadoManager.podeSalaMaker)
        {
            int sorteio = Random.Range(0, salaMaker.Length);
            alvo = salaMaker[sorteio];
            podeGeraSalaMaker = false;
        }
        else
        {
            Entrada();
        }
    }

    public void SalaDeRuniao()
    {
        if (podeGeraSalaDeReuniao && dadoManager.podeSalaDeReuniao)
        {
            int sorteio = Random.Range(0, salaDeReuniao.Length);
            alvo = salaDeReuniao[sorteio];
            podeGeraSalaDeReuniao = false;
        }
        else
        {
            Entrada();
        }
    }

    public void Terraco()
    {
        if (podeGeraTerraco && dadoManager.podeTerraco)
        {
            int sorteio = Random.Range(0, terraco.Length);
            alvo = terraco[sorteio];
            podeGeraTerraco = false;
        }
        else
        {
            Entrada();
        }
    }

    public void Enfermaria()
    {
        if (podeGeraEnfermaria && dadoManager.podeEnfermaria)
        {
            int sorteio = Random.Range(0, enfermaria.Length);
            alvo = enfermaria[sorteio];
            podeGeraEnfermaria = false;
        }
        else
        {
            Entrada();
        }
    }

    /// <summary>
    /// Entrada has no guard, so from 22:00 it is reapplied every frame. It is also the fallback for
    /// rooms that are closed or already visited.
    /// </summary>
    public void Entrada()
    {
        alvo = entrada;


    }

    /// <summary>
    /// Livre picks one of nine outcomes once per band. podeGeraLivre is cleared even when the
    /// chosen room falls back to the entrance, so a failed pick is not retried until Fim resets the
    /// flag.
    /// </summary>
    public void Livre()
    {
        if (podeGeraLivre)
        {
            // Int Random.Range(0, 9) gives 0 to 8, one of the nine cases below.
            int sorteio = Random.Range(0, 9);
            switch (sorteio)
            {
                case 0:
                    SalaDeJogos();
                    break;
                case 1:
                    Biblioteca();
                    break;
                case 2:
                    AreaDeCov();
                    break;
                case 3:
                    Garagem();
                    break;
                case 4:
                    SalaMaker();
                    break;
                case 5:
                    SalaDeRuniao();
                    break;
                case 6:
                    Terraco();
                    break;
                case 7:
                    Enfermaria();
                    break;
                case 8:
                    Entrada();
                    break;
            }
            podeGeraLivre = false;
        }
    }

    /// <summary>
    /// Livre1, Livre2 and Livre3 repeat Livre for the 15:00-16:59, 17:00-18:59 and 19:00-21:59
    /// bands, each with its own flag.
    /// </summary>
    public void Livre1()
    {
        if (podeGeraLivre1)
        {
            // Same draw as Livre: 0 to 8.
            int sorteio = Random.Range(0, 9);
            switch (sorteio)
            {
                case 0:
                    SalaDeJogos();
                    break;
                case 1:
                    Biblioteca();
                    break;
                case 2:
                    AreaDeCov();
                    break;
                case 3:
                    Garagem();
                    break;
                case 4:
                    SalaMaker();
                    break;
                case 5:
                    SalaDeRuniao();
                    break;
                case 6:
                    Terraco();
                    break;
                case 7:
                    Enfermaria();
                    break;
                case 8:
                    Entrada();
                    break;
            }
            podeGeraLivre1 = false;
        }
    }

    public void Livre2()
    {
        if (podeGeraLivre2)
        {
            // Same draw as Livre: 0 to 8.
            int sorteio = Random.Range(0, 9);
            switch (sorteio)
            {
                case 0:
                    SalaDeJogos();
                    break;
                case 1:
                    Biblioteca();
                    break;
                case 2:
                    AreaDeCov();
                    break;
                case 3:
                    Garagem();
                    break;
                case 4:
                    SalaMaker();
                    break;
                case 5:
                    SalaDeRuniao();
                    break;
                case 6:
                    Terraco();
                    break;
                case 7:
                    Enfermaria();
                    break;
                case 8:
                    Entrada();
                    break;
            }
            podeGeraLivre2 = false;
        }
    }

    public void Livre3()
    {
        if (podeGeraLivre3)
        {
            // Same draw as Livre: 0 to 8.
            int sorteio = Random.Range(0, 9);
            switch (sorteio)
            {
                case 0:
                    SalaDeJogos();
                    break;
                case 1:
                    Biblioteca();
                    break;
                case 2:
                    AreaDeCov();
                    break;
                case 3:
                    Garagem();
                    break;
                case 4:
                    SalaMaker();
                    break;
                case 5:
                    SalaDeRuniao();
                    break;
                case 6:
                    Terraco();
                    break;
                case 7:
                    Enfermaria();
                    break;
                case 8:
                    Entrada();
                    break;
            }
            podeGeraLivre3 = false;
        }
    }



}
