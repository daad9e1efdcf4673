/*
 * Runs the game clock. It accumulates scaled game minutes, turns them into day, hour and minute
 * for two TMP labels, names the activity for the current hour band and speeds up hours 00-05. The
 * student scripts read horas to choose their targets. Start freezes everything driven by
 * Time.deltaTime until TimePlay or TimeRapido is called, and TimePause freezes it again.
 */
using TMPro;
using UnityEngine;

public class TempoControle : MonoBehaviour
{
    public float escalaDeTempo = 1;
    public TMP_Text mostraTempo;
    public TMP_Text mostraDia;

    /// <summary>
    /// This holds the game minutes elapsed since start; one unit is one game minute.
    /// </summary>
    float tempoAtual;
    public int dias;
    public int horas;
    public int minutos;

    public string atividade;

    // Start is called before the first frame update
    void Start()
    {
        Time.timeScale = 0;
    }

    // Update is called once per frame
    void Update()
    {
        // Time.deltaTime already includes Time.timeScale, so game minutes per real second equal
        // escalaDeTempo times timeScale. That is 3 by day at normal speed, 15 after TimeRapido.
        tempoAtual += Time.deltaTime * escalaDeTempo;

        
        // 1440 is the number of minutes in a day. Because the clock starts at 06:00, the day
        // changes at 06:00: tempoAtual 1440 shows DIA 02 at 06:00.
        dias = Mathf.FloorToInt(tempoAtual / 1440f)+1;

        // The 6-hour offset makes time 0 show 06:00, and the result wraps at 24. For example,
        // tempoAtual 90.5 gives horas 7 and minutos 30, shown as 07:30.
        horas = Mathf.FloorToInt((tempoAtual / 60) + 6f)%24;

        minutos = Mathf.FloorToInt(tempoAtual % 60);

        mostraDia.text = $"DIA {dias:00}";

        mostraTempo.text = $"{horas:00}:{minutos:00}";

        // The new scale applies from the next frame's increment, making hours 00-05 run 10/3 times
        // faster than the day.
        if(horas < 6)
        {
            escalaDeTempo = 10;
        }
        else
        {
            escalaDeTempo = 3;
        }

        // These are the same bands NewPlayerNav uses. The four LIVRE bands match its four
        // free-time draws, and hours 0-4 fall through to FIM.
        if(horas >= 5 && horas < 7)
        {
            atividade = "RECEPECAO";
        }
        else if (horas >= 7 && horas < 12)
        {
            atividade = "AULA";
        }
        else if (horas >= 12 && horas < 15)
        {
            atividade = "LIVRE";
        }
        else if (horas >= 15 && horas < 17)
        {
            atividade = "LIVRE";
        }
        else if (horas >= 17 && horas < 19)
        {
            atividade = "LIVRE";
        }
        else if (horas >= 19 && horas < 22)
        {
            atividade = "LIVRE";
        }
        else if (horas >= 22)
        {
            atividade = "CASA";
        }
        else
        {
            atividade = "FIM";
        }

    }

    public void TimePause()
    {
        Time.timeScale = 0;
    }
    public void TimePlay()
    {
        Time.timeScale = 1;
    }
    public void TimeRapido()
    {
        Time.timeScale = 5;
    }
}
