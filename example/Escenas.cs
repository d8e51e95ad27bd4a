// Builds the two scenes that Unity would load from scene files, every field the scripts use set.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.Utility;

public static class Escenas
{
    public static void EsenaInicio()
    {
        GameObject canvas = Nuevo("Canvas", null, true);
        BotonesEsenaInicio botones = canvas.AddComponent<BotonesEsenaInicio>();
        BotonesSonido sonido = canvas.AddComponent<BotonesSonido>();
        canvas.AddComponent<FB>();
        canvas.AddComponent<BotonInfo>().panel = Nuevo("PanelInfo", canvas, false);
        botones.panelCargando = Nuevo("Cargando", canvas, false);
        botones.sonidoBotones = Sonido("SonidoBotones", canvas);
        botones.sonidoEntorno = Sonido("SonidoEntorno", canvas);
        botones.sonidoEntorno.Play();
        sonido.sonSi = Nuevo("SonSi", canvas, true).AddComponent<Image>();
        sonido.sonNo = Nuevo("SonNo", canvas, true).AddComponent<Image>();
        GameObject unlimited = Nuevo("Unlimited", null, true);
        unlimited.AddComponent<BotonUnlimited>().panel = Nuevo("PanelUnlimited", unlimited, false);
    }

    public static void EsenaXTiempo()
    {
        GameObject canvas = Nuevo("Canvas", null, true);
        canvas.tag = "Canvas";
        ManagerXTiempo manager = canvas.AddComponent<ManagerXTiempo>();
        canvas.AddComponent<IntesticialAdFin>();
        manager.entorno = Nuevo("Entorno", canvas, true);
        GameObject figuras = Nuevo("Spawn", manager.entorno, true);
        figuras.tag = "Spawn";
        Spawn spawn = figuras.AddComponent<Spawn>();
        spawn.spawnObjeto = new[] { Figura<AumentarPuntos>("Jonny", 0, 100) };
        spawn.enemigos = new[] { Figura<DisminuirPuntos>("Enemigo", 0, -100) };
        spawn.jonnyDorado = Figura<JonnyDorado>("JonnyDorado", 200, 0);
        // The play area's edges, 1100 from its centre: every figure lives at least 5 s.
        Limite(manager.entorno, -1200, 0, 200, 2600);
        Limite(manager.entorno, 1200, 0, 200, 2600);
        Limite(manager.entorno, 0, -1200, 2600, 200);
        Limite(manager.entorno, 0, 1200, 2600, 200);
        GameObject hud = Nuevo("HUD", canvas, true);
        manager.textoScore = Texto("Score", hud, "0");
        manager.textoTiempo = Texto("Tiempo", hud, "60");
        manager.recordText = Texto("Record", hud, "0");
        Pausa pausa = Nuevo("Pausa", hud, true).AddComponent<Pausa>();
        pausa.hud = hud;
        pausa.panelPausa = Nuevo("PanelPausa", canvas, false);
        GameObject cargando = Nuevo("Cargando", canvas, false);
        Botones(pausa.panelPausa, hud, cargando);
        manager.panelFinDelTiempo = Nuevo("PanelFinDelTiempo", canvas, false);
        manager.scoreFin = Texto("ScoreFin", manager.panelFinDelTiempo, "Score: 0");
        manager.recordTextFin = Texto("RecordFin", manager.panelFinDelTiempo, "");
        Botones(manager.panelFinDelTiempo, hud, cargando);
        manager.sonidoJonny = Sonido("SonidoJonny", canvas);
        manager.sonidoEnemigo = Sonido("SonidoEnemigo", canvas);
        manager.sonidoEntorno = Sonido("SonidoEntorno", canvas);
        manager.add = Nuevo("Add", canvas, true);
        manager.add.AddComponent<AbrirAd>();
        Nuevo("PanelStart", null, true).AddComponent<PanelStart>();
    }

    static GameObject Nuevo(string nombre, GameObject padre, bool activo)
    {
        GameObject objeto = new GameObject(nombre);
        objeto.transform.SetParent(padre?.transform, false);
        objeto.SetActive(activo);
        return objeto;
    }

    static Text Texto(string nombre, GameObject padre, string texto)
    {
        Text t = Nuevo(nombre, padre, true).AddComponent<Text>();
        t.text = texto;
        return t;
    }

    static AudioSource Sonido(string nombre, GameObject padre)
    {
        return Nuevo(nombre, padre, true).AddComponent<AudioSource>();
    }

    static void Botones(GameObject panel, GameObject hud, GameObject cargando)
    {
        BotonesPausa botones = panel.AddComponent<BotonesPausa>();
        botones.hudVisible = hud;
        botones.panelLoading = cargando;
    }

    static void Limite(GameObject entorno, float x, float y, float ancho, float alto)
    {
        GameObject limite = Nuevo("Limite", entorno, true);
        limite.tag = "Limite";
        limite.transform.localPosition = new Vector3(x, y);
        limite.AddComponent<Collider2D>().size = new Vector3(ancho, alto);
    }

    // A prefab, kept out of the scene: a tap script, movement at velocidad per second, removal at a
    // Limite and a 100 x 100 trigger box.
    static GameObject Figura<T>(string nombre, float x, float y) where T : Component, new()
    {
        GameObject figura = new GameObject(nombre);
        SceneManager.objects.Remove(figura);
        figura.AddComponent<T>();
        figura.AddComponent<Moviminto>().movimintoXsegundo = new Moviminto.Vector3andSpace { value = new Vector3(x, y) };
        figura.AddComponent<AutoDestruir>();
        figura.AddComponent<Collider2D>().size = new Vector3(100, 100);
        return figura;
    }
}
