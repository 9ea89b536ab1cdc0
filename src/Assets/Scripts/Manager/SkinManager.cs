/*
 * Applies the current table-cloth texture and cue prefab, chosen by template ids that callers set
 * through the properties before calling SetTableCloth or SetQiugan. Each id is looked up in
 * DBTableMgr for a resource path, which Utils.Load turns into an asset.
 */
using Assets.Resources.Config;
using UnityEngine;
using System;
using System.Collections.Generic;

namespace Assets.Scripts.Manager
{
    public class SkinManager : MonoBehaviour
    {
        private static SkinManager _instance;
        private int _curTableClothTempId;
        private int _curQiuganTempId;

        public SkinManager()
        {

        }
        /// <summary>
        /// Nothing here assigns _instance except this line, so the first call creates one with new
        /// and later calls reuse it.
        /// </summary>
        public static SkinManager Ins()
        {
            return _instance ?? (_instance = new SkinManager());
        }

        public void SetTableCloth(MeshRenderer param)
        {
            if (param != null)
            {
                string url = GetTableClothUrlById();
                // The cast uses as, so an asset that is not a Texture2D sets the texture to null.
                param.material.mainTexture = Utils.Load(url) as Texture2D;
            }
        }

        public void SetQiugan(GameObject param)
        {
            if (param != null)
            {
                string url = GetQiuganUrlById();

                // Children are copied into a list first so they are not destroyed while the
                // transform is being enumerated.
                var list = new List<GameObject>();

                foreach (Transform item in param.transform)
                {
                    list.Add(item.gameObject);
                }

                for (var i = 0; i < list.Count; i++)
                {
                    // Unity's Destroy takes effect at the end of the frame, so the old children
                    // still exist while the new cue is added.
                    UnityEngine.Object.Destroy(list[i].gameObject);
                }

                GameObject qiugan = GameObject.Instantiate(Utils.Load(url) as GameObject);
                // Setting parent keeps the world pose, so the local position and scale are then
                // reset to put the cue at the parent's origin at unit scale.
                qiugan.transform.parent = param.transform;
                qiugan.transform.localPosition = new Vector3(0, 0, 0);
                qiugan.transform.localScale = new Vector3(1, 1, 1);
            }
        }

        public int CurTableClothTempId
        {
            get { return _curTableClothTempId; }
            set { _curTableClothTempId = value; }
        }

        public int CurQiuganTempId
        {
            get { return _curQiuganTempId; }
            set { _curQiuganTempId = value; }
        }


        /// <summary>  
        /// 获取桌布图片路径 
        /// </summary>  
        /// <returns></returns>  
        private string GetTableClothUrlById()
        {
            // The id must exist in the table before this is called.
            return DBTableMgr.Ins.GetDBItemVObyKey(_curTableClothTempId).qPicture;
        }

        /// <summary>  
        /// 获取球杆预设路径
        /// </summary>  
        /// <returns></returns>  
        private string GetQiuganUrlById()
        {
            return DBTableMgr.Ins.GetDBItemVObyKey(_curQiuganTempId).qPreset;
        }

    }
}
