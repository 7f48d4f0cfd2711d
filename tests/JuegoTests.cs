/*
 * Drives the built game end to end: each test starts Juego.dll as a child process, writes all its
 * command lines at once, closes input and reads every output line. The game prints exactly one
 * line per command. So tests pick outputs by command position and read the scene, positions,
 * scores and sound count out of the " | " separated state lines.
 */
using System;
using System.Diagnostics;
using System.Linq;
using Xunit;

// Each test starts the game as `dotnet run` does and types the lines a player would.
public class JuegoTests
{
    static string[] Jugar(params string[] lineas)
    {
        var inicio = new ProcessStartInfo("dotnet", AppContext.BaseDirectory + "Juego.dll")
        { RedirectStandardInput = true, RedirectStandardOutput = true };
        using var juego = Process.Start(inicio);
        juego.StandardInput.Write(string.Concat(lineas.Select(l => l + "\n")));
        // Closing input ends the game's read loop, so ReadToEnd returns.
        juego.StandardInput.Close();
        var salida = juego.StandardOutput.ReadToEnd().Split('\n', StringSplitOptions.RemoveEmptyEntries);
        // There is one output line per command, whether an error or a state.
        Assert.Equal(lineas.Length, salida.Length);
        return salida;
    }

    /// <summary>
    /// 600 steps at 0.02 s are 12 seconds, during which twelve fruits and twelve trash items drop.
    /// That is enough for the 12 fruit contacts of the first case.
    /// </summary>
    static string[] Ronda(string antes, int choques, string choque, params string[] despues) =>
        Jugar(new[] { "boton Jugar", "mover 0 600", antes }.Concat(Enumerable.Repeat(choque, choques)).Concat(despues).ToArray());

    /// <summary>
    /// Counts the state's parts that begin with the tag and a space.
    /// </summary>
    static int Cuantos(string estado, string tag) => estado.Split(" | ").Count(p => p.StartsWith(tag + " "));

    [Fact]
    public void LosBotonesAbrenLasPantallas()
    {
        var salida = Jugar("boton cambiarPantalla02", "boton cambiarPantalla", "boton Menu", "boton Elegir", "boton Jugar");
        // Index 7 is the character right after "escena ", the one-digit scene number.
        Assert.Equal("1 2 0 2 3", string.Join(" ", salida.Select(e => e[7])));
    }

    [Theory]
    [InlineData("cambiarPantallaJirafa", "Jirafa")]
    [InlineData("cambiarPantallaElefante", "Elefante")]
    [InlineData("cambiarPantallaCocodrilo", "Cocodrilo")]
    public void ElJuegoCreaElPersonajeElegido(string boton, string personaje) =>
        Assert.StartsWith($"escena 3 | {personaje} vx 0 escala 1 |", Jugar("boton Elegir", "boton " + boton)[1]);

    [Fact]
    public void ElEjeDaUnaVelocidadSuavizadaYAlVolverseGiraUnaVez()
    {
        var salida = Jugar("boton Jugar", "mover 1 1", "mover 1 50", "mover -1 1", "mover -1 50", "mover 1 1");
        // Token 5 is the player's vx. After one step the smoothing leaves it short of full speed,
        // which 50 more steps bring to 10.
        Assert.InRange(float.Parse(salida[1].Split(' ')[5]), 0.1f, 9.9f);
        Assert.Contains("Jirafa vx 10 escala 1 ", salida[2]);
        Assert.Contains("escala -1 ", salida[3]);
        Assert.Contains("Jirafa vx -10 escala -1 ", salida[4]);
        Assert.Contains("escala 1 ", salida[5]);
    }

    [Fact]
    public void CadaSegundoCaeUnaBasuraArribaYUnaFrutaEntreLasMarcas()
    {
        var salida = Jugar("boton Jugar", "mover 0 49", "mover 0 1", "mover 0 50");
        // 49 steps are 0.98 s, before the first drop; the 50th reaches 1 s, and 50 more bring the
        // second.
        Assert.Equal(new[] { 0, 1, 2 }, salida[1..].Select(e => Cuantos(e, "Fruta")));
        var cae = salida[2].Split(" | ").Where(p => p.StartsWith("Basura ") || p.StartsWith("Fruta "))
            .Select(p => p.Split(' ').Skip(1).Select(float.Parse).ToArray()).ToArray();
        Assert.Equal(2, cae.Length);
        Assert.All(cae, c => Assert.InRange(c[0], -8, 8));
        // The trash is expected first in the listing, at y 10, and the fruit between the Y marks 6
        // and 9.
        Assert.Equal(10, cae[0][1]);
        Assert.InRange(cae[1][1], 6, 9);
    }

    [Theory]
    [InlineData("choque Basura Player", 12, "choque Fruta Player", "escena 5", "frutas 120 basura 10", "boton Menu", "escena 0")]
    [InlineData("choque Fruta Player", 10, "choque Basura Player", "escena 4", "frutas 10 basura 100", "boton Elegir", "escena 2")]
    public void ElPuntajeJustoAcabaLaRondaYElFinalLoMuestra(string antes, int choques, string choque, string final,
        string puntos, string boton, string despues)
    {
        // Because the load is applied after each command, the last contact's line already shows
        // the end scene, while the contact before it is still in scene 3.
        var salida = Ronda(antes, choques, choque, "mover 0 1", boton);
        Assert.StartsWith("escena 3", salida[^4]);
        Assert.StartsWith(final + " |", salida[^3]);
        // Each contact is worth ten points: 12 fruits give 120 and one trash item gives 10.
        Assert.Contains($"| {puntos} |", salida[^2]);
        Assert.StartsWith(despues, salida[^1]);
    }

    [Fact]
    public void UnaRondaNuevaEmpiezaEnCero() => Assert.Contains("| frutas 0 basura 0 |",
        Ronda("choque Fruta Player", 10, "choque Basura Player", "boton Jugar", "mover 0 1")[^1]);

    [Fact]
    public void ElSueloYElJugadorQuitanLoQueCaeYSoloElJugadorSuena()
    {
        var salida = Jugar("boton Jugar", "mover 0 100", "choque Fruta Basura", "choque Fruta Suelo",
            "choque Basura Suelo", "choque Fruta Player", "mover 0 1");
        // The last character of a state is the sound count. Among these contacts only the fruit
        // hitting the player raises it.
        Assert.Equal(new[] { "2 2 0", "2 1 0", "1 1 0", "1 0 1" },
            salida[2..6].Select(e => $"{Cuantos(e, "Basura")} {Cuantos(e, "Fruta")} {e[^1]}"));
        Assert.Contains("| frutas 10 basura 0 |", salida[6]);
    }

    [Fact]
    public void UnaOrdenQueNoValeNoCambiaNada()
    {
        var salida = Jugar("saltar", "boton Jugar", "boton Jugar", "choque Fruta Player", "mover 2 1");
        // Output 1, the state after the first Jugar, is left out. The second Jugar fails in scene
        // 3 because no script there declares it, and no fruit has fallen yet.
        Assert.Equal(new[] { "orden desconocida: saltar", "no hay boton Jugar", "no hay objeto vivo con la etiqueta Fruta",
            "orden desconocida: mover 2 1" }, salida.Where((e, i) => i != 1));
    }
}
