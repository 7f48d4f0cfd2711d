/*
 * Button handler that loads the scene at build index 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class main01 : MonoBehaviour
{
    public void cambiarPantalla02()
    {
        SceneManager.LoadScene(1);
    }

}
