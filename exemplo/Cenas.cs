// Cenas.cs: the scenes "Menu" and "Game" as the engine's scene files would hold them, built in
// code: the scripts of src/ as components, the fields that they read set, the buttons wired.
using System;
using System.Linq;
using System.Reflection;
using Cinemachine;
using TMPro;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.Events;
using UnityEngine.InputSystem;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Cenas
{
    /// <summary>
    /// The index in this array is the floor number that Camada and Altura take, so the order
    /// matters: Subsolo is 0, Terreo 1 and Andar5 6. Game builds floors, rooms, panels and triggers
    /// by these indices.
    /// </summary>
    static readonly string[] andares = { "Subsolo", "Terreo", "Andar1", "Andar2", "Andar3", "Andar4", "Andar5" };

    /// <summary>The floors' layers are 8 (Subsolo) to 14 (Andar5), each floor 4 units above the last.</summary>
    public static int Camada(int andar) => 8 + andar;
    /// <summary>
    /// This puts Terreo (1) at height 0. Subsolo (0) gives -4, Andar2 (3) gives 8 and Andar5 (6)
    /// gives 20.
    /// </summary>
    static float Altura(int andar) => 4 * andar - 4;

    /// <summary>
    /// Hands the two scene builders to SceneManager by name. It has to run before "Menu" or "Game"
    /// is loaded, as the host does in its constructor.
    /// </summary>
    public static void Registrar()
    {
        SceneManager.AddScene("Menu", Menu);
        SceneManager.AddScene("Game", Game);
    }

    /// <summary>
    /// With a parent, the new object takes the parent's layer and world position when it is
    /// created, so a room made under a floor lands on that floor's layer and height. Later changes
    /// to the parent's layer are not copied, and callers that need another spot set the position
    /// afterwards.
    /// </summary>
    static GameObject Objeto(string nome, Transform pai, params Type[] componentes)
    {
        GameObject objeto = new GameObject(nome, componentes);
        if (pai != null)
        {
            objeto.transform.SetParent(pai);
            objeto.layer = pai.gameObject.layer;
            objeto.transform.position = pai.position;
        }
        return objeto;
    }

    /// <summary>
    /// Makes an object holding one component of type T and returns that component, not the object.
    /// </summary>
    static T Com<T>(string nome, Transform pai) where T : Component => Objeto(nome, pai, typeof(T)).GetComponent<T>();

    static TMP_Text Texto(string nome, Transform pai) => Com<TMP_Text>(nome, pai);

    /// <summary>A button named after the handler that its onClick calls.</summary>
    static Button Botao(string metodo, Transform pai, object alvo, params Type[] componentes)
    {
        // The object is named after the handler, which is the name the host's click command looks
        // for among active objects.
        Button botao = Objeto(metodo, pai, componentes.Append(typeof(Button)).ToArray()).GetComponent<Button>();
        // Binds by name to an instance method of alvo that fits UnityAction, taking no parameters
        // and returning nothing. A misspelt or missing name throws when the scene is built, not
        // when the button is clicked.
        botao.onClick.AddListener((UnityAction)Delegate.CreateDelegate(typeof(UnityAction), alvo, metodo));
        return botao;
    }

    /// <summary>
    /// Returns the CanvasGroup on the button's own object, which is what the UI fields ending in
    /// CanvasGroup receive.
    /// </summary>
    static CanvasGroup BotaoComGrupo(string metodo, Transform pai, object alvo) =>
        Botao(metodo, pai, alvo, typeof(CanvasGroup)).GetComponent<CanvasGroup>();

    /// <summary>
    /// Returns the object it deactivates, so creation and deactivation fit in one expression. Its
    /// children become inactive in the hierarchy too.
    /// </summary>
    static GameObject Inativo(GameObject objeto)
    {
        objeto.SetActive(false);
        return objeto;
    }

    /// <summary>A private [SerializeField] field, set as the engine's loader sets it.</summary>
    static void Serializado(object alvo, string campo, object valor) =>
        alvo.GetType().GetField(campo, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(alvo, valor);

    static void Menu()
    {
        // UI is a root object, and the six virtual cameras and TimeLine below are its children,
        // placed at its position.
        UI ui = Com<UI>("UI", null);
        Transform raiz = ui.transform;
        ui.cameraStart = Objeto("CameraStart", raiz, typeof(CinemachineVirtualCamera));
        ui.cameraMenu = Objeto("CameraMenu", raiz, typeof(CinemachineVirtualCamera));
        ui.cameraInicio = Objeto("CameraInicio", raiz, typeof(CinemachineVirtualCamera));
        ui.cameraCria = Objeto("CameraCria", raiz, typeof(CinemachineVirtualCamera));
        ui.cameraOpcao = Objeto("CameraOpcao", raiz, typeof(CinemachineVirtualCamera));
        ui.cameraCredito = Objeto("CameraCredito", raiz, typeof(CinemachineVirtualCamera));
        ui.timeLine = Objeto("TimeLine", raiz);
        // These are given names so that the host's show command can print the cursor by name.
        ui.cursor = new Texture2D(32, 32) { name = "Cursor" };
        ui.audioSource = ui.gameObject.AddComponent<AudioSource>();
        ui.click = new AudioClip { name = "click" };

        // A plain root object. Every menu panel is its child, so the host prints paths such as
        // Canvas/uiMenu/MenuToInicio.
        Transform canvas = Objeto("Canvas", null).transform;
        ui.uiStart = Objeto("uiStart", canvas);
        ui.startButaoCanvasGroup = BotaoComGrupo("StartToMenu", ui.uiStart.transform, ui);
        ui.uiMenu = Objeto("uiMenu", canvas);
        ui.inicioButaoCanvasGroup = BotaoComGrupo("MenuToInicio", ui.uiMenu.transform, ui);
        ui.opcaoButaoCanvasGroup = BotaoComGrupo("MenuToOpcao", ui.uiMenu.transform, ui);
        ui.creditoButaoCanvasGroup = BotaoComGrupo("MenuToCredito", ui.uiMenu.transform, ui);
        ui.sairButaoCanvasGroup = BotaoComGrupo("SairCena", ui.uiMenu.transform, ui);
        // MenuToStart gets no CanvasGroup, and no UI field keeps it. It is reached only through
        // its name.
        Botao("MenuToStart", ui.uiMenu.transform, ui);

        ui.logo = Objeto("Logo", canvas, typeof(RectTransform), typeof(CanvasGroup));
        ui.logoCanvasGroup = ui.logo.GetComponent<CanvasGroup>();
        // The cast holds because the object was made with a RectTransform, which takes the place
        // of its Transform.
        ui.logoRectTransform = (RectTransform)ui.logo.transform;
        ui.logoRectTransform.anchoredPosition = new Vector2(-1400, -230);
        ui.logoRectTransform.localScale = new Vector3(1.8f, 1.8f, 1.8f);
        ui.nome = Objeto("Nome", canvas, typeof(RectTransform), typeof(CanvasGroup));
        ui.nomeCanvasGroup = ui.nome.GetComponent<CanvasGroup>();
        ui.nomeRectTransform = (RectTransform)ui.nome.transform;
        ui.nomeRectTransform.anchoredPosition = new Vector2(-800, -200);
        ui.nomeRectTransform.localScale = new Vector3(1.8f, 1.8f, 1.8f);

        ui.opcao = Objeto("Opcao", canvas, typeof(CanvasGroup));
        ui.opcaoCanvasGroup = ui.opcao.GetComponent<CanvasGroup>();
        Botao("OpcaoToMenu", ui.opcao.transform, ui);
        ui.credito = Objeto("Credito", canvas, typeof(CanvasGroup));
        ui.creditoCanvasGroup = ui.credito.GetComponent<CanvasGroup>();
        Botao("CreditoToMenu", ui.credito.transform, ui);
        ui.cria = Objeto("Cria", canvas, typeof(CanvasGroup));
        ui.criaCanvasGroup = ui.cria.GetComponent<CanvasGroup>();
        // The intro timeline's last signal calls EntraCena; here its caption holds that button.
        ui.legenda = Inativo(Objeto("Legenda", canvas));
        // The button sits under an inactive object, so the host's click reports no active button
        // until Legenda is activated.
        Botao("EntraCena", ui.legenda.transform, ui);

        Rotacao rotacao = Com<Rotacao>("Rotacao", null);
        rotacao.sol = Objeto("Sol", rotacao.transform);
        rotacao.terra = Objeto("Terra", rotacao.transform);
        rotacao.nuvem = Objeto("Nuvem", rotacao.transform);
        rotacao.rotacaoSol = 10;
        rotacao.rotacaoTerra = 5;
        rotacao.rotacaoNuvem = 8;
    }

    static void Game()
    {
        DadoManager dados = Com<DadoManager>("DadoManager", null);
        // The HUD root. Texts and buttons with no panel of their own sit directly under it.
        Transform hud = Objeto("CanvasJogo", null).transform;

        TempoControle tempo = Com<TempoControle>("TempoControle", null);
        tempo.mostraDia = Texto("Dia", hud);
        tempo.mostraTempo = Texto("Hora", hud);
        // Each button calls the TempoControle method it is named after.
        foreach (string metodo in new[] { "TimePause", "TimePlay", "TimeRapido" })
            Botao(metodo, hud, tempo);

        // The camera rig comes before UIGame, so a zoom is seen by CanvaFade on the same frame.
        SistemaCamera sistema = Com<SistemaCamera>("CameraRig", null);
        sistema.transform.position = new Vector3(0, 30, -30);
        // The rig starts 30 up and 30 back, pitched 45 degrees down, so it looks at the origin.
        sistema.transform.rotation = Quaternion.Euler(45, 0, 0);
        Inputsistema entrada = sistema.gameObject.AddComponent<Inputsistema>();
        // These names are the ones the host's action command compares against, so renaming one
        // hides it from that command.
        entrada.cameraMove = new InputAction("cameraMove");
        entrada.cameraRotacao = new InputAction("cameraRotacao");
        entrada.cameraZoom = new InputAction("cameraZoom");
        // A child of the rig, so it starts at the rig's position.
        CinemachineVirtualCamera cameraVirtual = Com<CinemachineVirtualCamera>("CameraVirtual", sistema.transform);
        cameraVirtual.m_Lens = new LensSettings { FieldOfView = 60, OrthographicSize = 15 };
        // Private fields are set by name. A name that SistemaCamera does not declare makes
        // GetField return null and SetValue throw. The boxed value must also match the field's
        // type, here a float for zoomMaxSize.
        Serializado(sistema, "cinemachineVirtualCamera", cameraVirtual);
        Serializado(sistema, "inputsistema", entrada);
        Serializado(sistema, "zoomMaxSize", 25f);
        // Main Camera is handed to UIGame below, and the host's show command lists the layers in
        // its culling mask.
        Camera principal = Com<Camera>("Main Camera", null);
        CameraScripts seguir = Com<CameraScripts>("CameraSeguir", null);
        seguir.CinemachineFollowZoom = seguir.gameObject.AddComponent<CinemachineFollowZoom>();
        // The chained assignment sets both bounds to 40, so the follow-zoom range starts as one
        // value, apart from the 20 to 60 kept in cineMinFov and cineMaxFov.
        seguir.CinemachineFollowZoom.m_MinFOV = seguir.CinemachineFollowZoom.m_MaxFOV = 40;
        seguir.speed = 100;
        seguir.cineMinFov = 20;
        seguir.cineMaxFov = 60;

        // The building: a floor on its layer, rooms inactive until bought.
        Transform[] pisos = andares.Select((nome, andar) =>
        {
            // Each floor's layer is set before any room is made under it, so the rooms copy that
            // layer. For example, Andar2, index 3, gets layer 11 and height 8.
            GameObject piso = Objeto(nome, null);
            piso.layer = Camada(andar);
            piso.transform.position = new Vector3(0, Altura(andar), 0);
            return piso.transform;
        }).ToArray();
        // Rooms stand in a row along x, 5 apart, from -22.5 for the first to 22.5 for the tenth,
        // at z 10 and their floor's height. Each starts inactive, together with everything later
        // put under it.
        GameObject[] Salas(int andar, params string[] nomes) => nomes.Select((nome, i) =>
        {
            GameObject sala = Objeto(nome, pisos[andar]);
            sala.transform.position = new Vector3(-22.5f + 5 * i, Altura(andar), 10);
            return Inativo(sala);
        }).ToArray();
        // The names carry the storey's number, not the floor index: SalasDeAula(2) gives Sala20 to
        // Sala29, which are built on floor index 3, Andar2.
        string[] SalasDeAula(int andar) => Enumerable.Range(0, 10).Select(i => $"Sala{andar}{i}").ToArray();
        // Indices into these arrays are used below to pick rooms for the students' points, so
        // reordering the names changes which rooms get them.
        dados.objSs = Salas(0, "Garagem", "SalaMaker", "GeradoDeEnergia", "SalaDeReuniao", "SalaJardinagem", "Sala1S", "Sala2S");
        dados.objT = Salas(1, "Recepcao", "SalaDeJogos", "Secretaria", "Marketing1", "Marketing2", "Marketing3", "Biblioteca", "AreaDeConviencia");
        dados.salaAndar1 = Salas(2, SalasDeAula(1));
        dados.salaAndar2 = Salas(3, SalasDeAula(2));
        dados.salaAndar3 = Salas(4, SalasDeAula(3));
        dados.salaAndar4 = Salas(5, SalasDeAula(4));
        dados.objAndar5 = Salas(6, "Terraco", "SalaDeFuncionario", "SalaDeProfessor", "SuporteTI", "Administracao", "Enfermaria");

        // The students' target points, two in each room that they go to.
        Transform[] Pontos(GameObject sala) => new[] { -1f, 1f }.Select((dx, i) =>
        {
            // Each room gets two points, such as PontoBiblioteca1 and PontoBiblioteca2, set 1 to
            // the left and 1 to the right of the room and 2 further along z. As children of an
            // inactive room, they stay inactive in the hierarchy until the room is activated.
            Transform ponto = Objeto($"Ponto{sala.name}{i + 1}", sala.transform).transform;
            ponto.position = sala.transform.position + new Vector3(dx, 0, 2);
            return ponto;
        }).ToArray();
        // The indices pick these rooms: objT[0] Recepcao, [1] SalaDeJogos, [6] Biblioteca and [7]
        // AreaDeConviencia; objSs[0] Garagem, [1] SalaMaker and [3] SalaDeReuniao; objAndar5[0]
        // Terraco and [5] Enfermaria.
        Transform[] recepcao = Pontos(dados.objT[0]), salaDeJogos = Pontos(dados.objT[1]);
        Transform[] biblioteca = Pontos(dados.objT[6]), areaDeConviencia = Pontos(dados.objT[7]);
        Transform[] garagem = Pontos(dados.objSs[0]), salaMaker = Pontos(dados.objSs[1]), salaDeReuniao = Pontos(dados.objSs[3]);
        Transform[] terraco = Pontos(dados.objAndar5[0]), enfermaria = Pontos(dados.objAndar5[5]);
        // Entrada is a child of Terreo and is not under any room, so it is active from the start.
        Transform entradaDaEscola = Objeto("Entrada", pisos[1]).transform;
        entradaDaEscola.position = new Vector3(0, 0, -15);

        // Each classroom seats its three students, who are its children.
        foreach (GameObject sala in new[] { dados.salaAndar1, dados.salaAndar2, dados.salaAndar3, dados.salaAndar4 }.SelectMany(s => s))
        {
            // Only the forty classrooms of the four middle floors get a SalaDeAula.
            SalaDeAula salaDeAula = sala.AddComponent<SalaDeAula>();
            salaDeAula.numeroDeLugar = 3;
            // Drops the leading "Sala": Sala23 gives "23", so its seats are Lugar23-1 to
            // Lugar23-3.
            string numero = sala.name.Substring(4);
            salaDeAula.lugarDaSala = Enumerable.Range(1, 3).Select(i =>
            {
                GameObject lugar = Objeto($"Lugar{numero}-{i}", sala.transform);
                // i - 2 spreads the three seats to x offsets of -1, 0 and 1 from the room. The
                // students below take the same offsets, 3 nearer in z.
                lugar.transform.position += new Vector3(i - 2, 0, 0);
                return lugar;
            }).ToArray();
            salaDeAula.aluno = Enumerable.Range(1, 3).Select(i =>
            {
                GameObject aluno = Objeto($"Aluno{numero}-{i}", sala.transform, typeof(NavMeshAgent), typeof(Animator), typeof(BoxCollider));
                aluno.transform.position += new Vector3(i - 2, 0, -3);
                Objeto("Mochila", Objeto("Corpo", aluno.transform).transform);
                NewPlayerNav nav = aluno.AddComponent<NewPlayerNav>();
                // Every student receives references to the same point arrays, so all 120 students
                // share them.
                nav.recepcao = recepcao;
                nav.areadeconviencia = areaDeConviencia;
                nav.biblioteca = biblioteca;
                nav.salaDeJogos = salaDeJogos;
                nav.garagem = garagem;
                nav.salaMaker = salaMaker;
                nav.salaDeReuniao = salaDeReuniao;
                nav.terraco = terraco;
                nav.enfermaria = enfermaria;
                nav.entrada = entradaDaEscola;
                return aluno;
            }).ToArray();
        }

        // Each Construir handler on a button named after it, in its floor's panel.
        Construir construir = Com<Construir>("Construir", null);
        UIGame jogo = Com<UIGame>("UIGame", null);
        // The out parameter is copied into criado because C# does not let a lambda use an out
        // parameter. The panel object is also written into whichever UIGame field is passed as
        // painel.
        Button[] Painel(out GameObject painel, string nome, params string[] metodos)
        {
            GameObject criado = painel = Objeto(nome, hud);
            return metodos.Select(metodo => Botao(metodo, criado.transform, construir)).ToArray();
        }
        // Names such as Csala10 to Csala19 must match Construir methods exactly, because Botao
        // binds by name.
        string[] Compras(int andar) => Enumerable.Range(0, 10).Select(i => $"Csala{andar}{i}").ToArray();
        dados.buttonsSs = Painel(out jogo.sub, "sub", "CGaragem", "CSalaMaker", "CGeradoDeEnergia", "CSalaDeReuniao", "CSalaJardinagem", "CSala1S", "CSala2S");
        dados.buttonsT = Painel(out jogo.terreo, "terreo", "CRecepcao", "CSalaDeJogos", "CSecretaria", "CMarketing", "CBiblioteca", "CAreaDeConviencia");
        dados.buttonsAnda1 = Painel(out jogo.andar1, "andar1", Compras(1));
        dados.buttonsAnda2 = Painel(out jogo.andar2, "andar2", Compras(2));
        dados.buttonsAnda3 = Painel(out jogo.andar3, "andar3", Compras(3));
        dados.buttonsAnda4 = Painel(out jogo.andar4, "andar4", Compras(4));
        dados.buttonsAnda5 = Painel(out jogo.andar5, "andar5", "CTerraco", "CSalaDeFuncionario", "CSalaDeProfessor", "CSuporteTI", "CAdministracao", "CEnfermaria");

        Eventos eventos = Com<Eventos>("Eventos", null);
        string[][] escolhas = { new[] { "Ganha100", "Nao" }, new[] { "Perdi10", "Nao" }, new[] { "Perdi20", "Nao" }, new[] { "Perdi30", "Nao" }, new[] { "Perdi100", "Nao" } };
        // Builds panels Evento1 to Evento5, one per row of escolhas. Each holds one button per
        // choice, bound to Eventos, and starts inactive.
        eventos.evento = escolhas.Select((metodos, i) =>
        {
            GameObject painel = Objeto($"Evento{i + 1}", hud, typeof(CanvasGroup));
            foreach (string metodo in metodos)
                Botao(metodo, painel.transform, eventos);
            return Inativo(painel);
        }).ToArray();
        // One flag per event panel, all false at the start.
        eventos.pode = new bool[5];

        jogo.sistemaCamera = sistema;
        jogo.cameraAlvo = sistema.gameObject;
        jogo.mainCamera = principal;
        jogo.cursor = new Texture2D(32, 32) { name = "Cursor" };
        jogo.futuro = Com<Scrollbar>("Futuro", hud);
        jogo.mostraAluno = Texto("Alunos", hud);
        jogo.mostraPontos = Texto("Pontos", hud);
        jogo.mostraAtividade = Texto("Atividade", hud);
        jogo.mostraMF = Texto("MultiplicadorFuturo", hud);
        jogo.mostraMI = Texto("MultiplicadorPontos", hud);
        // Each floor's mask shows the Default layer and that floor; LayerF shows every floor.
        jogo.ss = 1 | 1 << Camada(0);
        jogo.t = 1 | 1 << Camada(1);
        jogo.a1 = 1 | 1 << Camada(2);
        jogo.a2 = 1 | 1 << Camada(3);
        jogo.a3 = 1 | 1 << Camada(4);
        jogo.a4 = 1 | 1 << Camada(5);
        jogo.a5 = 1 | 1 << Camada(6);
        // 0x7F is seven set bits. Shifted by 8, they cover layers 8 to 14, so f is 32512 | 1 =
        // 32513.
        jogo.f = 1 | 0x7F << Camada(0);
        CanvasGroup Rotulo(string metodo)
        {
            // Substring(5) drops "Layer": LayerSS gives RotuloSS and Layer1 gives Rotulo1. The
            // button inside keeps the method's name.
            GameObject rotulo = Objeto("Rotulo" + metodo.Substring(5), hud, typeof(CanvasGroup));
            Botao(metodo, rotulo.transform, jogo);
            // Hidden while zoomed in, as the game starts.
            rotulo.GetComponent<CanvasGroup>().alpha = 0;
            return rotulo.GetComponent<CanvasGroup>();
        }
        jogo.canvaSs = Rotulo("LayerSS");
        jogo.canvaT = Rotulo("LayerT");
        jogo.canvaAndar1 = Rotulo("Layer1");
        jogo.canvaAndar2 = Rotulo("Layer2");
        jogo.canvaAndar3 = Rotulo("Layer3");
        jogo.canvaAndar4 = Rotulo("Layer4");
        jogo.canvaAndar5 = Rotulo("Layer5");
        foreach (string metodo in new[] { "LayerF", "PauseMenu", "PontoParaFuturo" })
            Botao(metodo, hud, jogo);
        // Its buttons are made while the panel is active, and the panel is deactivated afterwards,
        // hiding them along with it.
        jogo.painelDePause = Objeto("Pausa", hud);
        foreach (string metodo in new[] { "VoltaParaJogo", "MenuParaAjudar", "VoltaparaMenuPrincipal" })
            Botao(metodo, jogo.painelDePause.transform, jogo);
        Inativo(jogo.painelDePause);
        jogo.ajudar = Objeto("Ajuda", hud);
        Botao("AjudaParaJogo", jogo.ajudar.transform, jogo);
        Inativo(jogo.ajudar);
        jogo.vitoria = Inativo(Objeto("Vitoria", hud, typeof(CanvasGroup)));

        // A trigger box on each floor's layer, moving whoever walks in onto that floor.
        for (int andar = 0; andar < andares.Length; andar++)
        {
            // Triggers are root objects whose layer is set by hand. A height of 3.9 keeps
            // neighbours apart: Terreo's box, centred at 1, covers -0.95 to 2.95, while Subsolo's,
            // centred at -3, ends at -1.05.
            GameObject gatilho = Objeto("Gatilho" + andares[andar], null, typeof(BoxCollider), typeof(MudarLayer));
            gatilho.layer = Camada(andar);
            gatilho.transform.position = new Vector3(0, Altura(andar) + 1, 0);
            BoxCollider caixa = gatilho.GetComponent<BoxCollider>();
            caixa.isTrigger = true;
            caixa.size = new Vector3(100, 3.9f, 100);
        }

        GameObject personagem = Objeto("Personagem", null, typeof(Rigidbody), typeof(BoxCollider), typeof(PlayerControle));
        // The character starts at Terreo's level, 5 nearer the origin than Entrada.
        personagem.transform.position = new Vector3(0, 0, -10);
        Serializado(personagem.GetComponent<PlayerControle>(), "velocidade", 5f);
        Serializado(personagem.GetComponent<PlayerControle>(), "velocidadeRotacao", 0.1f);
    }
}
