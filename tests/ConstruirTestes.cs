/*
 * Tests of buying rooms with `DadoManager`'s points through the floor and room buttons. A purchase
 * shows its room, takes its price, disables its button and raises the multipliers and the matching
 * `pode` flags. A purchase the points can't cover, or a repeat purchase, takes nothing.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ConstruirTestes
{
    [Fact]
    public void Cada_compra_mostra_sua_sala_tira_o_preco_desliga_o_botao_e_sobe_o_que_diz()
    {
        Hospedeiro hospedeiro = Partida.Afastado();
        DadoManager dados = Partida.Achar<DadoManager>();
        // What the 59 rooms cost together.
        dados.pontos = 1470;
        (string, Button[])[] andares =
        {
            ("LayerSS", dados.buttonsSs), ("LayerT", dados.buttonsT), ("Layer1", dados.buttonsAnda1), ("Layer2", dados.buttonsAnda2),
            ("Layer3", dados.buttonsAnda3), ("Layer4", dados.buttonsAnda4), ("Layer5", dados.buttonsAnda5),
        };
        foreach ((string andar, Button[] botoes) in andares)
        {
            // The floor's button is clicked before each of that floor's room buttons.
            hospedeiro.Clicar(andar);
            foreach (Button botao in botoes)
            {
                hospedeiro.Clicar(botao.gameObject.name);
                Assert.False(botao.enabled, botao.gameObject.name);
            }
        }

        GameObject[] salas = new[] { dados.objSs, dados.objT, dados.salaAndar1, dados.salaAndar2, dados.salaAndar3, dados.salaAndar4, dados.objAndar5 }.SelectMany(s => s).ToArray();
        Assert.All(salas, sala => Assert.True(sala.activeSelf, sala.name));
        // The 1470 points are spent exactly, leaving 0.
        Assert.Equal(0, dados.pontos);
        Assert.Equal(10, dados.pontosMutiplicador);
        // All purchases together raise the points multiplier to 10 and the futuro multiplier to 9.
        Assert.Equal(9, dados.futuroMutiplicador);
        Assert.True(dados.podeRecepcao && dados.podeSalaDeJogos && dados.podeBiblioteca && dados.podeAreaDeConviencia && dados.podeGaragem
            && dados.podeSalaMaker && dados.podeSalaDeReuniao && dados.podeTerraco && dados.podeEnfermaria);
    }

    [Fact]
    public void Compra_sem_pontos_bastantes_ou_repetida_nao_tira_nada()
    {
        Hospedeiro hospedeiro = Partida.Afastado();
        DadoManager dados = Partida.Achar<DadoManager>();
        hospedeiro.Clicar("LayerSS");
        dados.pontos = 40;
        hospedeiro.Clicar("CSalaDeReuniao");
        // 40 points don't cover the meeting room, so nothing changes and the futuro multiplier
        // stays at 1.
        Assert.Equal(40, dados.pontos);
        Assert.False(dados.objSs[3].activeSelf || dados.podeSalaDeReuniao);
        Assert.True(dados.buttonsSs[3].enabled);
        Assert.Equal(1, dados.futuroMutiplicador);

        hospedeiro.Clicar("CGaragem");
        dados.pontos = 100;
        hospedeiro.Clicar("CGaragem");
        Assert.Equal(100, dados.pontos);
        // The first click buys the garage out of the 40 points, as the points multiplier of 2
        // shows; the repeat click leaves the 100 untouched.
        Assert.Equal(2, dados.pontosMutiplicador);
    }
}
