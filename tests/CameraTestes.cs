/*
 * Tests of the camera and the walking character. `SistemaCamera` is moved by dragging and by the
 * cameraMove action, and turned by the cameraRotacao action. The mouse wheel sets `zoomSize`,
 * which the virtual camera's orthographic lens follows, and it sets the field-of-view range of
 * `CinemachineFollowZoom`. `Jogando` starts the clock with the TimePlay button before a test
 * begins.
 */
using Cinemachine;
using UnityEngine;
using Xunit;

public class CameraTestes
{
    static Hospedeiro Jogando()
    {
        Hospedeiro hospedeiro = Partida.Jogo();
        hospedeiro.Clicar("TimePlay");
        return hospedeiro;
    }

    [Fact]
    public void Arrastar_move_a_camera_e_a_roda_muda_o_tamanho_e_a_lente()
    {
        Hospedeiro hospedeiro = Partida.Jogo();
        SistemaCamera sistema = Partida.Achar<SistemaCamera>();
        CinemachineVirtualCamera lente = Partida.Achar<CinemachineVirtualCamera>();
        Vector3 antes = sistema.transform.position;
        // 100 pixels at 0.08 units each, against the mouse, with the clock still stopped.
        hospedeiro.Executar("drag 100 0");
        // 100 pixels × 0.08 = 8 units, against the drag direction, so x drops by 8.
        Assert.Equal(antes.x - 8, sistema.transform.position.x, 0.001f);
        Assert.True(Cursor.visible);
        hospedeiro.Clicar("TimePlay");
        hospedeiro.Executar("drag 100 0");
        // A second drag with the clock running moves another 8, to 16 in all.
        Assert.Equal(antes.x - 16, sistema.transform.position.x, 0.001f);

        hospedeiro.Executar("scroll -1");
        Assert.Equal(20, sistema.zoomSize);
        hospedeiro.Executar("wait 1");
        // The lens reaches the new size of 20 after one second of frames.
        Assert.Equal(20, lente.m_Lens.OrthographicSize, 0.01f);

        Input.mouseScrollDelta = new Vector2(0, 1);
        sistema.ZoomDaCamera();
        Input.mouseScrollDelta = Vector2.zero;
        // Calling `ZoomDaCamera` directly with wheel +1 lowers `zoomDaCamra` by 5, from 60 to 55.
        Assert.Equal(55, sistema.zoomDaCamra);
        // Half the way from 60 in one frame of 0.05 s at speed 10.
        Assert.Equal(57.5f, lente.m_Lens.FieldOfView, 0.001f);
    }

    [Fact]
    public void As_acoes_movem_e_giram_o_suporte_da_camera()
    {
        Hospedeiro hospedeiro = Jogando();
        SistemaCamera sistema = Partida.Achar<SistemaCamera>();
        Vector3 antes = sistema.transform.position;
        hospedeiro.Executar("action cameraMove 1 0 0");
        hospedeiro.Executar("wait 1");
        hospedeiro.Executar("action cameraMove 0 0 0");
        // One second at 10 units per second moves the support 10 along x.
        Assert.Equal(antes.x + 10, sistema.transform.position.x, 0.01f);

        hospedeiro.Executar("action cameraRotacao 1");
        hospedeiro.Executar("wait 0.5");
        hospedeiro.Executar("action cameraRotacao 0");
        // Half a second of rotation input leaves the support's yaw at 50 degrees.
        Assert.Equal(50, sistema.transform.eulerAngles.y, 0.01f);
    }

    [Fact]
    public void A_roda_aproxima_e_afasta_a_camera_que_segue()
    {
        Hospedeiro hospedeiro = Jogando();
        CinemachineFollowZoom zoom = Partida.Achar<CinemachineFollowZoom>();
        hospedeiro.Executar("scroll -1");
        // One wheel step down sets both bounds to 45; two steps up bring them to 35, so each step
        // moves them by 5.
        Assert.Equal((45f, 45f), (zoom.m_MinFOV, zoom.m_MaxFOV));
        hospedeiro.Executar("scroll 1");
        hospedeiro.Executar("scroll 1");
        Assert.Equal((35f, 35f), (zoom.m_MinFOV, zoom.m_MaxFOV));
    }

    [Fact]
    public void O_zoom_para_nos_limites()
    {
        Hospedeiro hospedeiro = Jogando();
        SistemaCamera sistema = Partida.Achar<SistemaCamera>();
        CinemachineFollowZoom zoom = Partida.Achar<CinemachineFollowZoom>();
        for (int i = 0; i < 6; i++)
            hospedeiro.Executar("scroll -1");
        // Six steps down stop at `zoomSize` 25 and a field of view of 60, and ten steps up stop at
        // 5 and 20.
        Assert.Equal(25, sistema.zoomSize);
        Assert.Equal((60f, 60f), (zoom.m_MinFOV, zoom.m_MaxFOV));
        for (int i = 0; i < 10; i++)
            hospedeiro.Executar("scroll 1");
        Assert.Equal(5, sistema.zoomSize);
        Assert.Equal((20f, 20f), (zoom.m_MinFOV, zoom.m_MaxFOV));

        Input.mouseScrollDelta = new Vector2(0, -1);
        for (int i = 0; i < 6; i++)
            sistema.ZoomDaCamera();
        Input.mouseScrollDelta = Vector2.zero;
        // Six direct steps down would pass 80, so `zoomDaCamra` stops at 80.
        Assert.Equal(80, sistema.zoomDaCamra);
    }

    [Fact]
    public void O_personagem_anda_e_vira_para_onde_vai()
    {
        Hospedeiro hospedeiro = Jogando();
        GameObject personagem = Partida.Objeto("Personagem");
        Vector3 antes = personagem.transform.position;
        hospedeiro.Executar("axis Horizontal 1");
        hospedeiro.Executar("wait 1");
        hospedeiro.Executar("axis Horizontal 0");
        // One second on the Horizontal axis moves the character 5 along x with no change in z, and
        // it turns to face +x, a yaw of 90.
        Assert.Equal(antes.x + 5, personagem.transform.position.x, 0.01f);
        Assert.Equal(antes.z, personagem.transform.position.z, 0.01f);
        Assert.Equal(90, personagem.transform.eulerAngles.y, 1f);
    }
}
