/*
 * A repeating or counted timer driven from outside. On construction each instance registers itself
 * with TimerMgr.Ins under a generated unique name, and TimerMgr.Updata calls Update only on
 * started, undeleted timers. StartTimer sets the period and tick count. Update fires the handler
 * once per elapsed period and, after the set count, stops and calls the finish handler. Stop and
 * Start pause and resume by shifting the start time past the paused span, while Delete only flags
 * the timer for the manager to drop.
 */
using UnityEngine;

public class GameTimer
{
    public delegate void TimeHandler();

    float starttime;
    public float delay;
    int curCount = 0;
    int count = 0;
    TimeHandler handler;
    TimeHandler finishhandler;
    public TimerMgr timerManager;
    public string timername;
    public bool IsStart = false;
    public bool IsDelete = false;
    static int timerIndex = 0;
    public GameTimer(TimeHandler handler, TimeHandler finishHandler = null)
    {
        timerIndex++;
        this.timername = "gametimer" + timerIndex;
        this.handler = handler;
        this.finishhandler = finishHandler;
        TimerMgr.Ins.AddTimer(timername, this);
    }

    public void Update()
    {
        if (!IsStart || IsDelete)
        {
            return;
        }
        float gap = Time.realtimeSinceStartup - starttime;
        if (gap >= delay)
        {
            // The start time advances by exactly one period, not to now, so a late frame keeps the
            // schedule. If several periods have passed, one more tick fires on each following
            // Update.
            starttime += delay;
            curCount++;
            if (handler != null)
            {
                handler.Invoke();
            }
            // A count of zero means repeat until stopped. Only reaching the count finishes the
            // timer; a timer resumed after it still stops at the next tick.
            if (curCount >= count && count > 0)
            {
                Stop();
                Finish();
            }
        }
    }
    public void StartTimer(float delay, int count = 0)
    {
        // A non-positive delay is ignored, leaving any earlier settings in place.
        if (delay <= 0)
        {
            return;
        }
        this.delay = delay;
        this.count = count;
        this.curCount = 0;
        starttime = Time.realtimeSinceStartup;
        IsStart = true;
    }
    public void Finish()
    {
        if (finishhandler != null)
        {
            finishhandler.Invoke();
        }
    }
    float stoptime = 0;
    float stopgap;
    public void Stop()
    {
        stoptime = Time.realtimeSinceStartup;
        this.IsStart = false;
    }
    /// <summary>
    /// 继续计时
    /// </summary>
    public void Start()
    {
        if (stoptime != 0)
        {
            stopgap = Time.realtimeSinceStartup - stoptime;
            starttime += stopgap;
            stoptime = 0;
            stopgap = 0;
        }
        this.IsStart = true;
    }
    public void Restart()
    {
        // Counts from now, so the periods spent stopped do not fire as catch-up ticks.
        starttime = Time.realtimeSinceStartup;
        this.IsStart = true;
    }
    public void Delete()
    {
        this.IsDelete = true;
    }
}
