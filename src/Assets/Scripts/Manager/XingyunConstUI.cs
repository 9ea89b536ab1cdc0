namespace Assets.Scripts.Manager
{
    public class XingyunConstUI
    {
        /// <summary>
        /// Lucky-28 shot types as XingyunsaichangUI sends them and shows them per seat.
        /// </summary>
        public const int PlayerChooseGunOrNot_GiveUp = 1;//放弃
        public const int PlayerChooseGunOrNot_ExeGun = 2;//要求
        public const int PlayerChooseGunOrNot_NotExeGun = 3;//不要求
    }
}
