using UnityEngine;

public static class Comunicador
{
    /// <summary>
    /// CrearPersonaje sets these to 0 as a round starts; the end screens show the final counts.
    /// </summary>
    public static int frutas;
    public static int basura;
}
