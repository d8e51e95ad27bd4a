/*
 * Drives the game through Anfitrion with the same tap, click and wait lines the console host
 * reads, then checks scene objects, texts, sounds, statics and captured console output. Each test
 * starts from a fresh start scene built by the constructor. The constructor also resets statics
 * that outlive a test: time scale, audio pause and the stored record. Tests run one at a time
 * because SceneManager, PlayerPrefs, Time and Console are process-wide.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JuegoTests
{
    readonly StringWriter salida = new StringWriter();

    /// <summary>
    /// Iniciar's LoadScene makes its first Step destroy every object the previous test left behind,
    /// so each test sees only the new start scene.
    /// </summary>
    public JuegoTests()
    {
        Time.timeScale = 1;
        AudioListener.pause = false;
        PlayerPrefs.SetInt("RxTiempo", 0);
        Anfitrion.Iniciar();
        // Redirected after Iniciar, so output from building the start scene is not captured; only
        // what the test itself causes lands in salida.
        Console.SetOut(salida);
    }

    /// <summary>
    /// Returns the status of the last line only, or null when that line could not be used.
    /// </summary>
    static string Ejecutar(params string[] lineas)
    {
        string estado = null;
        foreach (string linea in lineas)
        {
            estado = Anfitrion.Ejecutar(linea);
        }
        return estado;
    }

    static bool Activo(string nombre)
    {
        return Anfitrion.Buscar(nombre) != null;
    }

    static string Texto(string nombre)
    {
        return Anfitrion.Buscar(nombre).GetComponent<Text>().text;
    }

    /// <summary>
    /// Counts by name among all scene objects, inactive ones included; prefabs are not counted
    /// because Figura keeps them out of the list.
    /// </summary>
    static int Cuantos(string nombre)
    {
        return SceneManager.objects.Count(o => o.name == nombre);
    }

    static ManagerXTiempo Manager
    {
        get { return GameObject.FindGameObjectWithTag("Canvas").GetComponent<ManagerXTiempo>(); }
    }

    static bool Sonando(string nombre)
    {
        return Anfitrion.Buscar(nombre).GetComponent<AudioSource>().isPlaying;
    }

    /// <summary>
    /// The click asks for the round scene, the 0.02 wait runs the frame that builds it, and the tap
    /// on PanelStart begins play.
    /// </summary>
    static void Comenzar()
    {
        Ejecutar("click Canvas BotonXTiempo", "wait 0.02", "tap PanelStart");
    }

    /// <summary>
    /// Gives up after 2500 frames, which is 50 s of game time, and then returns null.
    /// </summary>
    static GameObject Esperar(string nombre)
    {
        for (int i = 0; i < 2500 && !Activo(nombre); i++)
        {
            Ejecutar("wait 0.02");
        }
        return Anfitrion.Buscar(nombre);
    }

    [Fact]
    public void XTiempoCargaLaRondaEnElFrameSiguiente()
    {
        Ejecutar("click Canvas BotonXTiempo");
        // The loading panel shows at once, while the scene switch itself waits for the next frame.
        Assert.True(Activo("Cargando"));
        Assert.False(Sonando("SonidoEntorno"));
        Assert.True(Sonando("SonidoBotones"));
        Ejecutar("wait 0.02");
        Assert.False(Activo("Unlimited"));
        Assert.True(Activo("PanelStart"));
    }

    [Fact]
    public void SonidoNoYSiMuestranUnIconoTambienTrasCargar()
    {
        Ejecutar("click Canvas SonidoNo");
        Assert.True(AudioListener.pause);
        SceneManager.LoadScene("EsenaInicio");
        Ejecutar("wait 0.02");
        Assert.True(Activo("SonNo"));
        Assert.False(Activo("SonSi"));
        Ejecutar("click Canvas SonidoSi");
        Assert.False(AudioListener.pause);
        Assert.True(Activo("SonSi"));
        Assert.False(Activo("SonNo"));
    }

    [Fact]
    public void PanelInfoAbreYCierra()
    {
        Assert.Contains("PanelInfo", Ejecutar("click Canvas AbrirPane"));
        Assert.DoesNotContain("PanelInfo", Ejecutar("click Canvas CerrarPanel"));
    }

    [Fact]
    public void PanelUnlimitedAbreAlPulsarYCierra()
    {
        Assert.Contains("PanelUnlimited", Ejecutar("tap Unlimited"));
        Assert.DoesNotContain("PanelUnlimited", Ejecutar("click Unlimited CerrarPanel"));
    }

    [Fact]
    public void FBAbreLaAppYLuegoLaWeb()
    {
        Ejecutar("click Canvas abrirFB");
        string texto = salida.ToString();
        // Fails if either line is missing, since IndexOf then gives -1 and no longer fits the
        // range.
        Assert.InRange(texto.IndexOf("OpenURL fb://"), 0, texto.IndexOf("OpenURL https://"));
    }

    [Fact]
    public void LaRondaEsperaEn61HastaTocarElPanelStart()
    {
        PlayerPrefs.SetInt("RxTiempo", 7);
        Ejecutar("click Canvas BotonXTiempo", "wait 3");
        Assert.Equal(61, Manager.tiempoDeJuego);
        Assert.Equal(0, Cuantos("Jonny(Clone)"));
        Assert.Equal("7", Texto("Record"));
        Assert.False(Activo("Add"));
        Ejecutar("tap PanelStart");
        Assert.Equal(60, Manager.tiempoDeJuego);
        Assert.True(Sonando("SonidoEntorno"));
        Assert.False(Activo("PanelStart"));
    }

    [Fact]
    public void AlAcabarElTiempoSeMuestraElFinYSeQuitaElAnuncio()
    {
        PlayerPrefs.SetInt("RxTiempo", 5);
        Comenzar();
        Ejecutar("wait 1");
        Assert.Equal("59", Texto("Tiempo"));
        // The 60 s wait outlasts the 59 s left on the timer, so the round ends during it.
        Ejecutar("wait 1", "tap Jonny(Clone)", "wait 60");
        Assert.False(Activo("Entorno"));
        Assert.Equal("Score: 1", Texto("ScoreFin"));
        Assert.Equal("Record: 5", Texto("RecordFin"));
        Assert.DoesNotContain(Manager.add, SceneManager.objects);
        int objetos = SceneManager.objects.Count;
        // With the round over, three more seconds must neither spawn nor remove any objects.
        Ejecutar("wait 3");
        Assert.Equal(objetos, SceneManager.objects.Count);
    }

    [Fact]
    public void LosToquesSumanRestanYElRecordSeGuardaYSeVeAlReiniciar()
    {
        Comenzar();
        Ejecutar("wait 2");
        int amigos = Cuantos("Jonny(Clone)"), enemigos = Cuantos("Enemigo(Clone)");
        Ejecutar("tap Enemigo(Clone)", "tap Jonny(Clone)");
        Assert.Equal(enemigos - 1, Cuantos("Enemigo(Clone)"));
        Assert.Equal(amigos - 1, Cuantos("Jonny(Clone)"));
        Assert.True(Sonando("SonidoEnemigo"));
        Assert.True(Sonando("SonidoJonny"));
        // The enemy tapped at 0 left the score at 0, so the friend makes it 1.
        Assert.Equal("1", Texto("Score"));
        Assert.Equal(1, PlayerPrefs.GetInt("RxTiempo", 0));
        Assert.Equal("Record: 1", Manager.recordTextFin.text);
        // BotonReinicio reloads the round, and the new scene must read the record saved in
        // PlayerPrefs.
        Ejecutar("tap Pausa", "click PanelPausa BotonReinicio", "wait 0.02");
        Assert.Equal("1", Texto("Record"));
    }

    [Fact]
    public void ElDoradoAlQuintoToqueDaDiezPuntosYDiezSegundos()
    {
        Comenzar();
        Esperar("JonnyDorado(Clone)");
        float tiempo = Manager.tiempoDeJuego;
        // Four taps on the golden figure still leave the score at 0; only the fifth pays out.
        Ejecutar("tap JonnyDorado(Clone)", "tap JonnyDorado(Clone)", "tap JonnyDorado(Clone)", "tap JonnyDorado(Clone)");
        Assert.Equal("0", Texto("Score"));
        Ejecutar("tap JonnyDorado(Clone)");
        Assert.Equal("10", Texto("Score"));
        Assert.Equal(tiempo + 10, Manager.tiempoDeJuego);
        Assert.False(Activo("JonnyDorado(Clone)"));
    }

    [Fact]
    public void SalenParejasBajoSpawnYUnDoradoEntre20Y49Segundos()
    {
        Comenzar();
        Ejecutar("wait 4");
        Assert.InRange(Cuantos("Jonny(Clone)"), 2, 100);
        Assert.Equal(Cuantos("Jonny(Clone)"), Cuantos("Enemigo(Clone)"));
        Assert.All(SceneManager.objects.Where(o => o.name.EndsWith("(Clone)")), o =>
        {
            Assert.Equal("Spawn", o.transform.parent.gameObject.tag);
            Assert.InRange(o.transform.rotation.z, -17, 16);
        });
        GameObject dorado = Esperar("JonnyDorado(Clone)");
        // The spawn time is read a frame after the figure appears, through Esperar's checks, hence
        // the small margin above 49.
        Assert.InRange(Time.timeSinceLevelLoad, 20, 49.05f);
        Assert.Equal(-600, dorado.transform.localPosition.x);
    }

    [Fact]
    public void LasFigurasAvanzanSegunSuGiroYSeQuitanEnUnLimite()
    {
        Comenzar();
        GameObject amigo = Esperar("Jonny(Clone)");
        Vector3 antes = amigo.transform.localPosition;
        Ejecutar("wait 1");
        double giro = amigo.transform.rotation.z * Math.PI / 180;
        // Translate turns (0, 100) by the z rotation, so x changes by -100 sin and y by +100 cos.
        // For example, at z = 90 the figure moves 100 left and not at all up. Whether it moves in
        // Update or FixedUpdate, 50 frames of 0.02 s add up to one second.
        Assert.Equal(antes.x - 100 * Math.Sin(giro), amigo.transform.localPosition.x, 0.01);
        Assert.Equal(antes.y + 100 * Math.Cos(giro), amigo.transform.localPosition.y, 0.01);
        // Twenty seconds at 100 per second carries the figure 2000 units, enough to reach an edge
        // box and be removed.
        Ejecutar("wait 20");
        Assert.DoesNotContain(amigo, SceneManager.objects);
    }

    [Fact]
    public void LaPausaDetieneTodoHastaContinuarYSalirVuelveAlInicio()
    {
        Comenzar();
        Ejecutar("wait 2", "tap Pausa");
        Assert.True(Activo("PanelPausa"));
        Assert.False(Activo("HUD"));
        float tiempo = Manager.tiempoDeJuego;
        GameObject amigo = Anfitrion.Buscar("Jonny(Clone)");
        Vector3 posicion = amigo.transform.localPosition;
        int objetos = SceneManager.objects.Count;
        // While paused, three seconds must change neither the timer, the figure's position nor the
        // number of objects.
        Ejecutar("wait 3");
        Assert.Equal(tiempo, Manager.tiempoDeJuego);
        Assert.Equal(posicion, amigo.transform.localPosition);
        Assert.Equal(objetos, SceneManager.objects.Count);
        Ejecutar("click PanelPausa BotonContinue", "wait 1");
        Assert.True(Activo("HUD"));
        Assert.True(Manager.tiempoDeJuego < tiempo);
        Ejecutar("tap Pausa", "click PanelPausa BotonExit");
        Assert.True(Activo("Cargando"));
        Ejecutar("wait 0.02");
        Assert.True(Activo("Unlimited"));
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void ElAnuncioSePreparaAlEmpezarYSeMuestraAlSalir()
    {
        Comenzar();
        Assert.DoesNotContain("Interstitial", salida.ToString());
        Ejecutar("tap Pausa", "click PanelPausa BotonExit", "wait 0.02");
        Assert.Contains("Interstitial YOUR_ADMOB_INTERSTITIAL_UNIT_ID", salida.ToString());
    }

    [Fact]
    public void ElTiempoGanadoNoPasaDe60()
    {
        Comenzar();
        // Starting from 55, the gain is capped, so the timer reads 60 and no more.
        Manager.tiempoDeJuego = 55;
        Manager.AumentarTiempo();
        Assert.Equal(60, Manager.tiempoDeJuego);
    }
}
