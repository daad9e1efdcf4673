/*
 * Checks the game clock in the Game scene. It starts stopped at day 1, 06:00, and moves with the
 * play, pause and fast buttons. Over a whole day the activity follows the hour, and night passes
 * faster than day.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class TempoTestes
{
    [Fact]
    public void O_relogio_comeca_parado_e_anda_com_play_pausa_e_rapido()
    {
        Hospedeiro hospedeiro = Partida.Jogo();
        TempoControle tempo = Partida.Achar<TempoControle>();
        hospedeiro.Executar("wait 5");
        Assert.Equal(0, Time.timeScale);
        Assert.Equal("DIA 01", tempo.mostraDia.text);
        Assert.Equal("06:00", tempo.mostraTempo.text);

        // Three minutes of the clock for each second of play.
        hospedeiro.Clicar("TimePlay");
        hospedeiro.Executar("wait 10");
        // 10 seconds at three clock minutes each takes 06:00 to 06:30.
        Assert.Equal("06:30", tempo.mostraTempo.text);
        Assert.Equal("RECEPECAO", tempo.atividade);

        hospedeiro.Clicar("TimePause");
        hospedeiro.Executar("wait 10");
        Assert.Equal("06:30", tempo.mostraTempo.text);

        hospedeiro.Clicar("TimeRapido");
        hospedeiro.Executar("wait 2");
        // Fast speed covers 30 clock minutes in 2 seconds, reaching 07:00, where the activity
        // turns to AULA.
        Assert.Equal("07:00", tempo.mostraTempo.text);
        Assert.Equal("AULA", tempo.atividade);
    }

    [Fact]
    public void A_noite_corre_mais_rapido_e_a_atividade_segue_a_hora()
    {
        Hospedeiro hospedeiro = Partida.Jogo();
        TempoControle tempo = Partida.Achar<TempoControle>();
        Dictionary<int, string> atividades = new Dictionary<int, string>();
        int quadrosDeDia = 0, quadrosDeNoite = 0;
        // Keeps the activity seen at each hour and counts frames at 10:00 and 02:00; every hour 0
        // to 23 must appear before day 2, or the lookup below throws.
        hospedeiro.Ate(() => tempo.dias == 2, () =>
        {
            atividades[tempo.horas] = tempo.atividade;
            quadrosDeDia += tempo.horas == 10 ? 1 : 0;
            quadrosDeNoite += tempo.horas == 2 ? 1 : 0;
        });

        string Esperada(int hora) => hora < 5 ? "FIM" : hora < 7 ? "RECEPECAO" : hora < 12 ? "AULA" : hora < 22 ? "LIVRE" : "CASA";
        Assert.Equal(Enumerable.Range(0, 24).Select(Esperada), Enumerable.Range(0, 24).Select(h => atividades[h]));
        // An hour of night passes at 10 minutes a second, an hour of day at 3.
        Assert.InRange(quadrosDeDia / (float)quadrosDeNoite, 3.1f, 3.6f);
    }
}
