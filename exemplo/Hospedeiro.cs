// Hospedeiro.cs: the engine's part of the game, and no more: it loads "Menu", runs the frames at
// a fixed frame time and passes the player's typed input on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Cinemachine;
using TMPro;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Hospedeiro
{
    /// <summary>The fixed frame time, in seconds of unscaled time.</summary>
    public const float Quadro = 0.05f;
    /// <summary>What the host understands, as it tells the player.</summary>
    public const string Comandos = "commands: click NAME, wait S, scroll Y, drag DX DY, axis NAME V, action NAME X [Y Z], show [NAME]";
    /// <summary>
    /// Set by the Application.quitting handler. The wait command and Main's read loop both stop
    /// once it is true.
    /// </summary>
    public bool terminou;
    readonly TextWriter saida;

    public Hospedeiro(TextWriter saida)
    {
        this.saida = saida;
        // Time.timeScale is static, so it is put back to 1 for a new host, whatever the last run
        // left it at.
        Time.timeScale = 1;
        Application.quitting += () => terminou = true;
        // Scenes must be registered before LoadScene names one. The single frame afterwards lets
        // the loaded scene run before the first command.
        Cenas.Registrar();
        SceneManager.LoadScene("Menu");
        PlayerLoop.RunFrame(Quadro);
    }

    /// <summary>
    /// Uses the invariant culture, so "0.5" reads the same on any machine. Text that is not a
    /// number throws FormatException, which Main prints before reading on.
    /// </summary>
    static float Numero(string texto) => float.Parse(texto, CultureInfo.InvariantCulture);

    static IEnumerable<GameObject> Ativos(string nome) =>
        PlayerLoop.objects.Where(o => o.activeInHierarchy && o.name == nome);

    public void Executar(string linha)
    {
        // RemoveEmptyEntries turns an empty or all-space line into an empty array, whose
        // FirstOrDefault is null, so the line is ignored.
        string[] partes = linha.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (partes.FirstOrDefault())
        {
            case null:
                return;
            case "click" when partes.Length == 2:
                Clicar(partes[1]);
                return;
            case "wait" when partes.Length == 2:
                // Seconds become frames, rounded to the nearest whole frame: wait 1 gives 20
                // frames, while wait 0.02 gives 0.4, which rounds to 0, so no frame runs.
                for (int i = (int)Math.Round(Numero(partes[1]) / Quadro); i > 0 && !terminou; i--)
                    PlayerLoop.RunFrame(Quadro);
                return;
            case "scroll" when partes.Length == 2:
                // The scroll lasts exactly one frame and is cleared after it, so it does not carry
                // into later frames.
                Input.mouseScrollDelta = new Vector2(0, Numero(partes[1]));
                Input.SetAxis("Mouse ScrollWheel", Numero(partes[1]));
                PlayerLoop.RunFrame(Quadro);
                Input.mouseScrollDelta = Vector2.zero;
                Input.SetAxis("Mouse ScrollWheel", 0);
                return;
            case "drag" when partes.Length == 3:
                Arrastar(new Vector2(Numero(partes[1]), Numero(partes[2])));
                return;
            case "axis" when partes.Length == 3:
                // No frame runs here. The axis keeps this value until it is set again, so a later
                // wait sees it.
                Input.SetAxis(partes[1], Numero(partes[2]));
                return;
            case "action" when partes.Length >= 3 && partes.Length <= 5:
                // Takes one to three numbers, padded with two zeros and read by index, so action
                // cameraMove 1 holds (1, 0, 0).
                Acionar(partes[1], partes.Skip(2).Select(Numero).Concat(new float[2]).ToArray());
                return;
            case "show" when partes.Length == 1:
                Mostrar();
                return;
            case "show" when partes.Length == 2:
                Mostrar(partes[1]);
                return;
            default:
                saida.WriteLine(Comandos);
                return;
        }
    }

    void Clicar(string nome)
    {
        // Any stops at the first button whose Press succeeds, so among buttons sharing a name only
        // one fires. A frame runs only when one did.
        List<Button> botoes = Ativos(nome).Select(o => o.GetComponent<Button>()).Where(b => b != null).ToList();
        if (botoes.Count == 0)
            saida.WriteLine($"no active button named {nome}");
        else if (!botoes.Any(b => b.Press()))
            saida.WriteLine($"{nome} can't be pressed now");
        else
            PlayerLoop.RunFrame(Quadro);
    }

    void Arrastar(Vector2 distancia)
    {
        // Pressing, four equal moves and releasing take six frames in all. For example, drag 100
        // 40 moves the mouse 25 and 10 at each step.
        const int passos = 4;
        Input.SetMouseButton(true);
        PlayerLoop.RunFrame(Quadro);
        for (int i = 0; i < passos; i++)
        {
            Input.mousePosition += (Vector3)(distancia * (1f / passos));
            PlayerLoop.RunFrame(Quadro);
        }
        Input.SetMouseButton(false);
        PlayerLoop.RunFrame(Quadro);
    }

    void Acionar(string nome, float[] valor)
    {
        // The Menu scene has no Inputsistema, so every action name is reported missing there.
        Inputsistema entrada = UnityEngine.Object.FindAnyObjectByType<Inputsistema>();
        InputAction acao = entrada == null ? null
            : new[] { entrada.cameraMove, entrada.cameraRotacao, entrada.cameraZoom }.FirstOrDefault(a => a.name == nome);
        if (acao == null)
            saida.WriteLine($"no input action named {nome} in this scene");
        else
            acao.Hold(new Vector3(valor[0], valor[1], valor[2]));
    }

    /// <summary>What the screen shows: the cameras, and each active object with a text, a button, a CanvasGroup or a scrollbar.</summary>
    void Mostrar()
    {
        foreach (GameObject objeto in PlayerLoop.objects.Where(o => o.activeInHierarchy))
        {
            if (objeto.GetComponent<Camera>() is Camera camera)
                saida.WriteLine($"camera {objeto.name}, layers {string.Join(" ", Enumerable.Range(0, 32).Where(c => (camera.cullingMask >> c & 1) == 1))}");
            if (objeto.GetComponent<CinemachineVirtualCamera>() != null)
                saida.WriteLine($"virtual camera {objeto.name}");
            List<string> partes = new List<string>();
            if (objeto.GetComponent<TMP_Text>() is TMP_Text texto) partes.Add($"\"{texto.text}\"");
            if (objeto.GetComponent<Button>() is Button botao) partes.Add(botao.pressable ? "[button]" : "[button, not pressable]");
            if (objeto.GetComponent<CanvasGroup>() is CanvasGroup grupo) partes.Add($"alpha {Formatar(grupo.alpha)}");
            if (objeto.GetComponent<Scrollbar>() is Scrollbar barra) partes.Add($"bar {Formatar(barra.value)}");
            if (partes.Count > 0)
                saida.WriteLine($"{Caminho(objeto.transform)}: {string.Join(", ", partes)}");
        }
        saida.WriteLine($"cursor {Formatar(Cursor.texture)}{(Cursor.visible ? "" : " (hidden)")}");
    }

    static string Caminho(Transform t) => t.parent == null ? t.gameObject.name : $"{Caminho(t.parent)}/{t.gameObject.name}";

    /// <summary>One object as the inspector shows it: its place and its components' serialized fields.</summary>
    void Mostrar(string nome)
    {
        // Active objects come first and inactive ones are the fallback, so an inactive room can
        // still be inspected by name.
        GameObject objeto = Ativos(nome).Concat(PlayerLoop.objects.Where(o => o.name == nome)).FirstOrDefault();
        if (objeto == null)
        {
            saida.WriteLine($"no object named {nome}");
            return;
        }
        saida.WriteLine($"{Caminho(objeto.transform)} ({(objeto.activeSelf ? "active" : "inactive")}), layer {objeto.layer}, " +
            $"position {objeto.transform.position}, rotation {objeto.transform.eulerAngles}");
        foreach (Component componente in objeto.GetComponents().Where(c => !(c is Transform)))
        {
            saida.WriteLine($"  {componente.GetType().Name}");
            // Walks from the component's type up to, but not including, Component, so members
            // declared on MonoBehaviour or Behaviour are listed too. DeclaredOnly keeps each
            // member from appearing once per level.
            for (Type tipo = componente.GetType(); tipo != typeof(Component); tipo = tipo.BaseType)
            {
                const BindingFlags declarados = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
                foreach (FieldInfo campo in tipo.GetFields(declarados).Where(c => c.IsPublic || c.IsDefined(typeof(SerializeField))))
                    saida.WriteLine($"    {campo.Name}: {Formatar(campo.GetValue(componente))}");
                foreach (PropertyInfo propriedade in tipo.GetProperties(declarados).Where(p => p.GetMethod?.IsPublic == true))
                    saida.WriteLine($"    {propriedade.Name}: {Formatar(propriedade.GetValue(componente))}");
            }
        }
    }

    /// <summary>
    /// The order of the cases matters. string comes before IEnumerable, because a string is one.
    /// Component comes before UnityEngine.Object, so a component shows its object's name.
    /// IDictionary comes before IEnumerable. Floats keep up to four decimals: 0.123456 gives 0.1235
    /// and 1 gives 1.
    /// </summary>
    static string Formatar(object valor) => valor switch
    {
        null => "None",
        string texto => $"\"{texto}\"",
        bool sim => sim ? "true" : "false",
        float numero => numero.ToString("0.####", CultureInfo.InvariantCulture),
        Component componente => componente.gameObject.name,
        UnityEngine.Object objeto => objeto.name,
        LayerMask mascara => mascara.value.ToString(),
        IDictionary mapa => "{" + string.Join(", ", mapa.Keys.Cast<object>().Select(k => $"{k}: {Formatar(mapa[k])}")) + "}",
        IEnumerable lista => "[" + string.Join(", ", lista.Cast<object>().Select(Formatar)) + "]",
        _ => Convert.ToString(valor, CultureInfo.InvariantCulture),
    };
}
