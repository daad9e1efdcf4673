/*
 * In-game HUD controller. Every frame Update reapplies the cursor, runs CanvaFade from the camera
 * zoom and copies DadoManager and TempoControle values into the scrollbar and text fields, showing
 * the victory panel once the bar is full. The Layer methods set the main camera's culling mask to
 * one stored mask and show the matching floor panel. Pause and help methods toggle panels and
 * Time.timeScale, and PontoParaFuturo trades points for progress on the bar.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.SceneManagement;

public class UIGame : MonoBehaviour
{
    [Header("Camera")]
    public SistemaCamera sistemaCamera;
    public GameObject cameraAlvo;
    public Camera mainCamera;

    [Header("Cursor")]
    public Texture2D cursor;

    [Header("Pause")]
    public GameObject painelDePause;
    public GameObject ajudar;
    public GameObject vitoria;

    /// <summary>
    /// Each Layer method assigns one of these masks to mainCamera.cullingMask.
    /// </summary>
    [Header("Layer")]
    public LayerMask ss;
    public LayerMask t;
    public LayerMask a1;
    public LayerMask a2;
    public LayerMask a3;
    public LayerMask a4;
    public LayerMask a5;
    public LayerMask f;

    /// <summary>
    /// At most one of these panels is active at a time: each Layer method turns one on and the rest
    /// off, and LayerF turns all off.
    /// </summary>
    [Header("UI")]
    public GameObject sub;
    public GameObject terreo;
    public GameObject andar1;
    public GameObject andar2;
    public GameObject andar3;
    public GameObject andar4;
    public GameObject andar5;

    [Header("Dados")]
    public DadoManager dadoManager;
    public TempoControle tempoControle;
    public Scrollbar futuro;
    public TMP_Text mostraAluno;
    public TMP_Text mostraPontos;
    public TMP_Text mostraAtividade;
    public TMP_Text mostraMF;
    public TMP_Text mostraMI;

    [Header("AnimacaoT")]
    public CanvasGroup canvaSs;
    public CanvasGroup canvaT;
    public CanvasGroup canvaAndar1;
    public CanvasGroup canvaAndar2;
    public CanvasGroup canvaAndar3;
    public CanvasGroup canvaAndar4;
    public CanvasGroup canvaAndar5;






    /// <summary>
    /// Looks up the data and time components in the scene, replacing any Inspector references. Then
    /// hides every floor panel so the first Layer call decides which one shows.
    /// </summary>
    void Start()
    {
        // Encontra objetos sem precisa me declarar
        dadoManager = FindAnyObjectByType<DadoManager>();
        tempoControle = FindAnyObjectByType<TempoControle>();


        sub.SetActive(false);
        terreo.SetActive(false);
        andar1.SetActive(false);
        andar2.SetActive(false);
        andar3.SetActive(false);
        andar4.SetActive(false);
        andar5.SetActive(false);

    }

    void Update()
    {

        // The software cursor is reapplied every frame, not once as the menu scene does in Start.
        Cursor.SetCursor(cursor, Vector2.zero, CursorMode.ForceSoftware);


        // Called every frame, so a new fade tween, toward 1 or 0 by the zoom, is started on each
        // CanvasGroup every frame.
        CanvaFade();

        //Barra do futuro
        futuro.value = dadoManager.futuro;

        //Mostrar os dados
        mostraAluno.text = $"{dadoManager.numeroAluno:00}";
        // The 00 format pads to two digits: 7 shows as 07 and 123 stays 123. The multipliers below
        // use 0, which rounds to a whole number, so 2.6 shows as X 3.
        mostraPontos.text = $"{dadoManager.pontos:00}";
        mostraAtividade.text = $"{tempoControle.atividade}";
        mostraMF.text = $"X {dadoManager.futuroMutiplicador:0}";
        mostraMI.text = $"X {dadoManager.pontosMutiplicador:0}";

        // Scrollbar.value is clamped to 0..1, so any futuro of 1 or more shows the victory panel.
        // Nothing here hides it again, and the check still runs while paused because Update runs
        // at timeScale 0.
        if (futuro.value >= 1)
        {
            vitoria.SetActive(true);
        }
    }

    /// <summary>
    /// At a zoomSize of 25 or more the seven floor labels fade to visible and accept input; below
    /// 25 they fade out and stop accepting input. Interactable switches at once while alpha takes 1
    /// s, so labels ignore clicks as soon as they start fading out.
    /// </summary>
    public void CanvaFade()
    {
        //Alpha do Nome msm condição do zoom
        if (sistemaCamera.zoomSize >= 25)
        {
            canvaSs.DOFade(1, 1);
            canvaT.DOFade(1, 1);
            canvaAndar1.DOFade(1, 1);
            canvaAndar2.DOFade(1, 1);
            canvaAndar3.DOFade(1, 1);
            canvaAndar4.DOFade(1, 1);
            canvaAndar5.DOFade(1, 1);

            canvaSs.interactable = true;
            canvaT.interactable = true;
            canvaAndar1.interactable = true;
            canvaAndar2.interactable = true;
            canvaAndar3.interactable = true;
            canvaAndar4.interactable = true;
            canvaAndar5.interactable = true;
        }
        else
        {
            canvaSs.DOFade(0, 1);
            canvaT.DOFade(0, 1);
            canvaAndar1.DOFade(0, 1);
            canvaAndar2.DOFade(0, 1);
            canvaAndar3.DOFade(0, 1);
            canvaAndar4.DOFade(0, 1);
            canvaAndar5.DOFade(0, 1);

            canvaSs.interactable = false;
            canvaT.interactable = false;
            canvaAndar1.interactable = false;
            canvaAndar2.interactable = false;
            canvaAndar3.interactable = false;
            canvaAndar4.interactable = false;
            canvaAndar5.interactable = false;
        }
    }

    public void RotacaoParaCamera()
    {
    }

    /// <summary>
    /// Renders only the layers in ss and shows only the sub panel; the other Layer methods follow
    /// the same pattern with their own mask and panel.
    /// </summary>
    public void LayerSS()
    {
        mainCamera.cullingMask = ss;
        sub.SetActive(true);
        terreo.SetActive(false);
        andar1.SetActive(false);
        andar2.SetActive(false);
        andar3.SetActive(false);
        andar4.SetActive(false);
        andar5.SetActive(false);
    }

    public void LayerT()
    {
        mainCamera.cullingMask = t;
        sub.SetActive(false);
        terreo.SetActive(true);
        andar1.SetActive(false);
        andar2.SetActive(false);
        andar3.SetActive(false);
        andar4.SetActive(false);
        andar5.SetActive(false);
    }

    public void Layer1()
    {
        mainCamera.cullingMask = a1;
        sub.SetActive(false);
        terreo.SetActive(false);
        andar1.SetActive(true);
        andar2.SetActive(false);
        andar3.SetActive(false);
        andar4.SetActive(false);
        andar5.SetActive(false);
    }

    public void Layer2()
    {
        mainCamera.cullingMask = a2;
        sub.SetActive(false);
        terreo.SetActive(false);
        andar1.SetActive(false);
        andar2.SetActive(true);
        andar3.SetActive(false);
        andar4.SetActive(false);
        andar5.SetActive(false);
    }

    public void Layer3()
    {
        mainCamera.cullingMask = a3;
        sub.SetActive(false);
        terreo.SetActive(false);
        andar1.SetActive(false);
        andar2.SetActive(false);
        andar3.SetActive(true);
        andar4.SetActive(false);
        andar5.SetActive(false);
    }

    public void Layer4()
    {
        mainCamera.cullingMask = a4;
        sub.SetActive(false);
        terreo.SetActive(false);
        andar1.SetActive(false);
        andar2.SetActive(false);
        andar3.SetActive(false);
        andar4.SetActive(true);
        andar5.SetActive(false);
    }

    public void Layer5()
    {
        mainCamera.cullingMask = a5;
        sub.SetActive(false);
        terreo.SetActive(false);
        andar1.SetActive(false);
        andar2.SetActive(false);
        andar3.SetActive(false);
        andar4.SetActive(false);
        andar5.SetActive(true);
    }

    /// <summary>
    /// Same as the other Layer methods, but it leaves every floor panel hidden.
    /// </summary>
    public void LayerF()
    {
        mainCamera.cullingMask = f;
        sub.SetActive(false);
        terreo.SetActive(false);
        andar1.SetActive(false);
        andar2.SetActive(false);
        andar3.SetActive(false);
        andar4.SetActive(false);
        andar5.SetActive(false);
    }

    /// <summary>
    /// A timeScale of 0 freezes tweens on scaled time, but Update keeps running, so the HUD still
    /// refreshes while paused.
    /// </summary>
    public void PauseMenu()
    {
        painelDePause.SetActive(true);
        Time.timeScale = 0f;
    }

    public void VoltaParaJogo()
    {
        painelDePause.SetActive(false);
        Time.timeScale = 1f;
    }

    /// <summary>
    /// Converts 100 points into 0.01 of the futuro bar per call. For example, 250 points become 150
    /// and futuro rises from 0.40 to 0.41, while 99 points do nothing.
    /// </summary>
    public void PontoParaFuturo()
    {
        if (dadoManager.pontos >= 100)
        {
            dadoManager.pontos -= 100;
            dadoManager.futuro += 0.01f;
        }
    }

    /// <summary>
    /// Keeps the game paused while swapping the pause panel for help; AjudaParaJogo then resumes
    /// straight to play rather than back to the pause panel.
    /// </summary>
    public void MenuParaAjudar()
    {
        painelDePause.SetActive(false);
        ajudar.SetActive(true);
        Time.timeScale = 0f;
    }

    public void AjudaParaJogo()
    {
        ajudar.SetActive(false);
        Time.timeScale = 1f;
    }

    public void VoltaparaMenuPrincipal()
    {
        // Time runs again, or the menu's fades would stay frozen after the pause panel.
        Time.timeScale = 1f;
        SceneManager.LoadScene("Menu");
    }
}
