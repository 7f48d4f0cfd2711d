/*
 * Holds the chosen character index in a static field, so it survives scene loads.
 */
using UnityEngine;


public static class Comunicacion 
{
    public static int Valor;
}
