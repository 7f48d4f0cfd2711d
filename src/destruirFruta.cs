/*
 * Destroys this object when it touches a collider tagged Player or Suelo.
 */
using UnityEngine;

public class destruirFruta : MonoBehaviour
{
    void OnCollisionEnter2D(Collision2D collision)
	{
		if (collision.collider.tag == ("Player"))
		{
			Destroy(this.gameObject);
		}

		if (collision.collider.tag == ("Suelo"))
		{
			Destroy(this.gameObject);
		}

	}
}
