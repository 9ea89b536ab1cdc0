/*
 * Shows a preview of the sprite whose resource path is passed as the open parameter, and closes
 * after a short delay when the background or the image is tapped.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;


//预览球桌更换UI
public class PreviewQiuzhuoUI : TBUI
{
	private string _qiuzhuoRes;
	public override UIKeys UIKey { get { return UIKeys.PreviewQiuzhuoUI; } }
	
	public override void InitUI() {
		transform.Find("blackbg").GetComponent<Button>().onClick.AddListener(_onClickClose);
		transform.Find("qiuzhuo").GetComponent<Button>().onClick.AddListener(_onClickClose);

	}

	void _onClickClose() {
		StartCoroutine(DelayClose());
	}
	IEnumerator DelayClose() {
		yield return new WaitForSeconds(0.15f);
		Close();
	}

	public override void RefreshUI()
	{
		// Param must be a string, or this cast throws.
		_qiuzhuoRes = (string)Param;

		transform.Find("qiuzhuo").GetComponent<Image>().sprite = LoadManager.Ins.LoadSprite(_qiuzhuoRes);
	}
}
