using UnityEngine;

public static class Comunicador
{
    /// <summary>
    /// These values are never reset here, so they carry over into later rounds.
    /// </summary>
    public static int frutas;
    public static int basura;
}
