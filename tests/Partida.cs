// Partida.cs: starts the host program's scenes for the tests, and finds what the scripts set.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Partida
{
    /// <summary>The program as it starts: the "Menu" scene loaded.</summary>
    public static Hospedeiro Menu() => new Hospedeiro(TextWriter.Null);

    /// <summary>The "Game" scene, loaded as UI.EntraCena loads it, after one frame.</summary>
    public static Hospedeiro Jogo()
    {
        Hospedeiro hospedeiro = Menu();
        SceneManager.LoadScene("Game");
        hospedeiro.Executar("wait 0.05");
        return hospedeiro;
    }

    /// <summary>The game zoomed out to the floor labels, and these buttons pressed.</summary>
    public static Hospedeiro Afastado(params string[] botoes)
    {
        Hospedeiro hospedeiro = Jogo();
        hospedeiro.Executar("scroll -1");
        hospedeiro.Executar("scroll -1");
        hospedeiro.Clicar(botoes);
        return hospedeiro;
    }

    public static T Achar<T>() where T : UnityEngine.Object => UnityEngine.Object.FindAnyObjectByType<T>();

    public static GameObject Objeto(string nome) => PlayerLoop.objects.First(o => o.name == nome);

    public static void Clicar(this Hospedeiro hospedeiro, params string[] botoes)
    {
        foreach (string botao in botoes)
            hospedeiro.Executar("click " + botao);
    }

    /// <summary>
    /// Plays at the fast speed until the condition holds, answering each day's event with Nao.
    /// </summary>
    public static void Ate(this Hospedeiro hospedeiro, Func<bool> condicao, Action aCadaQuadro = null)
    {
        hospedeiro.Clicar("TimeRapido");
        for (int quadro = 0; !condicao(); quadro++)
        {
            Assert.True(quadro < 20000, "the condition never held");
            if (Time.timeScale == 0)
                hospedeiro.Clicar("Nao", "TimeRapido");
            hospedeiro.Executar("wait 0.05");
            aCadaQuadro?.Invoke();
        }
    }

    public static void AteHora(this Hospedeiro hospedeiro, int dia, int hora)
    {
        TempoControle tempo = Achar<TempoControle>();
        hospedeiro.Ate(() => tempo.dias == dia && tempo.horas == hora);
    }
}
