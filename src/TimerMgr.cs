/*
 * A singleton registry that owns every GameTimer by name and drives them; some caller must invoke
 * Updata each frame. Updata updates started timers and removes deleted ones. DelayDo builds
 * one-shot callbacks on top: each TimerDelayDo creates a single-tick GameTimer, runs its handler
 * once, then unregisters itself from the static delaydoDic. The TimerMgr constructor creates
 * delaydoDic, so TimerMgr.Ins must be accessed before the first DelayDo call; constructing any
 * GameTimer does this.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class TimerMgr
{
    Dictionary<string, GameTimer> timerDic;
    private static TimerMgr _ins;
    private float _timeDifference;//开始游戏时，时间差
    private float _timeDifference2;
    int _mainScene;
    public TimerMgr()
    {
        if (delaydoDic == null)
        {
            delaydoDic = new Dictionary<string, TimerDelayDo>();
           
        }
    }
    public static TimerMgr Ins
    {
        get
        {
            if (_ins == null)
            {
                _ins = new TimerMgr();
            }
            return _ins;
        }
    }
    public void Start()
    {
        _timeDifference = Time.realtimeSinceStartup;
    }
    /// <summary>
    /// 更新计时器
    /// </summary>
    public void Updata()
    {
        if (timerDic == null)
        {
            return;
        }
        if (timerDic.Count > 0)
        {
            GameTimer one = null;

            // Timers are copied into a list first because a handler run inside Update may add
            // timers to timerDic, which would break direct enumeration of the dictionary.
            List<GameTimer> tempList = new List<GameTimer>();
            foreach (GameTimer i in timerDic.Values)
            {
                if (i != null)
                {
                    tempList.Add(i);
                }
            }
            for (int i = 0; i < tempList.Count; i++)
            {
                GameTimer timer = tempList[i];
                if (timer.IsDelete)
                {
                    one = timer;
                }
                else if (timer.IsStart)
                {
                    timer.Update();
                }
            }
            // Only the last deleted timer found is removed per call. Other flagged timers are
            // skipped meanwhile and removed on later calls, one per call.
            if (one != null)
            {
                timerDic.Remove(one.timername);
            }
        }
    }
    /// <summary>
    /// 往Manager中添加timer
    /// </summary>
    public GameTimer AddTimer(string timername, GameTimer timer)
    {
        // Names must be non-empty and unique; a duplicate throws instead of replacing the timer.
        if (string.IsNullOrEmpty(timername))
        {
            throw new System.Exception("请输入一个timer名称，这个名称必须是唯一的");
        }
        if (timerDic == null)
        {
            timerDic = new Dictionary<string, GameTimer>();
        }
        bool isExist = timerDic.ContainsKey(timername);
        if (!isExist)
        {
            timerDic.Add(timername, timer);
        }
        else
        {
            throw new System.Exception("你输入的timer名称已经存在了,timerName=" + timername);
        }
        return timer;
    }
    /// <summary>
    /// 根据timer名称获得Timer实例
    /// </summary>
    public GameTimer GetTimer(string name)
    {
        // Throws for an unknown name, whereas deleteTimer ignores one.
        return timerDic[name];
    }
    public void deleteTimer(string name)
    {
        if (timerDic != null && timerDic.ContainsKey(name))
        {
            var timer = timerDic[name];
            timer.Stop();
            timerDic.Remove(name);
        }
    }

    static Dictionary<string, TimerDelayDo> delaydoDic;
    static int DelayDoIndex = 0;
    public static string DelayDo(string doname, GameTimer.TimeHandler handler, float delay)
    {
        // An increasing suffix keeps names unique. For example, "Load" passed twice gives "Load_0"
        // and then "Load_1". Callers keep the returned name to cancel the callback with
        // DeleteDelayDo.
        doname = doname + "_" + DelayDoIndex++;
        delaydoDic.Add(doname, new TimerDelayDo(doname, handler, delay));
        return doname;
    }
    public static void DeleteDelayDo(string doname)
    {
        if (string.IsNullOrEmpty(doname))
        {
            return;
        }
        if (delaydoDic.ContainsKey(doname))
        {
            TimerDelayDo once = delaydoDic[doname];
            once.Clear();
            delaydoDic.Remove(doname);
        }
    }
}
/// <summary>
/// 延迟执行函数
/// </summary>
class TimerDelayDo
{
    GameTimer.TimeHandler _handler;
    GameTimer _delaytimer;
    string _doName;
    /// <summary>
    /// Starts a one-tick timer at once, so the handler runs the given delay in real seconds after
    /// construction.
    /// </summary>
    public TimerDelayDo(string name, GameTimer.TimeHandler handler, float delay)
    {
        _handler = handler;
        _doName = name;
        _delaytimer = new GameTimer(delayHandler);
        _delaytimer.StartTimer(delay, 1);
    }
    /// <summary>
    /// With the handler cleared, a tick that still arrives does nothing. The flagged timer is then
    /// dropped by TimerMgr.Updata.
    /// </summary>
    public void Clear()
    {
        _handler = null;
        if (_delaytimer != null)
        {
            _delaytimer.Delete();
        }
    }
    /// <summary>
    /// Exceptions from the handler are logged so the entry is still removed from delaydoDic
    /// afterwards. Removal calls Clear, which also flags the timer for deletion.
    /// </summary>
    void delayHandler()
    {
        try
        {
            if (_handler != null)
            {
                _handler.Invoke();
                _handler = null;
            }
        }
        catch (Exception e)
        {
            Debug.LogError("延迟执行函数出错，doname=" + _doName + "\n" + e);
        }
        TimerMgr.DeleteDelayDo(_doName);
    }
}
