/*
 * A test panel that shows its open parameter as the title and adds copies of a button template to
 * a grid. Clicking the panel's own object closes it.
 */
using Assets.Resources.Config;
using UnityEngine;
using UnityEngine.UI;

    public class TestUI : TBUI
    {
        private GameObject Grid;
        private GameObject ContentBtn;
        private GameObject AddBtn;
        private GameObject RemoveBtn;
        private Text Title;
        
        public override void InitUI()
        {
            Grid = VM["grid"];
            ContentBtn = VM["contentbtn"];
            AddBtn = VM["add"];
            RemoveBtn = VM["remove"];
            Title = VM["title"].GetComponent<Text>();
            
            EventListener.Get(AddBtn).onClick = Add;
            EventListener.Get(RemoveBtn).onClick = Remove;
  
           EventListener.Get(gameObject).onClick = CloseUI;
        }

        public override void RefreshUI()
        {
            // Param is cast to string, so a non-string Param throws, and a null Param leaves the
            // title empty.
            Title.text = (string) Param;
            
        }
        
        void CloseUI(UnityEngine.EventSystems.PointerEventData data)
        {
            Close();
        }

        void Add(UnityEngine.EventSystems.PointerEventData data)
        {
            GameObject text = GameObject.Instantiate(ContentBtn);
            // The local position and scale are reset after parenting because the parent setter
            // keeps the world transform.
            text.transform.parent = Grid.transform;
            text.transform.localPosition = Vector3.zero;
            text.transform.localScale = Vector3.one;
            
            // The grid's height tracks its child count at 50 per child, so three children give a
            // 200 by 150 area.
            Grid.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(200,Grid.transform.childCount * 50);
       }
        
        void Remove(UnityEngine.EventSystems.PointerEventData data)
        {
           
            
        }

        public override UIKeys UIKey
        {
            get { return UIKeys.TestUI; }
        }
    }
