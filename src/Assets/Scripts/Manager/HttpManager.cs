using System;
using Assets.Scripts.DB;
using UnityEngine;
using System.Xml;
using Assets.Script.SystemQ.Socket.regMsg;
using Assets.scripts.core.eventw;

namespace Assets.Scripts.Manager
{
    /// <summary>
    /// Posts the login form once, then polls the request each frame and stores the server address,
    /// version and notice from the XML reply.
    /// </summary>
    public class HttpManager : MonoBehaviour
    {
        private WWW _www;
        private int _state;
        private static HttpManager _instance;
        private bool _needPost = true;
        /// <summary>
        /// When the last request failed; the form is posted again a second later.
        /// </summary>
        private float _errorTime;

        public static HttpManager Ins()
        {
            // The component that last started. Before any has, one is created with new, which has
            // no GameObject, so Start and Update never run on it.
            return _instance ?? (_instance = new HttpManager());
        }

        void Start()
        {
            _instance = this;
            // Cleared before posting so Update does not send a second request in the same frame.
            _needPost = false;
            Post();
        }

        private void Post()
        {
            // 999 marks a request in flight; Update only inspects the reply while this value
            // holds.
            _state = 999;
            WWWForm form = new WWWForm();
            form.AddField("pid", ServerConnectDb.Pid);
            form.AddField("uid", ServerConnectDb.Uid);
            form.AddField("version", ServerConnectDb.Version);
            form.AddField("session", ServerConnectDb.Session);
            // Key is the MD5 of pid, uid and the shared key, concatenated with no separator.
            string key = Utils.GetMd5(ServerConnectDb.Pid+ServerConnectDb.Uid + GameEnum.Md5Key);
            form.AddField("key", key);
            _www?.Dispose();
            _www = new WWW(ServerConnectDb.HttpUrl, form);
        }

        // Update is called once per frame
        void Update()
        {
            if (_needPost)
            {
                if (Time.realtimeSinceStartup - _errorTime < 1f)
                {
                    return;
                }
                Post();
                _needPost = false;
            }
            else
			if (_state==999)
			{
				// A request error re-arms _needPost, so the form is posted again a second later,
				// with no retry limit.
				if (_www.error!=null )
				{
					Debug.LogError("Http:"+_www.error);
					_needPost = true;
					_errorTime = Time.realtimeSinceStartup;
					return;
				}
				else
				if(_www.isDone==true)
				{
                    Debug.Log("http响应内容未解析" + _www.text);
                    // Leaves the polling state before parsing, so a parse exception does not
                    // re-run this block every frame.
                    _state = -1;
                    XmlDocument doc = new XmlDocument(); //XML文档   
                    // Null resolver stops the reply from loading external entities or DTDs.
                    doc.XmlResolver = null;
                    doc.LoadXml(_www.text);//将XML的文档解析成一个内存模型对象
                    Debug.Log("http响应内容已经解析" + _www.text);
                       
					//获取XML文档对象中的结点  
					string errorcode = doc.SelectSingleNode("response/errorcode").InnerText;
					if (Convert.ToInt32(errorcode)== GameEnum.Errorcode)
					{
						string pid = doc.SelectSingleNode("response/pid").InnerText;
						// Values are applied in order, so a missing node throws partway and leaves
						// earlier fields already updated.
						ServerConnectDb.Pid = Convert.ToInt32(pid);
						string roleid = doc.SelectSingleNode("response/roleid").InnerText;
						PlayerData.Ins.RoleID = Convert.ToInt64(roleid);
						string ip = doc.SelectSingleNode("response/ip").InnerText;
						SocketMgr.GetInstance().IpAddress = ip;
						string port = doc.SelectSingleNode("response/port").InnerText;
						SocketMgr.GetInstance().IpPort = Convert.ToInt32(port);
						string web = doc.SelectSingleNode("response/web").InnerText;
						ServerConnectDb.Web = web;
                        string version = doc.SelectSingleNode("response/version").InnerText;
                        ServerConnectDb.Version = version;
                        string notice = doc.SelectSingleNode("response/notice").InnerText;
                        ServerConnectDb.Notice = notice;

                        // Listeners may read ServerConnectDb and SocketMgr only after every field
                        // above has been set.
                        EventManager.Ins.dispatchEvent(new EventW(EventManager.HttpSucceed));
					}
					else
					{
                        Debug.LogError("HttpError:" + Convert.ToInt32(errorcode));
                        // Removed after a refused reply too, so the next click can add a new one.
                        Destroy(this);
					}
				}
			}
        }

        public void TestGame()
        {
            //加载场景MainUI
            TBSceneManager.LoadScene("MainUI");
        }

    }
}
