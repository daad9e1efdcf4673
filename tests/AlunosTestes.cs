/*
 * Tests of how the students move and how the day is scored. Each test starts a game with
 * `Partida.Afastado` and a list of floor and room button names, then runs time through the host.
 * It then checks a `NewPlayerNav` or `PlayerNav` student's target, its position, its `Animator`
 * "Andando" flag and its layer, along with `DadoManager`'s pontos, futuro and numeroAluno.
 * `Partida.Achar` and `Partida.Objeto` look up the scene's managers and named objects.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using Xunit;

public class AlunosTestes
{
    [Fact]
    public void A_sala_comprada_senta_seus_alunos_e_conta_os_lugares_uma_vez()
    {
        Hospedeiro hospedeiro = Partida.Afastado("Layer1", "Csala10");
        DadoManager dados = Partida.Achar<DadoManager>();
        SalaDeAula sala = dados.salaAndar1[0].GetComponent<SalaDeAula>();
        Vector3 lugarInicial = sala.aluno[0].transform.position;
        // Time runs, but with no reception yet no student has a target: each stays put.
        hospedeiro.Clicar("TimePlay");
        hospedeiro.Executar("wait 2");
        for (int i = 0; i < 3; i++)
        {
            NewPlayerNav aluno = sala.aluno[i].GetComponent<NewPlayerNav>();
            Assert.Same(sala.lugarDaSala[i].transform, aluno.saladeaula);
            // Each of the room's three students is bound to the seat of the same index and may
            // move, but has no target.
            Assert.True(aluno.podeMove);
            Assert.Null(aluno.alvo);
        }
        Assert.Equal(lugarInicial, sala.aluno[0].transform.position);
        Assert.False(sala.aluno[0].GetComponent<Animator>().GetBool("Andando"));
        // Buying one room counts its three seats once; buying a second room adds three more,
        // taking 3 to 6.
        Assert.Equal(3, dados.numeroAluno);

        hospedeiro.Clicar("Csala11");
        hospedeiro.Executar("wait 1");
        Assert.Equal(6, dados.numeroAluno);
    }

    [Fact]
    public void O_aluno_vai_a_recepcao_a_aula_e_a_entrada_e_o_dia_pontua()
    {
        Hospedeiro hospedeiro = Partida.Afastado("LayerT", "CRecepcao", "Layer1", "Csala10");
        DadoManager dados = Partida.Achar<DadoManager>();
        TempoControle tempo = Partida.Achar<TempoControle>();
        NewPlayerNav aluno = Partida.Objeto("Aluno10-1").GetComponent<NewPlayerNav>();
        Animator animador = aluno.GetComponent<Animator>();
        // Before the clock moves, the student's target is already one of the reception points.
        Assert.Contains(aluno.alvo, aluno.recepcao);

        bool andou = false;
        // `andou` stays true once "Andando" has been seen on any check made up to 7:00, so one
        // walking frame is enough.
        hospedeiro.Ate(() => tempo.horas == 7, () => andou |= animador.GetBool("Andando"));
        Assert.True(andou);
        Assert.Same(aluno.saladeaula, aluno.alvo);
        hospedeiro.AteHora(1, 11);
        // By 11:00 the student has reached the seat's exact position and stopped walking.
        Assert.Equal(aluno.saladeaula.position, aluno.transform.position);
        Assert.False(animador.GetBool("Andando"));

        hospedeiro.AteHora(1, 22);
        Assert.Same(aluno.entrada, aluno.alvo);
        // Up to 22:00 on the first day the day has not been scored, so the points stay at 100.
        Assert.Equal(100, dados.pontos);
        hospedeiro.AteHora(1, 1);
        // At 1:00 the day scores once: 3 points with three students seated and one room, giving
        // 100 + 3 = 103, and futuro gets 3 × 0.00025 = 0.00075.
        Assert.Equal(103, dados.pontos);
        Assert.Equal(0.00075f, dados.futuro, 0.000001f);
    }

    [Fact]
    public void Em_cada_tempo_livre_sala_fechada_manda_a_entrada_e_a_enfermaria_comprada_e_visitada()
    {
        string[] salas = Enumerable.Range(0, 10).Select(i => $"Csala1{i}").ToArray();
        Hospedeiro hospedeiro = Partida.Afastado(new[] { "LayerT", "CRecepcao", "Layer5", "CEnfermaria", "Layer1" }.Concat(salas).ToArray());
        DadoManager dados = Partida.Achar<DadoManager>();
        TempoControle tempo = Partida.Achar<TempoControle>();
        List<NewPlayerNav> alunos = dados.salaAndar1.SelectMany(s => s.GetComponent<SalaDeAula>().aluno)
            .Select(a => a.GetComponent<NewPlayerNav>()).ToList();
        Assert.Equal(30, alunos.Count);
        // The four free periods: Livre from 12:00, Livre1 from 15:00, Livre2 from 17:00, Livre3 from 19:00 to 22:00.
        HashSet<Transform>[] destinos = Enumerable.Range(0, 4).Select(_ => new HashSet<Transform>()).ToArray();
        hospedeiro.Ate(() => tempo.dias == 5, () =>
        {
            // Hours map to free periods. For example, 13 gives 0, 16 gives 1, 18 gives 2 and 20
            // gives 3, while 9 or 23 gives -1 and is not recorded.
            int livre = tempo.horas < 12 || tempo.horas >= 22 ? -1 : tempo.horas < 15 ? 0 : tempo.horas < 17 ? 1 : tempo.horas < 19 ? 2 : 3;
            if (livre >= 0)
                destinos[livre].UnionWith(alunos.Select(a => a.alvo));
        });

        NewPlayerNav um = alunos[0];
        Assert.All(destinos, periodo =>
        {
            // Every free period sent someone to an infirmary point, and no target in it was a
            // classroom seat, only the entrance or the infirmary.
            Assert.Contains(periodo, d => um.enfermaria.Contains(d));
            Assert.All(periodo, d => Assert.True(d == um.entrada || um.enfermaria.Contains(d), d.name));
        });
        // Across all periods at least one student was sent to the entrance.
        Assert.Contains(destinos.SelectMany(d => d), d => d == um.entrada);
    }

    [Fact]
    public void O_dia_pontua_uma_vez_so_depois_da_aula_com_os_multiplicadores()
    {
        Hospedeiro hospedeiro = Partida.Afastado("LayerT", "CRecepcao", "CSalaDeJogos", "CSecretaria", "Layer1", "Csala10");
        DadoManager dados = Partida.Achar<DadoManager>();
        Assert.Equal(60, dados.pontos);
        hospedeiro.AteHora(1, 23);
        // No points are added before 1:00, even at 23:00 after the class.
        Assert.Equal(60, dados.pontos);
        Assert.Equal(0, dados.futuro);
        hospedeiro.AteHora(1, 1);
        // With these purchases the same three students score double: 60 + 3 × 2 = 66, and futuro
        // gets 3 × 0.00025 × 2 = 0.0015.
        Assert.Equal(60 + 3 * 2, dados.pontos);
        Assert.Equal(3 * 0.00025f * 2, dados.futuro, 0.000001f);
        hospedeiro.AteHora(2, 6);
        // At 6:00 on day 2 the total is still 66, so the day scored only once.
        Assert.Equal(66, dados.pontos);
    }

    [Fact]
    public void O_horario_antigo_leva_o_aluno_pelas_salas_fixas_e_pontua_o_dia()
    {
        Hospedeiro hospedeiro = Partida.Jogo();
        DadoManager dados = Partida.Achar<DadoManager>();
        TempoControle tempo = Partida.Achar<TempoControle>();
        Transform Ponto(string nome) => Partida.Objeto(nome).transform;
        // The student is built by hand from scene points; `podeMove` is set only after a frame has
        // run, so the script's `Start` has already happened.
        PlayerNav aluno = new GameObject("AlunoAntigo", typeof(NavMeshAgent), typeof(Animator), typeof(PlayerNav)).GetComponent<PlayerNav>();
        aluno.recepcao = new[] { Ponto("PontoRecepcao1") };
        aluno.saladeaula = Ponto("Lugar10-1");
        aluno.areadeconviencia = new[] { Ponto("PontoAreaDeConviencia1") };
        aluno.biblioteca = new[] { Ponto("PontoBiblioteca1") };
        aluno.entrada = Ponto("Entrada");
        aluno.alvo = aluno.entrada;
        hospedeiro.Executar("wait 0.05");
        aluno.podeMove = true;

        Dictionary<int, Transform> alvos = new Dictionary<int, Transform>();
        hospedeiro.Ate(() => tempo.horas == 1, () => alvos[tempo.horas] = aluno.alvo);
        // Fixed schedule: for example, hour 3 or 21 gives the entrance, 9 the seat, 13 the common
        // area, 17 the library and 6 the reception.
        Transform Esperado(int hora) => hora >= 20 || hora < 5 ? aluno.entrada : hora >= 16 ? aluno.biblioteca[0]
            : hora >= 12 ? aluno.areadeconviencia[0] : hora >= 8 ? aluno.saladeaula : aluno.recepcao[0];
        Assert.All(alvos, par => Assert.Same(Esperado(par.Key), par.Value));
        Assert.Equal(aluno.entrada.position, aluno.transform.position);
        Assert.Equal(101, dados.pontos);
        // The old schedule scores 1 point and 0.01 futuro for its day.
        Assert.Equal(0.01f, dados.futuro, 0.000001f);
    }

    [Fact]
    public void Ao_entrar_na_caixa_de_outro_andar_o_aluno_e_seus_filhos_diretos_mudam_de_camada()
    {
        Hospedeiro hospedeiro = Partida.Afastado("LayerT", "CRecepcao", "Layer1", "Csala10");
        GameObject aluno = Partida.Objeto("Aluno10-1");
        // The student has exactly one child, the body, and the body has exactly one child, the
        // backpack; `Single` throws otherwise.
        Transform corpo = aluno.transform.Cast<Transform>().Single();
        Transform mochila = corpo.Cast<Transform>().Single();
        Assert.Equal(Cenas.Camada(2), aluno.layer);
        // Time runs until the student has gone below height 1, into the lower floor's box.
        hospedeiro.Ate(() => aluno.transform.position.y < 1);
        Assert.Equal(Cenas.Camada(1), aluno.layer);
        Assert.Equal(Cenas.Camada(1), corpo.gameObject.layer);
        // Only the student and its direct child take the new layer; the grandchild keeps layer 2.
        Assert.Equal(Cenas.Camada(2), mochila.gameObject.layer);
    }
}
