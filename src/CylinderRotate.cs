using UnityEngine;

public class CylinderRotate : MonoBehaviour {

    public float speed;

    // Update is called once per frame
    void Update () {

        // Turns 70 degrees per second about Y, times speed; speed 2 gives 140°/s, whatever the
        // frame rate.
        transform.Rotate(new Vector3(0, 70, 0) * speed * Time.deltaTime);

    }
}
