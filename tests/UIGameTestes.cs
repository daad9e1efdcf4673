/*
 * Checks the in-game HUD, the floor buttons, the pause and help panels and the points-to-futuro
 * button, each on a fresh Game scene. Floor buttons only act once the camera is zoomed out.
 * Pausing or opening help sets timeScale to 0, and going back sets it to 1.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class UIGameTestes
{
    [Fact]
    public void O_HUD_mostra_os_dados_e_a_vitoria_aparece_com_o_futuro_em_1()
    {
        // These presses, made after Afastado zooms out, leave 60 of the 100 starting points.
        Hospedeiro hospedeiro = Partida.Afastado("LayerT", "CSalaDeJogos", "CSecretaria", "Layer1", "Csala10");
        UIGame jogo = Partida.Achar<UIGame>();
        DadoManager dados = Partida.Achar<DadoManager>();
        Assert.Equal("60", jogo.mostraPontos.text);
        Assert.Equal("03", jogo.mostraAluno.text);
        Assert.Equal("X 2", jogo.mostraMF.text);
        Assert.Equal("X 2", jogo.mostraMI.text);
        // The clock is still stopped at 06:00, an hour whose activity is RECEPECAO.
        Assert.Equal("RECEPECAO", jogo.mostraAtividade.text);

        dados.futuro = 0.5f;
        // One frame is enough for the slider and the victory panel to follow futuro; 0.5 leaves
        // the panel hidden.
        hospedeiro.Executar("wait 0.05");
        Assert.Equal(0.5f, jogo.futuro.value);
        Assert.False(jogo.vitoria.activeSelf);
        dados.futuro = 1;
        hospedeiro.Executar("wait 0.05");
        Assert.True(jogo.vitoria.activeSelf);
    }

    [Fact]
    public void Os_botoes_de_andar_trocam_a_mascara_e_o_painel_e_so_se_pressionam_afastado()
    {
        Hospedeiro hospedeiro = Partida.Jogo();
        UIGame jogo = Partida.Achar<UIGame>();
        GameObject[] paineis = { jogo.sub, jogo.terreo, jogo.andar1, jogo.andar2, jogo.andar3, jogo.andar4, jogo.andar5 };
        // TimePlay starts time first, since the game opens with timeScale 0. LayerT pressed while
        // zoomed in does nothing, and the mask stays -1, which is every layer.
        hospedeiro.Clicar("TimePlay", "LayerT");
        Assert.False(jogo.terreo.activeSelf);
        Assert.Equal(-1, jogo.mainCamera.cullingMask);

        hospedeiro.Executar("scroll -1");
        hospedeiro.Executar("scroll -1");
        hospedeiro.Executar("wait 1.5");
        Assert.True(jogo.canvaAndar5.interactable);
        Assert.InRange(jogo.canvaAndar5.alpha, 0.9f, 1);
        (string, LayerMask)[] andares = { ("LayerSS", jogo.ss), ("LayerT", jogo.t), ("Layer1", jogo.a1), ("Layer2", jogo.a2), ("Layer3", jogo.a3), ("Layer4", jogo.a4), ("Layer5", jogo.a5) };
        // paineis and andares share an order, so each floor button must show exactly its own panel
        // and set its own mask.
        for (int i = 0; i < andares.Length; i++)
        {
            hospedeiro.Clicar(andares[i].Item1);
            Assert.Equal(andares[i].Item2.value, jogo.mainCamera.cullingMask);
            Assert.Equal(new[] { paineis[i] }, paineis.Where(p => p.activeSelf));
        }
        hospedeiro.Clicar("LayerF");
        Assert.Equal(jogo.f.value, jogo.mainCamera.cullingMask);
        Assert.DoesNotContain(paineis, p => p.activeSelf);

        hospedeiro.Executar("scroll 1");
        hospedeiro.Executar("wait 1.5");
        // Zooming back in fades the canvas out and disables it, so LayerT again has no effect.
        Assert.False(jogo.canvaT.interactable);
        Assert.InRange(jogo.canvaT.alpha, 0, 0.1f);
        hospedeiro.Clicar("LayerT");
        Assert.False(jogo.terreo.activeSelf);
    }

    [Fact]
    public void Pausa_ajuda_e_volta_ao_menu_principal_com_o_tempo_andando()
    {
        Hospedeiro hospedeiro = Partida.Jogo();
        UIGame jogo = Partida.Achar<UIGame>();
        hospedeiro.Clicar("TimePlay", "PauseMenu");
        Assert.True(jogo.painelDePause.activeSelf);
        Assert.Equal(0, Time.timeScale);
        hospedeiro.Clicar("VoltaParaJogo");
        Assert.False(jogo.painelDePause.activeSelf);
        Assert.Equal(1, Time.timeScale);

        hospedeiro.Clicar("PauseMenu", "MenuParaAjudar");
        Assert.True(jogo.ajudar.activeSelf);
        Assert.False(jogo.painelDePause.activeSelf);
        Assert.Equal(0, Time.timeScale);
        hospedeiro.Clicar("AjudaParaJogo");
        Assert.False(jogo.ajudar.activeSelf);
        Assert.Equal(1, Time.timeScale);

        // The main menu scene has a UI again, and it reaches its start screen after the same 12 s
        // as at launch.
        hospedeiro.Clicar("PauseMenu", "VoltaparaMenuPrincipal");
        UI ui = Partida.Achar<UI>();
        hospedeiro.Executar("wait 12");
        Assert.True(ui.uiStart.activeSelf);
        Assert.Equal(1, ui.startButaoCanvasGroup.alpha);
    }

    [Fact]
    public void Cem_pontos_viram_futuro_e_com_menos_nada_muda()
    {
        Hospedeiro hospedeiro = Partida.Jogo();
        DadoManager dados = Partida.Achar<DadoManager>();
        hospedeiro.Clicar("PontoParaFuturo");
        // 100 points buy 0.01 futuro, and 99 are not enough.
        Assert.Equal(0, dados.pontos);
        Assert.Equal(0.01f, dados.futuro);
        dados.pontos = 99;
        hospedeiro.Clicar("PontoParaFuturo");
        Assert.Equal(99, dados.pontos);
        Assert.Equal(0.01f, dados.futuro);
    }
}
