/*
 * Moves a 2D body sideways from the Horizontal axis, eases its x velocity with SmoothDamp while
 * keeping y, and mirrors the sprite when direction changes.
 */
using UnityEngine;

public class mainMovimiento : MonoBehaviour
{

    private Rigidbody2D rb2d;

    [SerializeField]
    private float velocidadMovimiento;

    [SerializeField]
    private float suavizadoDeMovimiento;
    private float movimientoHorizontal;

    /// <summary>
    /// SmoothDamp keeps its running rate of change here, so the field must persist between physics
    /// steps for the easing to continue.
    /// </summary>
    private Vector3 velocidad = Vector3.zero;

    private bool mirarDerecha = true;

    // Use this for initialization
    void Start()
    {
        rb2d = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {

        movimientoHorizontal = Input.GetAxisRaw("Horizontal") * velocidadMovimiento;
    }
    // Update is called in a set period
    void FixedUpdate()
    {

        // The target x speed is input × velocidadMovimiento × the fixed step, for example 1 × 300
        // × 0.02 = 6.
        Mover(movimientoHorizontal * Time.fixedDeltaTime);
    }

    private void Mover(float mover)
    {

        Vector3 velocidadObjetivo = new Vector2(mover, rb2d.velocity.y);

        rb2d.velocity = Vector3.SmoothDamp(rb2d.velocity, velocidadObjetivo, ref velocidad, suavizadoDeMovimiento);

        // Zero input triggers no flip, so the sprite keeps its last facing.
        if (mover > 0 && !mirarDerecha)
        {

            Girar();
        }
        else if (mover < 0 && mirarDerecha)
        {

            Girar();
        }

    }
    private void Girar()
    {

        mirarDerecha = !mirarDerecha;

        Vector3 escala = transform.localScale;

        escala.x *= -1;
        transform.localScale = escala;

    }
}
