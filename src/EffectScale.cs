/*
 * Shows a combo badge image for 2 to 7, grows it to full size, then hides it after 1.5 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class EffectScale : MonoBehaviour {


    private int Num;

	// Use this for initialization
	void Start () {
	
	}

    /// <summary>
    /// Caps the count at 7, so SetNum(9) stores 7; values below 2 are kept, and the badge then
    /// shows nothing.
    /// </summary>
    public void SetNum(int num)
    {
        Num = num;
        if (Num > 7)
        {
            Num = 7;
        }
    }

    /// <summary>
    /// Runs on each activation, so SetNum must be called before SetActive(true).
    /// </summary>
    private void OnEnable()
    {
        if (Num >= 2 && Num <= 7)
        {
            // The count picks the sprite: 3 loads ".../player/3lianji".
            GetComponent<Image>().sprite = LoadManager.Ins.LoadSprite("Textures/ui/8ball/player/" + Num + "lianji");
            iTween.ScaleTo(this.gameObject, Vector3.one, 0.5f);
            StartCoroutine(Hide());
        }

    }


    IEnumerator Hide()
    {
        yield return new WaitForSeconds(1.5f);
        // Resetting the scale to zero lets the next activation grow from nothing again.
        transform.localScale = Vector3.zero;
        this.gameObject.SetActive(false);
    }

	// Update is called once per frame
	void Update () {
	
	}
}
