using UnityEngine;

public class Sonidos : MonoBehaviour
{
    private AudioSource audioSource;

    // Start is called before the first frame update
    void Start()
    {
        audioSource = GetComponent<AudioSource>();
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        // This needs an AudioSource on the same object, because Start fetches it without checking.
        if (collision.collider.tag == ("Player"))
        {
            audioSource.Play();
        }

    }

}
