/*
 * Keeps the camera at the offset from Furry recorded in Start, reapplied after each frame's
 * movement.
 */
using UnityEngine;

public class cameraMovement : MonoBehaviour
{
    public GameObject Furry;
    private Vector3 offset;
    
    void Start()
    {
        offset = transform.position - Furry.transform.position;
        
    }

    void LateUpdate()
    {
        transform.position = Furry.transform.position + offset;
    }
}
