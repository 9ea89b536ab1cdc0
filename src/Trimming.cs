/*
 * Scrolls three images vertically by the same offset and wraps any that pass MaxH or MinH by three
 * image heights, so they loop as an endless strip. Each image's position is first shifted, then
 * passed through Reset.
 */
using UnityEngine;
using UnityEngine.UI;

public class Trimming : MonoBehaviour
{
    public float Height;

    public float MaxH;
    public float MinH;

    public Image Trim;
    public Image Trim2;
    public Image Trim3;
    public void Move(float value)
    {
        (Trim.transform as RectTransform).anchoredPosition = new Vector2((Trim.transform as RectTransform).anchoredPosition.x, (Trim.transform as RectTransform).anchoredPosition.y + value);
        (Trim2.transform as RectTransform).anchoredPosition = new Vector2((Trim2.transform as RectTransform).anchoredPosition.x, (Trim2.transform as RectTransform).anchoredPosition.y + value);
        (Trim3.transform as RectTransform).anchoredPosition = new Vector2((Trim3.transform as RectTransform).anchoredPosition.x, (Trim3.transform as RectTransform).anchoredPosition.y + value);
        (Trim.transform as RectTransform).anchoredPosition = Reset(value, (Trim.transform as RectTransform).anchoredPosition);
        (Trim2.transform as RectTransform).anchoredPosition = Reset(value, (Trim2.transform as RectTransform).anchoredPosition);
        (Trim3.transform as RectTransform).anchoredPosition = Reset(value, (Trim3.transform as RectTransform).anchoredPosition);
    }

    /// <summary>
    /// Checks only the edge in the direction of motion: with Height 100 and MaxH 150, an image at y
    /// 160 moving up wraps to -140.
    /// </summary>
    Vector2 Reset(float value,Vector2 v2)
    {
        if (value > 0)
        {
            if (v2.y > MaxH)
            {
                v2.y = v2.y - Height * 3;
            }
        }
        else if (value < 0)
        {
            if (v2.y < MinH)
            {
                v2.y = v2.y + Height * 3;
            }
        }
        return v2;
    }
}
