/*
 * Character-select buttons store 0, 1 or 2 in Comunicacion.Valor before loading scene 3, where
 * CrearPersonaje uses that value to index Personajes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SeleccionarPersonaje : MonoBehaviour
{
    public void cambiarPantallaJirafa()
    {
        Comunicacion.Valor=0;
        SceneManager.LoadScene(3);
    }
    public void cambiarPantallaElefante()
    {
        Comunicacion.Valor=1;
        SceneManager.LoadScene(3);
    }
    public void cambiarPantallaCocodrilo()
    {
        Comunicacion.Valor = 2;

        SceneManager.LoadScene(3);
    }
}
