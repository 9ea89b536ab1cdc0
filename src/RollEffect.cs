using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 获取金币特效脚本
/// </summary>
public class RollEffect : MonoBehaviour {
	
	/// <summary>
	/// The eff rect.
	/// </summary>
	public List<RectTransform> Children = new List<RectTransform>();
	
	/// <summary>
	/// The height.
	/// </summary>
	public float Height;
	
	/// <summary>
	/// The width.
	/// </summary>
	public float Width;
	
	/// <summary>
	/// The direct.
	/// </summary>
	public Dir Direct = Dir.up;
	
	public float RollDelta;
	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	/// <summary>
	/// Starts the roll.
	/// </summary>
	public void StartRoll ()
	{
		// Loop body is empty, so StartRoll has no effect.
		for (int i = 0; i < Children.Count; i++) {
			
		}
	}
	
	public enum Dir
	{
		up=1,down=2,left=3,right=4
	}
}
