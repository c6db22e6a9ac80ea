/*
 * Slides the object sideways each frame from the cross-platform Horizontal axis. At full
 * deflection the speed is 55/5 = 11 units per second.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class movementJoistick : MonoBehaviour
{
    Rigidbody rb;
    int runforce;
    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody>();
        runforce = 55;
    }

    void FixedUpdate()
    {
    }

    private void Update()
    {
        transform.Translate((CrossPlatformInputManager.GetAxis("Horizontal")/5) * runforce * Time.deltaTime, 0, 0);
    }
}
