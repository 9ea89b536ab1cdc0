/*
 * Keeps four long counters and a Luckball flag in one instance, created on the first read of Ins;
 * until something assigns them they stay 0 and false.
 */
using Assets.Scripts.Manager;
using UnityEngine;
using Assets.Resources.Config;
using Assets.Scripts.Net;
using roommessage;
using resourcemessage;

namespace Assets.Scripts.DB
{
	/// <summary>
	/// Lazily created singleton, not thread-safe.
	/// </summary>
	public class XingyunnanduDB
	{
		public long OrdinaryNumber;
		public long SeniorNumber;
		public long MasterNumber;
		public long GrandMasterNumber;
		public bool Luckball;
	
		private static XingyunnanduDB _data;

		public static XingyunnanduDB Ins {
			get {
				if (_data == null) {
					
					_data = new XingyunnanduDB ();
				}
				return _data;
			}
		}
	}
}
