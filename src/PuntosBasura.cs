using UnityEngine;
using UnityEngine.UI;

public class PuntosBasura : MonoBehaviour
{
    [SerializeField]
    public Text Valor;
    [SerializeField]
    public Text Puntaje;
    // Start is called before the first frame update
    void Start()
    {
        
    }
    // Update is called once per frame
    void Update()
    {
        // Shows the static counter, which CrearPersonaje sets to 0 as a round starts.
        Puntaje.text = Comunicador.basura.ToString();
    }
}
