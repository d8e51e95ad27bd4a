// Builds the two scenes that Unity would load from scene files, every field the scripts use set.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.Utility;

/// <summary>
/// The host's scene builders run inside SceneManager.Step, before that frame's Awake and Start
/// pass, so every field set here is in place before any script's Awake reads it. The object names
/// are the ones the host's tap and click lines and the tests look up.
/// </summary>
public static class Escenas
{
    public static void EsenaInicio()
    {
        GameObject canvas = Nuevo("Canvas");
        BotonesEsenaInicio botones = canvas.AddComponent<BotonesEsenaInicio>();
        BotonesSonido sonido = canvas.AddComponent<BotonesSonido>();
        canvas.AddComponent<FB>();
        // Panels made inactive are left out of the host's status line and out of Anfitrion.Buscar
        // until a script activates them.
        canvas.AddComponent<BotonInfo>().panel = Nuevo("PanelInfo", canvas, false);
        botones.panelCargando = Nuevo("Cargando", canvas, false);
        botones.sonidoBotones = Sonido("SonidoBotones", canvas);
        botones.sonidoEntorno = Sonido("SonidoEntorno", canvas);
        // Started while the scene is built, so the ambient sound is already playing when the first
        // scripts run.
        botones.sonidoEntorno.Play();
        sonido.sonSi = Nuevo("SonSi", canvas).AddComponent<Image>();
        sonido.sonNo = Nuevo("SonNo", canvas).AddComponent<Image>();
        // A root object, not under Canvas; the tests check it to tell that the start scene is the
        // one loaded.
        GameObject unlimited = Nuevo("Unlimited");
        unlimited.AddComponent<BotonUnlimited>().panel = Nuevo("PanelUnlimited", unlimited, false);
    }

    /// <summary>
    /// Canvas is tagged because the tests reach ManagerXTiempo through
    /// GameObject.FindGameObjectWithTag("Canvas").
    /// </summary>
    public static void EsenaXTiempo()
    {
        GameObject canvas = Nuevo("Canvas");
        canvas.tag = "Canvas";
        ManagerXTiempo manager = canvas.AddComponent<ManagerXTiempo>();
        canvas.AddComponent<IntesticialAdFin>();
        manager.entorno = Nuevo("Entorno", canvas);
        GameObject figuras = Nuevo("Spawn", manager.entorno);
        figuras.tag = "Spawn";
        Spawn spawn = figuras.AddComponent<Spawn>();
        // Each figure is a prefab from Figura: friends move 100 up along their own axes per
        // second, enemies 100 down, and the golden one 200 sideways.
        spawn.spawnObjeto = new[] { Figura<AumentarPuntos>("Jonny", 0, 100) };
        spawn.enemigos = new[] { Figura<DisminuirPuntos>("Enemigo", 0, -100) };
        spawn.jonnyDorado = Figura<JonnyDorado>("JonnyDorado", 200, 0);
        // Edges 1100 from the centre: a figure lives 5 s or more.
        Limite(manager.entorno, -1200, 0, 200, 2600);
        Limite(manager.entorno, 1200, 0, 200, 2600);
        // The horizontal pair is 2600 wide, the same as the vertical pair is tall, so the four
        // boxes reach each other's ends and close the square at the corners.
        Limite(manager.entorno, 0, -1200, 2600, 200);
        Limite(manager.entorno, 0, 1200, 2600, 200);
        GameObject hud = Nuevo("HUD", canvas);
        manager.textoScore = Texto("Score", hud, "0");
        manager.textoTiempo = Texto("Tiempo", hud, "60");
        manager.recordText = Texto("Record", hud, "0");
        Pausa pausa = Nuevo("Pausa", hud).AddComponent<Pausa>();
        pausa.hud = hud;
        pausa.panelPausa = Nuevo("PanelPausa", canvas, false);
        GameObject cargando = Nuevo("Cargando", canvas, false);
        // The pause panel and the end panel share one loading object, handed to both BotonesPausa
        // scripts.
        Botones(pausa.panelPausa, hud, cargando);
        manager.panelFinDelTiempo = Nuevo("PanelFinDelTiempo", canvas, false);
        manager.scoreFin = Texto("ScoreFin", manager.panelFinDelTiempo, "Score: 0");
        manager.recordTextFin = Texto("RecordFin", manager.panelFinDelTiempo, "");
        Botones(manager.panelFinDelTiempo, hud, cargando);
        manager.sonidoJonny = Sonido("SonidoJonny", canvas);
        manager.sonidoEnemigo = Sonido("SonidoEnemigo", canvas);
        manager.sonidoEntorno = Sonido("SonidoEntorno", canvas);
        manager.add = Nuevo("Add", canvas);
        manager.add.AddComponent<AbrirAd>();
        Nuevo("PanelStart").AddComponent<PanelStart>();
    }

    /// <summary>
    /// A null parent leaves the object at the root. Passing false for activo clears only
    /// activeSelf, but the children still count as inactive through activeInHierarchy.
    /// </summary>
    static GameObject Nuevo(string nombre, GameObject padre = null, bool activo = true)
    {
        GameObject objeto = new GameObject(nombre);
        objeto.transform.SetParent(padre?.transform, false);
        objeto.SetActive(activo);
        return objeto;
    }

    static Text Texto(string nombre, GameObject padre, string texto)
    {
        Text t = Nuevo(nombre, padre).AddComponent<Text>();
        t.text = texto;
        return t;
    }

    static AudioSource Sonido(string nombre, GameObject padre)
    {
        return Nuevo(nombre, padre).AddComponent<AudioSource>();
    }

    /// <summary>
    /// The buttons script sits on the panel itself, so click lines name the panel, as in "click
    /// PanelPausa BotonReinicio".
    /// </summary>
    static void Botones(GameObject panel, GameObject hud, GameObject cargando)
    {
        BotonesPausa botones = panel.AddComponent<BotonesPausa>();
        botones.hudVisible = hud;
        botones.panelLoading = cargando;
    }

    /// <summary>
    /// The box is centred on x, y with its full width and height. Its tag is set here so that
    /// scripts can tell an edge from another figure.
    /// </summary>
    static void Limite(GameObject entorno, float x, float y, float ancho, float alto)
    {
        GameObject limite = Nuevo("Limite", entorno);
        limite.tag = "Limite";
        limite.transform.localPosition = new Vector3(x, y);
        limite.AddComponent<Collider2D>().size = new Vector3(ancho, alto);
    }

    // A prefab, kept out of the scene, moving x, y per second.
    static GameObject Figura<T>(string nombre, float x, float y) where T : Component, new()
    {
        GameObject figura = new GameObject(nombre);
        // Taking the prefab out of SceneManager.objects keeps it out of Step, Triggers, Buscar and
        // the status line. Copies made by Instantiate join the scene through the GameObject
        // constructor.
        SceneManager.objects.Remove(figura);
        figura.AddComponent<T>();
        figura.AddComponent<Moviminto>().movimintoXsegundo = new Moviminto.Vector3andSpace { value = new Vector3(x, y) };
        figura.AddComponent<AutoDestruir>();
        // Against a 200-wide edge box, Triggers reports an overlap once the centres are less than
        // (200 + 100) / 2 = 150 apart on x. For example, a figure at x = -1051 touches the box at
        // -1200.
        figura.AddComponent<Collider2D>().size = new Vector3(100, 100);
        return figura;
    }
}
