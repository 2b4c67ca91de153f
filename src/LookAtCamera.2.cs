/*
 * Turns the object toward the main camera every physics step, edit mode included.
 */
using UnityEngine;

[ExecuteInEditMode]
public class LookAtCamera : MonoBehaviour
{
	void FixedUpdate ()
    {
        LookAt();
	}

    private void LookAt()
    {
        if (Camera.main != null)
            transform.LookAt(Camera.main.transform);
    }
}
