/*
 * Adds 10 for each collision with a Basura-tagged collider, copies the total into
 * Comunicador.basura, and loads scene 4 when it reaches exactly 100.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Puntos : MonoBehaviour
{

    private int puntajeMalo;

    void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.collider.tag == ("Basura"))
        {
            puntajeMalo += 10;
            Comunicador.basura = puntajeMalo;

            if (puntajeMalo == 100)
            {
                SceneManager.LoadScene(4);
            }
        }

    }
}
