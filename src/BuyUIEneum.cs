/*
 * Integer constants for the three sale-duration levels and the currency codes that BuyUI compares
 * with a shop row's qmoneytype.
 */
using UnityEngine;

	public class BuyUIEneum
	{
		public const int OneLevel = 1;
		public const int TwoLevel = 2;
		public const int ThreeLevel = 3;

		public const int ItemSellTypeGold = 2;
		public const int ItemSellTypeDiamand =1;
        public const int ItemSellTypeRMB = 3;
    }
