/*
 * These are the same button handlers as Botones; each loads scene 0, 2 or 3 by build index.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Botones2 : MonoBehaviour
{

    public void Menu()
    {
        SceneManager.LoadScene(0);
    }
    public void Elegir()
    {
        SceneManager.LoadScene(2);
    }
    public void Jugar()
    {
        SceneManager.LoadScene(3);
    }
}
