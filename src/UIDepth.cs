/*
 * Gives an object a fixed sort order. For UI, it ensures a Canvas that overrides sorting with
 * sortingOrder set to order, plus a GraphicRaycaster. It also sets every child Renderer to order +
 * 1, one above the canvas.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIDepth : MonoBehaviour
{
    public int order;

    private bool _needSetLayout = false;
    public bool isUI = true;
    public void Start()
    {
        // After OnEnable clears the flag, Start refreshes once and sets it. Further explicit Start
        // calls are skipped until OnEnable runs again.
        if (_needSetLayout)
        {
            return;
        }
        _needSetLayout = true;
        RefreshLayout();
    }
    void OnEnable()
    {
        _needSetLayout = false;
        RefreshLayout();
    }

    public void RefreshLayout()
    {
        if (isUI)
        {
            //设置UI的Layout
            //canvas
            Canvas c = GetComponent<Canvas>();
            if (c == null)
            {
                c = this.gameObject.AddComponent<Canvas>();
            }
            c.overrideSorting = true;
            c.sortingOrder = order;

            //Raycaster
            GraphicRaycaster g = GetComponent<GraphicRaycaster>();
            if (g == null)
            {
                g = this.gameObject.AddComponent<GraphicRaycaster>();
            }
        }

        //根据渲染的属性
        var allRender = GetComponentsInChildren<Renderer>();
        foreach (var t in allRender)
        {
            t.sortingOrder = order + 1;
        }
    }
}
