/*
 * Drives the Game scene through its daily event panels with the Partida helpers and checks what
 * each answer does to points, futuro, the panel and timeScale. One test answers days one to five
 * and then plays on to day seven; the other checks a declined panel and a cost the points can't
 * cover.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class EventosTestes
{
    [Fact]
    public void Um_evento_por_dia_ate_o_quinto_fecha_com_a_escolha_e_retoma()
    {
        Hospedeiro hospedeiro = Partida.Jogo();
        DadoManager dados = Partida.Achar<DadoManager>();
        TempoControle tempo = Partida.Achar<TempoControle>();
        Eventos eventos = Partida.Achar<Eventos>();
        string[] escolhas = { "Ganha100", "Perdi10", "Perdi20", "Perdi30", "Perdi100" };
        for (int dia = 1; dia <= 5; dia++)
        {
            // Ate checks the condition before it would answer Nao, so it stops on the paused event
            // and leaves the choice below to decide it.
            hospedeiro.Ate(() => Time.timeScale == 0);
            Assert.Equal((dia, 8), (tempo.dias, tempo.horas));
            Assert.True(eventos.evento[dia - 1].activeSelf);
            hospedeiro.Clicar(escolhas[dia - 1]);
            Assert.False(eventos.evento[dia - 1].activeSelf);
            Assert.Equal(1, Time.timeScale);
        }
        // The starting 100 plus the five answers gives 40.
        Assert.Equal(100 + 100 - 10 - 20 - 30 - 100, dados.pontos);
        Assert.Equal(0.4f, dados.futuro, 0.0001f);

        hospedeiro.Ate(() => tempo.dias == 7, () => Assert.DoesNotContain(eventos.evento, painel => painel.activeSelf));
    }

    [Fact]
    public void O_painel_nao_volta_no_mesmo_dia_e_custo_que_nao_se_paga_e_recusado()
    {
        Hospedeiro hospedeiro = Partida.Jogo();
        DadoManager dados = Partida.Achar<DadoManager>();
        TempoControle tempo = Partida.Achar<TempoControle>();
        Eventos eventos = Partida.Achar<Eventos>();
        hospedeiro.Ate(() => Time.timeScale == 0);
        hospedeiro.Clicar("Nao");
        Assert.Equal(100, dados.pontos);
        hospedeiro.Ate(() => tempo.horas == 20, () => Assert.False(eventos.evento[0].activeSelf));

        hospedeiro.Ate(() => Time.timeScale == 0);
        dados.pontos = 5;
        hospedeiro.Clicar("Perdi10");
        // Perdi10 costs 10, more than the 5 points held, so points and futuro stay unchanged while
        // the panel still closes.
        Assert.Equal(5, dados.pontos);
        Assert.Equal(0, dados.futuro);
        Assert.False(eventos.evento[1].activeSelf);
        Assert.Equal(1, Time.timeScale);
    }
}
