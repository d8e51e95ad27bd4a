/*
 * Runs the timed round. It holds score and record, counts the timer down, and ends the round when
 * time runs out. The timer starts at 61, which is outside the countdown range, so nothing happens
 * until Comenzar sets it to 60. Spawn reads this same field to decide when to spawn. Other objects
 * find this manager by the Canvas tag and call ModificarScore, AumentarTiempo, Comenzar and
 * ResetVariables. The record is stored in PlayerPrefs under the key RxTiempo.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ManagerXTiempo : MonoBehaviour
{
    private int score, record;
    public float tiempoDeJuego;
    public GameObject entorno;
    public GameObject panelFinDelTiempo;
    public Text textoScore, textoTiempo;
    public Text scoreFin, recordText, recordTextFin;
    public AudioSource sonidoJonny, sonidoEnemigo,sonidoEntorno;
    public GameObject add;

    void Start()
    {
        tiempoDeJuego = 61;
        RecordCargar();
        print(record);
        recordText.text = record.ToString();
        recordTextFin.text = "Record: " + recordText.text;
        add.gameObject.SetActive(false);
        
    }

    void Update()
    {
        // The countdown runs only while the timer is within 0..60, so the idle value of 61 stays
        // unchanged.
        if (tiempoDeJuego <= 60 && tiempoDeJuego >= 0)
        {
            
            tiempoDeJuego -= Time.deltaTime;
            textoTiempo.text = tiempoDeJuego.ToString("0");
        }

        // When a step takes the timer below zero, the countdown condition stops matching and the
        // value stays there, so finDelTiempo is called every frame from then on.
        if (tiempoDeJuego <= 0)
        {
            finDelTiempo();

        }
        
    }



    
    public void ModificarScore(int cantidad)
    {
        score+=cantidad;

        // Sounds play only for exactly +1 or -1, so the +10 from the golden target plays neither
        // sound.
        if(cantidad == 1)
        {
            sonidoJonny.Play();
        }
        if (cantidad == -1)
        {
            sonidoEnemigo.Play();
        }

        // A negative result is set back to 0 and the score texts are not rewritten. For example, a
        // score of 0 followed by -1 gives -1, which is stored as 0.
        if (score >= 0)
        {
            textoScore.text = score.ToString();
            scoreFin.text = "Score: " + textoScore.text;
        }
        else
        {
            score = 0;
        }
        
        // A new high score updates both record labels and is saved right away.
        if (score> record)
        {
            record = score;
            recordText.text = record.ToString();
            recordTextFin.text = "Record: " + recordText.text;
            PlayerPrefs.SetInt("RxTiempo", record);
        }
    }


    public void Comenzar()
    {
        tiempoDeJuego = 60;
        sonidoEntorno.Play();
        

    }

    public void ResetVariables()
    {
        score = 0;
        // 61 puts the timer back into the idle state that waits for Comenzar.
        tiempoDeJuego = 61;
    }

    public void finDelTiempo()
    {
        entorno.gameObject.SetActive(false);
        panelFinDelTiempo.gameObject.SetActive(true);
        Destroy(add,0);
    }

    void RecordCargar()
    {
        // record is still 0 at this point, so 0 is the default when no record has been saved.
        record = PlayerPrefs.GetInt("RxTiempo", record);
    }

    public void AumentarTiempo()
    {
        // Adds ten seconds and caps the result at 60. For example, 30 becomes 40, and 55 becomes
        // 60 instead of 65.
        tiempoDeJuego += 10;
        if(tiempoDeJuego >= 60)
        {
            tiempoDeJuego = 60;
        }
    }
}
