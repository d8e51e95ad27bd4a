using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays from the start through the example's scenes, as typed commands would.
public class JuegoTests
{
    readonly StringWriter salida = new StringWriter();

    public JuegoTests()
    {
        Console.SetOut(salida);
        Time.timeScale = 1;
        AudioListener.pause = false;
        PlayerPrefs.SetInt("RxTiempo", 0);
        Anfitrion.Iniciar();
    }

    static string Ejecutar(params string[] lineas)
    {
        return lineas.Select(Anfitrion.Ejecutar).Last();
    }

    static bool Activo(string nombre)
    {
        return Anfitrion.Buscar(nombre) != null;
    }

    static string Texto(string nombre)
    {
        return Anfitrion.Buscar(nombre).GetComponent<Text>().text;
    }

    static int Cuantos(string nombre)
    {
        return SceneManager.objects.Count(o => o.name == nombre);
    }

    static ManagerXTiempo Manager
    {
        get { return GameObject.FindGameObjectWithTag("Canvas").GetComponent<ManagerXTiempo>(); }
    }

    static void Comenzar()
    {
        Ejecutar("click Canvas BotonXTiempo", "wait 0.02", "tap PanelStart");
    }

    [Fact]
    public void XTiempoCargaLaRondaEnElFrameSiguiente()
    {
        Ejecutar("click Canvas BotonXTiempo");
        Assert.True(Activo("Cargando"));
        Assert.False(Anfitrion.Buscar("SonidoEntorno").GetComponent<AudioSource>().isPlaying);
        Assert.True(Anfitrion.Buscar("SonidoBotones").GetComponent<AudioSource>().isPlaying);
        Assert.True(Activo("Unlimited"));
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
        Assert.InRange(texto.IndexOf("OpenURL fb://"), 0, texto.IndexOf("OpenURL https://"));
    }
}
