using UnityEngine;

public class cameraMovement : MonoBehaviour
{
    public GameObject Furry;
    private Vector3 offset;
    
    void Start()
    {
        // The camera's starting position becomes the fixed offset, so it assumes Furry starts at
        // the origin.
        offset = transform.position;
        
    }

    void LateUpdate()
    {
        transform.position = Furry.transform.position + offset;
    }
}
