/*
 * Base event passed through EventDispatch: a name that selects the listeners and an optional
 * payload, null after construction.
 */
using System;
namespace Assets.scripts.core.eventw
{
    public class EventW
	{
		//前端和底层之间的消息
        public const string CONNECT_SUCCESS = "CONNECT_SUCCESS_EVENT";
        public const string STOP_GAME = "STOP_GAME_EVENT";

        public const string LOADING_SCENE_RES_COMPLETE = "LOADING_SCENE_RES_COMPLETE";
        public string EventName;
        /// <summary>
        /// With using System, Object here is System.Object.
        /// </summary>
        public Object Obj;

        public EventW(String en)
        {
            this.Obj = null;
            this.EventName = en;
        }
    }
}
