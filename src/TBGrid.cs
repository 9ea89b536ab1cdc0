/*
 * A GridLayoutGroup subclass that declares empty Start and Update methods.
 */
using UnityEngine;
using UnityEngine.UI;

public class TBGrid : GridLayoutGroup
{
    void Start()
    {
    }

    void Update()
    {
    }
}
