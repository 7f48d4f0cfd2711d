/*
 * UI button handlers; each one loads the scene at build index 0, 2 or 3.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Botones : MonoBehaviour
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
