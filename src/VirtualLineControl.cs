/*
 * Shows or hides the assigned Line object on request.
 */
using UnityEngine;

public class VirtualLineControl : MonoBehaviour
{
    public GameObject Line;

    public void Show(bool b)
    {
        Line.SetActive(b);
    }
}
