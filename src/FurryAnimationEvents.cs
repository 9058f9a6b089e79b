using UnityEngine;

public class FurryAnimationEvents : MonoBehaviour
{
    public GameObject bulletPrefab;
    void Start()
    {
        
    }

    /// <summary>
    /// Called by name from an animation event on the shooting clip, so renaming it breaks the
    /// event.
    /// </summary>
    void FireBullet()
    {
        Vector3 spawnPos = transform.position;

        // Move the spawn position forward by 3 in the direction the player is facing
        spawnPos += transform.forward * 3f;

        // Also move it to the right by 3 units
        spawnPos += transform.right * 3f;

        // The bullet is placed 3 units ahead and 3 to the right of this object and faces the same
        // way.
        GameObject bullet = Instantiate(bulletPrefab);
        bullet.transform.position = spawnPos;
        bullet.transform.forward = transform.forward;
    }


    // Update is called once per frame
    void Update()
    {
        
    }
}
