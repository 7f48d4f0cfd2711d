using UnityEngine;

public class CrearPersonaje : MonoBehaviour
{
    public GameObject[] Personajes;
    // Start is called before the first frame update
    public void Start()
    {
        Comunicador.frutas = Comunicador.basura = 0;
        // Comunicacion.Valor selects the prefab and must be less than the length of Personajes.
        Instantiate(Personajes[Comunicacion.Valor], transform.position, transform.rotation);
    }
}
