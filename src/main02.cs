/*
 * Button handler that loads the scene at build index 2.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class main02 : MonoBehaviour
{
    public void cambiarPantalla()
    {
        SceneManager.LoadScene(2);
    }

}
