using UnityEngine;

/// <summary>
/// 物体延时启动
/// </summary>
public class DelayStart : MonoBehaviour
{
		/// <summary>
		/// The delay time.
		/// </summary>
		public float DelayTime;
		/// <summary>
		/// The effect.
		/// </summary>
		public GameObject Effect;
		private float StartTime;

		// Use this for initialization
		void Start ()
		{
				Effect.SetActive (false);
				// Uses real time, so timeScale does not affect the delay. Effect stays active once
				// shown.
				StartTime = Time.realtimeSinceStartup;
		}
	
		// Update is called once per frame
		void Update ()
		{
				if (Time.realtimeSinceStartup - StartTime > DelayTime) {
						Effect.SetActive (true);
				}
		}
}
