using UnityEngine;
using UnityEngine.UI;

public class PuntajeFruta : MonoBehaviour
{
    [SerializeField]
    public Text Valor;
    [SerializeField]
    public Text Puntaje;
    // Start is called before the first frame update
    void Start()
    {

    }
    void Update()
    {
        // Rewrites the text every frame, so Puntaje must be assigned or this throws each frame.
        Puntaje.text = Comunicador.frutas.ToString();
    }
}
