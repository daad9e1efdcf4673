/*
 * Runs the main menu as a chain of camera and panel transitions built on DOTween tweens. Start
 * forces the intro state and calls GameStart, which fades the intro panel out and then staggers in
 * the logo, the name and the start button. Each transition method plays the click sound and sets
 * five camera flags so that only one of them stays on. It then fades the outgoing canvas groups,
 * and the panel swap and the fade-in of the next screen wait in the OnComplete of one of those
 * fades. Every fade starts from the group's current alpha, so how a transition looks depends on
 * which one ran before it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class UI : MonoBehaviour
{
    /// <summary>
    /// The transition methods switch these cameras so only one is on at a time; cameraCria is used
    /// only while the intro runs.
    /// </summary>
    [Header("Camera")]
    public GameObject cameraStart;
    public GameObject cameraMenu;
    public GameObject cameraInicio;
    public GameObject cameraCria;
    public GameObject cameraOpcao;
    public GameObject cameraCredito;

    [Header("TimeLime")]
    public GameObject timeLine;

    [Header("Cursor")]
    public Texture2D cursor;

    [Header("UI")]
    public GameObject uiStart;
    public GameObject uiMenu;
    public GameObject logo;
    public GameObject nome;
    public GameObject opcao;
    public GameObject credito;
    public GameObject cria;
    public GameObject legenda;

    [Header("AnimacaoUI")]
    public float fadeTime;
    public float scaleTime;
    public float moveTime;
    public CanvasGroup logoCanvasGroup;
    public RectTransform logoRectTransform;
    public CanvasGroup nomeCanvasGroup;
    public RectTransform nomeRectTransform;


    [Header("AnimacaoButao")]
    public CanvasGroup startButaoCanvasGroup;
    public CanvasGroup inicioButaoCanvasGroup;
    public CanvasGroup opcaoButaoCanvasGroup;
    public CanvasGroup creditoButaoCanvasGroup;
    public CanvasGroup sairButaoCanvasGroup;
    /// <summary>
    /// GameStart zeroes both panel groups, so MenuToOpcao and MenuToCredito fade them in from 0.
    /// </summary>
    public CanvasGroup opcaoCanvasGroup;
    public CanvasGroup creditoCanvasGroup;

    [Header("AnimacaoPainel")]
    public CanvasGroup criaCanvasGroup;



    [Header("Audio")]
    public AudioSource audioSource;
    public AudioClip click;

    /// <summary>
    /// Sets the active flags for the intro state first, because GameStart only changes alphas and
    /// relies on these objects already being on or off.
    /// </summary>
    void Start()
    {
        //Cursor
        Cursor.SetCursor(cursor, Vector2.zero, CursorMode.ForceSoftware);

        //AnimacaoUI
        fadeTime = 1;
        scaleTime = 2;
        moveTime = 2;

        //Camera
        cameraCria.SetActive(true);
        cameraMenu.SetActive(false);
        cameraInicio.SetActive(false);
        cameraStart.SetActive(false);
        cameraOpcao.SetActive(false);
        cameraCredito.SetActive(false);

        //UI
        uiStart.SetActive(false);
        uiMenu.SetActive(false);
        // Logo and name are active here, but GameStart sets their alpha to 0, so they stay
        // invisible until they fade in.
        logo.SetActive(true);
        nome.SetActive(true);
        opcao.SetActive(false);
        credito.SetActive(false);
        cria.SetActive(true);

        //Time Line
        timeLine.SetActive(false);


        // Called last so the flags above are in place before the alpha reset and the intro fade
        // begin.
        GameStart();
    }

    
    void Update()
    {
       
    }


    // Aumenta a alpha do Logo, Nome e Start
    public void GameStart()
    {
        // Every menu group starts transparent and only the intro panel is opaque; later
        // transitions fade these groups up from 0.
        logoCanvasGroup.alpha = 0f;
        nomeCanvasGroup.alpha = 0f;
        startButaoCanvasGroup.alpha = 0f;

        inicioButaoCanvasGroup.alpha = 0f;
        opcaoButaoCanvasGroup.alpha = 0f;
        creditoButaoCanvasGroup.alpha = 0f;
        sairButaoCanvasGroup.alpha = 0f;

        opcaoCanvasGroup.alpha = 0f;
        creditoCanvasGroup.alpha = 0f;
        criaCanvasGroup.alpha = 1f;

        // The intro panel waits 2 s and fades over 5 s, so the callback runs about 7 s after
        // start. With fadeTime 1 the logo then fades in from 9 to 10 s, the name from 10 to 11 s
        // and the start button from 11 to 12 s.
        criaCanvasGroup.DOFade(0, 5).SetDelay(2).OnComplete(() =>
        {

           
            // The start camera replaces the intro camera only once the intro panel is fully
            // transparent.
            uiStart.SetActive(true);
            cameraCria.SetActive(false);
            cameraStart.SetActive(true);
            logoCanvasGroup.DOFade(1, fadeTime).SetDelay(2);
            nomeCanvasGroup.DOFade(1, fadeTime).SetDelay(3);
            startButaoCanvasGroup.DOFade(1, fadeTime).SetDelay(4);
        });
    }

    // Diminui o tamanho do Logo e movimento,
    // Some Start, Aumenta as alpha de inicio, opcao, credito e sair
    public void StartToMenu()
    {
        audioSource.PlayOneShot(click);
        // The camera switches at once, while the UI change waits for the fade below.
        cameraStart.SetActive(false);
        cameraMenu.SetActive(true);
        cameraInicio.SetActive(false);
        cameraOpcao.SetActive(false);
        cameraCredito.SetActive(false);

        // The start button fades out over 1 s. Only then is the start UI swapped for the menu UI,
        // and the four buttons fade in 0.5 s apart, so the exit button finishes 2.5 s after the
        // swap, about 3.5 s after the click.
        startButaoCanvasGroup.DOFade(0, fadeTime).OnComplete(() =>
        {
            uiStart.SetActive(false);
            uiMenu.SetActive(true);
            inicioButaoCanvasGroup.DOFade(1, fadeTime);
            opcaoButaoCanvasGroup.DOFade(1, fadeTime).SetDelay(0.5f);
            creditoButaoCanvasGroup.DOFade(1, fadeTime).SetDelay(1);
            sairButaoCanvasGroup.DOFade(1, fadeTime).SetDelay(1.5f);
        });

        // Logo and name slide and shrink to scale 1 over 2 s, alongside the button fade and
        // outside its callback. MenuToStart reverses this with scale 1.8 and wider offsets.
        logoRectTransform.DOAnchorPos(new Vector2(-800, -200), moveTime);
        logoRectTransform.DOScale(Vector3.one, scaleTime);
        nomeRectTransform.DOAnchorPos(new Vector2(-400, -200), moveTime);
        nomeRectTransform.DOScale(Vector3.one, scaleTime);
    }

    // Some inicio, opcao, credito e sair, e aumenta o tamanho do Logo e movimento
    public void MenuToStart()
    {
        audioSource.PlayOneShot(click);
        cameraStart.SetActive(true);
        cameraMenu.SetActive(false);
        cameraInicio.SetActive(false);
        cameraOpcao.SetActive(false);
        cameraCredito.SetActive(false);

        
        // All four buttons fade for the same fadeTime, so hanging the swap on the exit button's
        // completion waits for the whole group.
        inicioButaoCanvasGroup.DOFade(0, fadeTime);
        opcaoButaoCanvasGroup.DOFade(0, fadeTime);
        creditoButaoCanvasGroup.DOFade(0, fadeTime);

        sairButaoCanvasGroup.DOFade(0, fadeTime).OnComplete(() =>
        {
            uiStart.SetActive(true);
            uiMenu.SetActive(false);
            // StartToMenu left the start button at alpha 0, so it fades back in from 0.
            startButaoCanvasGroup.DOFade(1, fadeTime);
        });

        logoRectTransform.DOAnchorPos(new Vector2(-1400, -230), moveTime);
        logoRectTransform.DOScale(new Vector3(1.8f, 1.8f, 1.8f), scaleTime);
        nomeRectTransform.DOAnchorPos(new Vector2(-800, -200), moveTime);
        nomeRectTransform.DOScale(new Vector3(1.8f, 1.8f, 1.8f), scaleTime);
    }

    // Some Logo e Movimento, vai para Inicio onde é a timeLime
    public void MenuToInicio()
    {

        audioSource.PlayOneShot(click);
        cameraStart.SetActive(false);
        cameraMenu.SetActive(false);
        cameraInicio.SetActive(true);
        cameraOpcao.SetActive(false);
        cameraCredito.SetActive(false);

        // Unlike the options and credits transitions, logo and name are later deactivated here;
        // within this class only Start sets them active again.
        nomeCanvasGroup.DOFade(0, fadeTime);
        logoCanvasGroup.DOFade(0, fadeTime);
        inicioButaoCanvasGroup.DOFade(0, fadeTime);
        opcaoButaoCanvasGroup.DOFade(0, fadeTime);
        creditoButaoCanvasGroup.DOFade(0, fadeTime);

        sairButaoCanvasGroup.DOFade(0, fadeTime).OnComplete(() =>
        {
            uiStart.SetActive(false);
            uiMenu.SetActive(false);
            logo.SetActive(false);
            nome.SetActive(false);
        });

        // The subtitle and timeline are switched on immediately, without waiting for the 1 s fades
        // above.
        legenda.SetActive(true);
        timeLine.SetActive(true);
    }

    // Esconde menu, altera pra camera da opção, esconde Nome e Logo, mostra o painel de opção
    public void MenuToOpcao()
    {

        audioSource.PlayOneShot(click);
        //Camera
        cameraStart.SetActive(false);
        cameraMenu.SetActive(false);
        cameraInicio.SetActive(false);
        cameraOpcao.SetActive(true);
        cameraCredito.SetActive(false);

        // Logo and name are only faded to 0 and stay active, so OpcaoToMenu can fade them back in.
        nomeCanvasGroup.DOFade(0, fadeTime);
        logoCanvasGroup.DOFade(0, fadeTime);
        inicioButaoCanvasGroup.DOFade(0, fadeTime);
        opcaoButaoCanvasGroup.DOFade(0, fadeTime);
        creditoButaoCanvasGroup.DOFade(0, fadeTime);

        // The options panel is activated only after the menu has faded out, then fades in from the
        // 0 alpha that GameStart or OpcaoToMenu left on it.
        sairButaoCanvasGroup.DOFade(0, fadeTime).OnComplete(() =>
        {
            uiStart.SetActive(false);
            uiMenu.SetActive(false);
            opcao.SetActive(true);
            opcaoCanvasGroup.DOFade(1, fadeTime);
        });
    }

    // Esconde menu, altera pra camera da credito, esconde Nome e Logo, mostra o painel credito
    public void MenuToCredito()
    {

        audioSource.PlayOneShot(click);
        //Camera
        cameraStart.SetActive(false);
        cameraMenu.SetActive(false);
        cameraInicio.SetActive(false);
        cameraOpcao.SetActive(false);
        cameraCredito.SetActive(true);

        nomeCanvasGroup.DOFade(0, fadeTime);
        logoCanvasGroup.DOFade(0, fadeTime);
        inicioButaoCanvasGroup.DOFade(0, fadeTime);
        opcaoButaoCanvasGroup.DOFade(0, fadeTime);
        creditoButaoCanvasGroup.DOFade(0, fadeTime);

        // Same sequence as MenuToOpcao, but for the credits camera and panel.
        sairButaoCanvasGroup.DOFade(0, fadeTime).OnComplete(() =>
        {
            uiStart.SetActive(false);
            uiMenu.SetActive(false);

            credito.SetActive(true);
            creditoCanvasGroup.DOFade(1, fadeTime);
        });
    }


    /// <summary>
    /// Reverses MenuToOpcao. The menu camera comes on at once, and after the options panel fades
    /// out the menu UI returns, with logo and name fading in together and the buttons 0.5 s apart.
    /// </summary>
    public void OpcaoToMenu()
    {

        audioSource.PlayOneShot(click);
        cameraStart.SetActive(false);
        cameraMenu.SetActive(true);
        cameraInicio.SetActive(false);
        cameraOpcao.SetActive(false);
        cameraCredito.SetActive(false);

        opcaoCanvasGroup.DOFade(0, fadeTime).OnComplete(() =>
        {
            uiMenu.SetActive(true);
            opcao.SetActive(false);
            nomeCanvasGroup.DOFade(1, fadeTime);
            logoCanvasGroup.DOFade(1, fadeTime);
            inicioButaoCanvasGroup.DOFade(1, fadeTime);
            opcaoButaoCanvasGroup.DOFade(1, fadeTime).SetDelay(0.5f);
            creditoButaoCanvasGroup.DOFade(1, fadeTime).SetDelay(1);
            sairButaoCanvasGroup.DOFade(1, fadeTime).SetDelay(1.5f);
        });
    }

    /// <summary>
    /// Mirror of OpcaoToMenu for the credits panel; the credits group ends at alpha 0, ready for
    /// the next MenuToCredito.
    /// </summary>
    public void CreditoToMenu()
    {

        audioSource.PlayOneShot(click);
        //Camera
        cameraStart.SetActive(false);
        cameraMenu.SetActive(true);
        cameraInicio.SetActive(false);
        cameraOpcao.SetActive(false);
        cameraCredito.SetActive(false);

        creditoCanvasGroup.DOFade(0, fadeTime).OnComplete(() =>
        {
            uiMenu.SetActive(true);
            credito.SetActive(false);
            nomeCanvasGroup.DOFade(1, fadeTime);
            logoCanvasGroup.DOFade(1, fadeTime);
            inicioButaoCanvasGroup.DOFade(1, fadeTime);
            opcaoButaoCanvasGroup.DOFade(1, fadeTime).SetDelay(0.5f);
            creditoButaoCanvasGroup.DOFade(1, fadeTime).SetDelay(1);
            sairButaoCanvasGroup.DOFade(1, fadeTime).SetDelay(1.5f);
        });
    }

    //Entra na cena
    public void EntraCena()
    {
        // Loads by name, so a scene called Game must be in the build's scene list.
        SceneManager.LoadScene("Game");
    }

    //Sai da cena
    public void SairCena()
    {
        // Has no effect when run inside the Unity editor; it only closes a built player.
        Application.Quit();
    }
}
