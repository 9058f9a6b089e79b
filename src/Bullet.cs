/*
 * Moves a projectile along its facing each frame and destroys it when its lifetime runs out.
 */
using UnityEngine;

public class Bullet : MonoBehaviour
{
    public float speed = 8f;
    public float lifeDuration = 2f;

    private float lifeTimer;

    private void Start()
    {
        lifeTimer = lifeDuration;
    }

    private void Update()
    {
        transform.position += transform.forward * speed * Time.deltaTime;

        // The countdown starts from lifeDuration in Start, so 2 seconds means removal after about
        // two seconds.
        lifeTimer -= Time.deltaTime;
        if (lifeTimer <= 0)
        {
            Destroy(gameObject);
        }
    }
}
