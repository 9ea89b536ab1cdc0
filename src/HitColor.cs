using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Assets.Scripts.Manager;

/// <summary>
/// 碰到球或边便会闪一下的组件
/// </summary>
public class HitColor : MonoBehaviour
{

    /// <summary>
    /// The delte time.
    /// </summary>
    public float DelteTime= 0.05f;

    /// <summary>
    /// The total time.
    /// </summary>
    public float TotalTime= 0.5f;

    /// <summary>
    /// The time.
    /// </summary>
    public float time;

    /// <summary>
    /// The colors.
    /// </summary>
    public List<Color> Colors = new List<Color>();

    /// <summary>
    /// The index.
    /// </summary>
    private int index = 0;

    /// <summary>
    /// The material.
    /// </summary>
    private Material material;

    /// <summary>
    /// The Stop of the flash running now.
    /// </summary>
    private Coroutine flashStop;

    // Use this for initialization
    void Start()
    {
        // Accessing materials creates instances, so the colour change only affects this renderer.
        material = GetComponent<MeshRenderer>().materials[0];
        Colors.Add(Color.red);
        Colors.Add(Color.white);
        // Disabled until Begin so Update does no work.
        enabled = false;
    }

    /// <summary>
    /// Begin this instance.
    /// </summary>
    public void Begin()
    {
        enabled = true;
        // A new hit replaces the running flash's Stop, so the flash lasts TotalTime from the last
        // hit.
        if (flashStop != null)
        {
            StopCoroutine(flashStop);
        }
        flashStop = StartCoroutine(Stop());
    }

    /// <summary>
    /// Stop this instance.
    /// </summary>
    /// <returns>The stop.</returns>
    IEnumerator Stop()
    {
        yield return new WaitForSeconds(TotalTime);
        enabled = false;
        // Restores white after flashing, whatever the index.
        material.SetColor("_Color", Color.white);
    }

    // Update is called once per frame
    void Update()
    {
        if (Colors.Count == 0)
        {
            return;
        }
        time += Time.deltaTime;
        if (time > DelteTime)
        {
            time = 0;
            material.SetColor("_Color", Colors[index]);
            index++;
            if (index >= Colors.Count)
            {
                index = 0;
            }
        }
    }
}
