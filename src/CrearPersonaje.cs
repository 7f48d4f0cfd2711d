using UnityEngine;

public class CrearPersonaje : MonoBehaviour
{
    public GameObject[] Personajes;
    // Start is called before the first frame update
    public void Start()
    {
        // Comunicacion.Valor selects the prefab and must be less than the length of Personajes.
        Instantiate(Personajes[Comunicacion.Valor], transform.position, transform.rotation);
    }
}
