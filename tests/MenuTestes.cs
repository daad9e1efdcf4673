/*
 * Walks the menu scene through its screens by clicking named buttons and waiting out each
 * transition, then checks the active cameras and panels, the canvas-group alphas and the logo's
 * position and scale. Console output is captured so the click sound can be counted. Other tests
 * reach the menu screen through NoMenu, start a new game, quit, and measure the spinning
 * background.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class MenuTestes
{
    [Fact]
    public void Telas_do_menu_trocam_cameras_e_paineis_com_o_som_do_clique()
    {
        // The click sound is read from console text, so stdout is swapped before the program
        // starts.
        StringWriter console = new StringWriter();
        Console.SetOut(console);
        Hospedeiro hospedeiro = Partida.Menu();
        UI ui = Partida.Achar<UI>();
        Assert.True(ui.cameraCria.activeSelf && ui.cria.activeSelf);
        Assert.False(ui.uiStart.activeSelf);

        // Twelve seconds is enough for the opening to give way to the start screen and its cursor.
        hospedeiro.Executar("wait 12");
        Assert.True(ui.uiStart.activeSelf && ui.cameraStart.activeSelf);
        Assert.False(ui.cameraCria.activeSelf);
        Assert.Equal(0, ui.criaCanvasGroup.alpha);
        Assert.Equal(1, ui.startButaoCanvasGroup.alpha);
        Assert.Equal("Cursor", Cursor.texture.name);

        hospedeiro.Clicar("StartToMenu");
        hospedeiro.Executar("wait 4");
        Assert.True(ui.uiMenu.activeSelf && ui.cameraMenu.activeSelf);
        Assert.False(ui.uiStart.activeSelf || ui.cameraStart.activeSelf);
        Assert.Equal(1, ui.sairButaoCanvasGroup.alpha);
        // On the menu screen the logo sits at (-800, -200) at scale 1; going back to the start
        // screen grows it to 1.8.
        Assert.Equal(new Vector2(-800, -200), ui.logoRectTransform.anchoredPosition);
        Assert.Equal(Vector3.one, ui.logoRectTransform.localScale);

        hospedeiro.Clicar("MenuToOpcao");
        hospedeiro.Executar("wait 2.5");
        Assert.True(ui.opcao.activeSelf && ui.cameraOpcao.activeSelf);
        Assert.False(ui.uiMenu.activeSelf || ui.cameraMenu.activeSelf);
        Assert.Equal(1, ui.opcaoCanvasGroup.alpha);
        Assert.Equal(0, ui.logoCanvasGroup.alpha);

        hospedeiro.Clicar("OpcaoToMenu");
        hospedeiro.Executar("wait 4");
        Assert.True(ui.uiMenu.activeSelf && ui.cameraMenu.activeSelf);
        Assert.False(ui.opcao.activeSelf);
        Assert.Equal(1, ui.sairButaoCanvasGroup.alpha);
        Assert.Equal(1, ui.logoCanvasGroup.alpha);

        hospedeiro.Clicar("MenuToCredito");
        hospedeiro.Executar("wait 2.5");
        Assert.True(ui.credito.activeSelf && ui.cameraCredito.activeSelf);
        Assert.False(ui.uiMenu.activeSelf);
        Assert.Equal(1, ui.creditoCanvasGroup.alpha);

        hospedeiro.Clicar("CreditoToMenu");
        hospedeiro.Executar("wait 4");
        Assert.True(ui.uiMenu.activeSelf && ui.cameraMenu.activeSelf);
        Assert.False(ui.credito.activeSelf);

        hospedeiro.Clicar("MenuToStart");
        hospedeiro.Executar("wait 2.5");
        Assert.True(ui.uiStart.activeSelf && ui.cameraStart.activeSelf);
        Assert.False(ui.uiMenu.activeSelf);
        Assert.Equal(1, ui.startButaoCanvasGroup.alpha);
        Assert.Equal(new Vector3(1.8f, 1.8f, 1.8f), ui.logoRectTransform.localScale);
        // Six button presses above, from StartToMenu to MenuToStart, each print one click line.
        Assert.Equal(6, Regex.Matches(console.ToString(), @"\[som\] click").Count);
    }

    /// <summary>
    /// Reaches the menu screen the same way the first test does, starting from a fresh program.
    /// </summary>
    static Hospedeiro NoMenu()
    {
        Hospedeiro hospedeiro = Partida.Menu();
        hospedeiro.Executar("wait 12");
        hospedeiro.Clicar("StartToMenu");
        hospedeiro.Executar("wait 4");
        return hospedeiro;
    }

    [Fact]
    public void Novo_jogo_mostra_a_legenda_e_a_timeline_e_carrega_o_Game()
    {
        Hospedeiro hospedeiro = NoMenu();
        UI ui = Partida.Achar<UI>();
        hospedeiro.Clicar("MenuToInicio");
        // The legend, timeline and intro camera show at once, but the menu pieces only hide after
        // the wait.
        Assert.True(ui.legenda.activeSelf && ui.timeLine.activeSelf && ui.cameraInicio.activeSelf);
        hospedeiro.Executar("wait 1.5");
        Assert.False(ui.uiMenu.activeSelf || ui.logo.activeSelf || ui.nome.activeSelf);

        hospedeiro.Clicar("EntraCena");
        // The Game scene has replaced the menu, so no UI is found, and the new DadoManager holds
        // the starting 100 points.
        Assert.Null(Partida.Achar<UI>());
        Assert.Equal(100, Partida.Achar<DadoManager>().pontos);
    }

    [Fact]
    public void Sair_encerra_o_programa()
    {
        Hospedeiro hospedeiro = NoMenu();
        Assert.False(hospedeiro.terminou);
        hospedeiro.Clicar("SairCena");
        Assert.True(hospedeiro.terminou);
    }

    [Fact]
    public void O_fundo_do_menu_gira()
    {
        Hospedeiro hospedeiro = Partida.Menu();
        Rotacao rotacao = Partida.Achar<Rotacao>();
        hospedeiro.Executar("wait 1");
        // 21 frames of 0.05 s, the first one the program's own.
        Assert.Equal(10.5f, rotacao.sol.transform.eulerAngles.z, 0.01f);
        Assert.Equal(360 - 5.25f, rotacao.terra.transform.eulerAngles.y, 0.01f);
        Assert.Equal(360 - 8.4f, rotacao.nuvem.transform.eulerAngles.y, 0.01f);
    }
}
