/*
 * Adds 10 for each collision with a Fruta-tagged collider, copies the total into
 * Comunicador.frutas, and loads scene 5 after twelve hits (120).
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PuntosFruta : MonoBehaviour
{

    private int puntajeBueno;

    void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.collider.tag == ("Fruta"))
        {
            puntajeBueno += 10;

            Comunicador.frutas = puntajeBueno;

            if (puntajeBueno == 120)
            {
                SceneManager.LoadScene(5);
            }
        }

    }
}
