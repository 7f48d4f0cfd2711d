// The start: plays the Unity engine's part, laying out the scenes and running the typed commands (README.md).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

static class Programa
{
    /// <summary>
    /// Build index of the loaded scene; it is printed first in every state line.
    /// </summary>
    static int escena;
    /// <summary>
    /// Scoreboard object of scene 3 and up. It is null in the menus, which leaves the score out of
    /// the state line.
    /// </summary>
    static GameObject marcador;
    /// <summary>
    /// Maps a method name to the script that declares it. "boton X" works only for names declared
    /// by the current scene's scripts, and the map is cleared on every load.
    /// </summary>
    static readonly Dictionary<string, Component> botones = new();
    /// <summary>
    /// Objects that have already had Start. It is cleared on load, so a new scene's objects start
    /// again.
    /// </summary>
    static readonly HashSet<GameObject> iniciados = new();

    static void Main()
    {
        Cargar(0);
        for (string linea; (linea = Console.ReadLine()) != null;)
        {
            // Splitting drops repeated spaces, so "mover  1   5" is read like "mover 1 5".
            string error = Ejecutar(linea.Split(' ', StringSplitOptions.RemoveEmptyEntries));
            // A scene change asked for by a command is applied only after the whole command has
            // run, so the line printed for that command already shows the new scene.
            if (SceneManager.pending is int n) Cargar(n);
            Console.WriteLine(error ?? Estado());
        }
    }

    static string Ejecutar(string[] p)
    {
        if (p.Length == 2 && p[0] == "boton")
        {
            if (!botones.TryGetValue(p[1], out var boton)) return "no hay boton " + p[1];
            // SendMessage reaches every component on the button's object. Each script there with a
            // method of that name runs, not only the one registered.
            boton.gameObject.SendMessage(p[1]);
        }
        else if (p.Length == 3 && p[0] == "mover" && int.TryParse(p[1], out int eje) && Math.Abs(eje) <= 1
            && int.TryParse(p[2], out int pasos))
        {
            // Only -1, 0 and 1 pass the check above; any other value or a non-number makes the
            // line an unknown command. The axis keeps its value until the next mover. A step count
            // of zero or less runs no step but still prints the state.
            Input.axes["Horizontal"] = eje;
            for (int i = 0; i < pasos; i++)
            {
                Iniciar();
                // Arrays are taken because handlers may destroy or instantiate objects mid-pass.
                // An object in the array that was destroyed earlier in the same pass still gets
                // its message.
                foreach (var o in Object.live.ToArray()) o.SendMessage("Update");
                foreach (var o in Object.live.ToArray()) o.SendMessage("FixedUpdate");
                // Each step advances Time.fixedDeltaTime, 0.02 s, so 50 steps make one second of
                // InvokeRepeating time.
                MonoBehaviour.Tick(Time.fixedDeltaTime);
            }
        }
        else if (p.Length == 3 && p[0] == "choque")
        {
            // The oldest live object with each tag is used.
            GameObject a = Buscar(p[1]), b = Buscar(p[2]);
            if (a == null || b == null) return "no hay objeto vivo con la etiqueta " + (a == null ? p[1] : p[2]);
            Iniciar();
            // Both sides get the message, each with the other's collider, a first.
            a.SendMessage("OnCollisionEnter2D", new Collision2D { collider = b.GetComponent<Collider2D>() });
            b.SendMessage("OnCollisionEnter2D", new Collision2D { collider = a.GetComponent<Collider2D>() });
        }
        else return "orden desconocida: " + string.Join(' ', p);
        return null;
    }

    // Each live object gets its one Start before any Update or contact reaches it.
    static void Iniciar()
    {
        foreach (var o in Object.live.ToArray())
            if (iniciados.Add(o)) o.SendMessage("Start");
    }

    static GameObject Buscar(string tag) => Object.live.FirstOrDefault(o => o.tag == tag);

    static string Estado()
    {
        var partes = new List<string> { "escena " + escena };
        var jugador = Buscar("Player");
        if (jugador != null)
            partes.Add($"{jugador.name} vx {jugador.GetComponent<Rigidbody2D>().velocity.x:0.##} escala {jugador.transform.localScale.x}");
        // Falling items are listed in live order, oldest first.
        foreach (var o in Object.live.Where(o => o.tag is "Fruta" or "Basura"))
            partes.Add($"{o.tag} {o.transform.position.x:0.##} {o.transform.position.y:0.##}");
        if (marcador != null)
            partes.Add($"frutas {marcador.GetComponent<PuntajeFruta>().Puntaje.text} basura {marcador.GetComponent<PuntosBasura>().Puntaje.text}");
        // The sound count is never reset, so it keeps growing across scenes.
        partes.Add("sonidos " + AudioSource.played);
        return string.Join(" | ", partes);
    }

    // Drops the old scene's objects, lays out scene n of the build order and starts it.
    static void Cargar(int n)
    {
        // Pending is cleared before the new scene's Start calls. A load requested there is kept
        // and applied only after the next command.
        SceneManager.pending = null;
        // Prefabs are never in live, so clearing it drops only scene objects; repeats owned by
        // them are dropped at the next Tick.
        Object.live.Clear();
        botones.Clear();
        iniciados.Clear();
        marcador = null;
        escena = n;
        var lienzo = EnEscena("Lienzo");
        // Scenes 0 to 2 are menus whose only object is the canvas with its button scripts.
        if (n == 0) Botones(lienzo.AddComponent<main01>(), lienzo.AddComponent<Botones>());
        if (n == 1) Botones(lienzo.AddComponent<main02>(), lienzo.AddComponent<Botones>());
        if (n == 2) Botones(lienzo.AddComponent<main03>(), lienzo.AddComponent<SeleccionarPersonaje>(), lienzo.AddComponent<Botones>());
        if (n == 3)
        {
            // Scene 3 is the round. It has a ground, a spawn point with three characters, and a
            // generator given two trash and two fruit prefabs plus four marks that bound where
            // items fall.
            EnEscena("Suelo", "Suelo").AddComponent<Collider2D>();
            var aparicion = EnEscena("Aparicion");
            aparicion.transform.position = new Vector3(0, -3, 0);
            aparicion.AddComponent<CrearPersonaje>().Personajes = new[] { "Jirafa", "Elefante", "Cocodrilo" }.Select(Personaje).ToArray();
            var s = EnEscena("Generador").AddComponent<spawner>();
            s.enemies = new[] { Cae<destruirBasura>("Lata", "Basura"), Cae<destruirBasura>("Botella", "Basura") };
            s.friends = new[] { Cae<destruirFruta>("Manzana", "Fruta"), Cae<destruirFruta>("Pera", "Fruta") };
            s.XRangeLeft = Marca(-8, 0);
            s.XRangeRight = Marca(8, 0);
            s.YRangeLeft = Marca(0, 6);
            s.YRangeRight = Marca(0, 9);
            // With both times at 1, the first drop comes after 50 steps and another every 50 steps
            // after that.
            s.timeSpawn = 1;
            s.repeatSpawnTimeRate = 1;
        }
        // Scenes above 3 are end screens. They get the scoreboard built below as well.
        if (n > 3) Botones(lienzo.AddComponent<Botones2>());
        if (n >= 3)
        {
            marcador = EnEscena("Marcador");
            marcador.AddComponent<PuntajeFruta>().Puntaje = EnEscena("Frutas").AddComponent<Text>();
            marcador.AddComponent<PuntosBasura>().Puntaje = EnEscena("Basuras").AddComponent<Text>();
        }
        // Start runs here for everything laid out, before the first command.
        Iniciar();
    }

    static GameObject EnEscena(string nombre, string tag = null)
    {
        var o = new GameObject(nombre) { tag = tag };
        Object.live.Add(o);
        return o;
    }

    // Wires a button to each public method that the scripts declare.
    static void Botones(params Component[] scripts)
    {
        // DeclaredOnly keeps inherited methods out. A name declared by two scripts goes to the
        // later one in the list.
        foreach (var c in scripts)
            foreach (var m in c.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                botones[m.Name] = c;
    }

    /// <summary>
    /// Prefabs are not added to live, so they get no messages and Estado never lists them; only
    /// their Instantiate copies join the scene.
    /// </summary>
    static GameObject Prefab(string nombre, string tag)
    {
        var o = new GameObject(nombre) { tag = tag };
        o.AddComponent<Collider2D>();
        return o;
    }

    static GameObject Personaje(string nombre)
    {
        var o = Prefab(nombre, "Player");
        o.AddComponent<Rigidbody2D>();
        var movimiento = o.AddComponent<mainMovimiento>();
        // These names must match private instance fields of mainMovimiento, since GetField returns
        // null for any other name.
        foreach (var (campo, valor) in new[] { ("velocidadMovimiento", 500f), ("suavizadoDeMovimiento", 0.05f) })
            typeof(mainMovimiento).GetField(campo, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(movimiento, valor);
        o.AddComponent<Puntos>();
        o.AddComponent<PuntosFruta>();
        return o;
    }

    static GameObject Cae<T>(string nombre, string tag) where T : Component, new()
    {
        var o = Prefab(nombre, tag);
        o.AddComponent<T>();
        o.AddComponent<Sonidos>();
        o.AddComponent<AudioSource>();
        return o;
    }

    /// <summary>
    /// Marks are live scene objects with no tag, so Estado skips them.
    /// </summary>
    static Transform Marca(float x, float y)
    {
        var t = EnEscena("Marca").transform;
        t.position = new Vector3(x, y, 0);
        return t;
    }
}
