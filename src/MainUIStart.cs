/*
 * Registers this object's transform as UIManager's UIRoot when the scene starts.
 */
using Assets.scripts.core.eventw;
using UnityEngine;
using Assets.Scripts.Net.socket.worker;

public class MainUIStart : MonoBehaviour {

    void Start()
    {

        UIManager.Ins.UIRoot = gameObject.transform;
    }

    void Update()
    {

    }
}
