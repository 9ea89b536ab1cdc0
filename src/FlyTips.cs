using UnityEngine;
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// 飘在屏幕上的浮显窗体
/// </summary>
public class FlyTips : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		
		// iTween moves the tip to (0, -23, 0) in 0.5 s, and the object is destroyed after 5 s.
		iTween.MoveTo (gameObject, new Vector3 (0, -23, 0), 0.5f);
		StartCoroutine (Hide ());
	}
	
	private IEnumerator Hide ()
	{
		yield return new WaitForSeconds (5f);
		Destroy (gameObject);
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}
