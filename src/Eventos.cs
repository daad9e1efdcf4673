/*
 * Opens one pausing event per day for days 1 to 5. Once TempoControle reports hour 8 or later,
 * Update shows evento[dias-1] and sets Time.timeScale to 0, and that index's pode flag stops the
 * event from opening again. Each response method hides every event object, applies its effect to
 * DadoManager, and sets timeScale back to 1.
 */
using UnityEngine;

public class Eventos : MonoBehaviour
{
    public TempoControle tempoControle;
    public DadoManager dadoManager;
    public GameObject[] evento;
    /// <summary>
    /// Start sets every flag to true. Update can pass indices 0 to 4, so this array and evento each
    /// need at least five entries.
    /// </summary>
    public bool[] pode;
    void Start()
    {
        tempoControle = FindAnyObjectByType<TempoControle>();
        dadoManager = FindAnyObjectByType<DadoManager>();
        for (int a = 0; a < pode.Length; a++)
        {
            pode[a] = true;
        }
    }

    void Update()
    {
        // This runs every frame, so on day 2 after hour 8 Evento(1) is called repeatedly, but its
        // pode flag lets it act only once.
        if (tempoControle.horas >= 8)
        {
            switch (tempoControle.dias)
            {
                case 1:
                    Evento(0);
                    break;
                case 2:
                    Evento(1);
                    break;
                case 3:
                    Evento(2);
                    break;
                case 4:
                    Evento(3);
                    break;
                case 5:
                    Evento(4);
                    break;
                default:
                    return;
            }
        }
    }
    public void Evento(int i)
    {
        if (pode[i])
        {
            evento[i].SetActive(true);
            // A timeScale of 0 makes Time.deltaTime 0, which freezes time-scaled updates until a
            // response method restores it.
            Time.timeScale = 0;
            pode[i] = false;
        }
    }
    public void Ganha100()
    {
        for (int a = 0; a < evento.Length; a++)
        {
            evento[a].SetActive(false);
        }
        dadoManager.pontos += 100;
        Time.timeScale = 1;
    }

    public void Nao()
    {
        for (int a = 0; a < evento.Length; a++)
        {
            evento[a].SetActive(false);
        }
        Time.timeScale = 1;
    }

    public void Perdi10()
    {
        for (int a = 0; a < evento.Length; a++)
        {
            evento[a].SetActive(false);
        }
        // The deduction and the 0.1 futuro gain happen together only when the balance covers the
        // loss. With pontos at 5, neither changes, yet the event still closes.
        if (dadoManager.pontos >= 10)
        {
            dadoManager.pontos -= 10; dadoManager.futuro += 0.1f;
        }
        Time.timeScale = 1;
    }

    public void Perdi20()
    {
        for (int a = 0; a < evento.Length; a++)
        {
            evento[a].SetActive(false);
        }
        if (dadoManager.pontos >= 20)
        {
            dadoManager.pontos -= 20; dadoManager.futuro += 0.1f;
        }
        Time.timeScale = 1;
    }

    public void Perdi30()
    {
        for (int a = 0; a < evento.Length; a++)
        {
            evento[a].SetActive(false);
        }
        if (dadoManager.pontos >= 30)
        {
            dadoManager.pontos -= 30; dadoManager.futuro += 0.1f;
        }
        Time.timeScale = 1;
    }

    public void Perdi100()
    {
        for (int a = 0; a < evento.Length; a++)
        {
            evento[a].SetActive(false);
        }
        if (dadoManager.pontos >= 100)
        {
            dadoManager.pontos -= 100; dadoManager.futuro += 0.1f;
        }
        Time.timeScale = 1;
    }
}
