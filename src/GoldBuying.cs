/*
 * Spawns ten coin objects at random local positions under a given parent and tweens each toward
 * one of three fixed points chosen by type. A delayed call then destroys every coin held in the
 * shared list.
 */
using Assets.Scripts.Tools;
using System;
using System.Collections.Generic;
using UnityEngine;

public class GoldBuying
{
    /// <summary>
    /// Shared across calls and emptied only by DestroyGlod, so it can hold coins from several calls
    /// at once.
    /// </summary>
    private List<GameObject> Goldobj = new List<GameObject>();

    public GoldBuying() { }

    public void Goldobjtype(int type, GameObject obj)
    {
        System.Random random = new System.Random();
        // Marks where this call's coins begin in the list.
        int first = Goldobj.Count;
        for (int i = 0; i < 10; i++)
        {
            GameObject prefab = Utils.GetPreByUrl("Prefabs/MainUI/Goldfei", Vector3.zero, Quaternion.identity);
            // Next excludes its upper bound, so X falls in -103..113 and Y in -22..156.
            int posX = random.Next(-103, 114);
            int posY = random.Next(-22, 157);
            prefab.transform.parent = obj.transform;
            prefab.transform.localPosition = new Vector3(posX, posY);
            prefab.transform.localScale = new Vector3(1, 1, 1);
            Goldobj.Add(prefab);
        }
        // Only the coins spawned by this call get a tween; those of an earlier call within the
        // second keep their own.
        for (int i = first; i < Goldobj.Count; i++)
        {
            ChaoTween Tween = Goldobj[i].AddComponent<ChaoTween>();
            Tween.ChaoFps = 90;
            // A type other than 0, 1 or 2 leaves ChaoPostation unset.
            switch (type)
            {
                case 0:
                    Tween.ChaoPostation = new Vector3(-474, 99);
                    break;
                case 1:
                    Tween.ChaoPostation = new Vector3(-456, -297);
                    break;
                case 2:
                    Tween.ChaoPostation = new Vector3(379, 109);
                    break;
            }
            Tween.Starta();
        }
        DelayDo.DelayDoWithTime("xingyunchangUiGoldRuKu", DestroyGlod, 1f);
    }
    private void DestroyGlod()
    {
        // Destroys every listed coin, including those spawned by a later call.
        for (int i = 0; i < Goldobj.Count; i++)
        {
            UnityEngine.Object.Destroy(Goldobj[i]);
        }
        Goldobj.Clear();
    }
}
