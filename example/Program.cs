// The host's part that Unity plays: builds the scenes, runs the frames, hands on taps and clicks.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

Anfitrion.Iniciar();
for (string linea; (linea = Console.ReadLine()) != null;)
{
    string estado = Anfitrion.Ejecutar(linea);
    if (estado != null)
    {
        Console.WriteLine(estado);
    }
}

public static class Anfitrion
{
    /// <summary>
    /// Equal to Time.fixedDeltaTime, so at timeScale 1 each Step runs exactly one fixed step before
    /// Update.
    /// </summary>
    const float Frame = 0.02f;

    public static void Iniciar()
    {
        SceneManager.builders["EsenaInicio"] = Escenas.EsenaInicio;
        SceneManager.builders["EsenaXTiempo"] = Escenas.EsenaXTiempo;
        // LoadScene only marks the scene as pending; the Step that follows destroys what is left,
        // builds the scene and runs Awake and Start.
        SceneManager.LoadScene("EsenaInicio");
        SceneManager.Step(Frame);
    }

    // Returns the line to print, or null for a line it cannot use.
    public static string Ejecutar(string linea)
    {
        // Lines take the forms "tap name", "click name method" and "wait seconds", with any number
        // of spaces between the words.
        string[] p = linea.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        GameObject objeto = p.Length > 1 ? Buscar(p[1]) : null;
        // GetMethod with Type.EmptyTypes finds only public parameterless methods, so a click
        // reaches the first component on the object that has one with that name.
        Component script = p.Length == 3 ? objeto?.components.FirstOrDefault(c => c.GetType().GetMethod(p[2], Type.EmptyTypes) != null) : null;
        if (p.Length == 2 && p[0] == "tap" && objeto?.GetComponent<IPointerDownHandler>() != null)
        {
            objeto.GetComponent<IPointerDownHandler>().OnPointerDown(new PointerEventData());
        }
        else if (p[0] == "click" && script != null)
        {
            script.GetType().GetMethod(p[2], Type.EmptyTypes).Invoke(script, null);
        }
        else if (p.Length == 2 && p[0] == "wait" && float.TryParse(p[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float segundos))
        {
            // Rounded to whole frames, so "wait 1" runs 50 steps of 0.02 s.
            for (int i = 0; i < Math.Round(segundos / Frame); i++)
            {
                SceneManager.Step(Frame);
            }
        }
        else
        {
            return null;
        }
        // The status lists active objects in the order they were made, with "=text" after any that
        // have a Text, such as "Score=0".
        return string.Join(" ", SceneManager.objects.Where(o => o.activeInHierarchy).Select(o => o.name + (o.GetComponent<Text>() == null ? "" : "=" + o.GetComponent<Text>().text)));
    }

    public static GameObject Buscar(string nombre)
    {
        return SceneManager.objects.FirstOrDefault(o => o.activeInHierarchy && o.name == nombre);
    }
}
