using UnityEngine;
using UnityEngine.UI;

    /// <summary>
    /// Empty component.
    /// </summary>
    public class ToggleSelect : MonoBehaviour
    {

        // Use this for initialization
        void Start()
        {

        }

        // Update is called once per frame
        void Update()
        {

        }
    }
