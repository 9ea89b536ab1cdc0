using System;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.Tools
{
    /// <summary>
    /// 延时任务执行
    /// </summary>
    public class DelayDo
    {
        /// <summary>
        /// 延时任务编号器
        /// </summary>
        private static long _identity = 0;

        /// <summary>
        /// 保存键值对
        /// </summary>
        private static Dictionary<string, DelayDoInfo> _nameAndInfoMapping = new Dictionary<string, DelayDoInfo>();

        /// <summary>
        /// 保存要清除的键值对
        /// </summary>
        private static List<string> _delList = new List<string>();

        /// <summary>
        /// 在time秒之后执行一个action,返回唯一值
        /// </summary>
        public static string DelayDoWithTime(string name, Action handler, float time)
        {
            //取一个新的名称
            string newName = name + "_" + _identity;
            // The counter suffix, after the last "_", keeps returned names unique, so one base name
            // can be scheduled many times, even one that ends in digits.
            _identity++;
            //保存延时任务列表，每帧遍历这个字典
            _nameAndInfoMapping.Add(newName, new DelayDoInfo(name, handler, time, Time.realtimeSinceStartup));
            return newName;

        }

        /// <summary>
        /// 删除延时任务
        /// </summary>
        /// <param name="name">DelayDoWithTime这个函数返回的名称</param>
        public static void DeleteDelayDo(string name)
        {
            // Deletion only marks the task; it is removed on a later tick, and unknown names are
            // ignored.
            if (_nameAndInfoMapping.ContainsKey(name))
                _nameAndInfoMapping[name].IsDelete = true;
        }

        /// <summary>
        /// 每帧遍历所有延时任务，当达到延时条件或者任务被删除则将任务清除出来
        /// </summary>
        public static void DoDelayDo()
        {
            //清除延时任务列表中的符合清除条件的任务
            foreach (string key in _delList)
            {
                // Removal runs at the start of the next tick, outside the loop, so the dictionary
                // is never changed while its keys are walked.
                _nameAndInfoMapping.Remove(key);
            }
            _delList.Clear();

            // Keys are copied first, so a task scheduled from inside a handler waits until the
            // next tick.
            List<string> keys = new List<string>(_nameAndInfoMapping.Keys);
            for (int i = 0; i < keys.Count; i++)
            {
                string name = keys[i];
                DelayDoInfo info = _nameAndInfoMapping[name];
                if (!info.IsComplete && !info.IsDelete)
                {
                    //尝试执行该任务
                    info.Do();
                }
                else
                {
                    // Finished or deleted tasks are queued and removed next tick, one tick after
                    // they complete.
                    _delList.Add(name);
                }

            }
        }
    }

    /// <summary>
    /// 执行信息保存
    /// </summary>
    public class DelayDoInfo
    {
        private string _name; //任务的名称
        private float _delayTime; //延时时间
        private Action _action; //将要执行的动作
        private float _startTime; //动作开始时间

        private int _alreadyRunTimes; //已经执行几次了
        private int _runTimes = 1; //执行几次

        private bool _isDelete; //任务是否被删除了

        /// <summary>
        /// 传入参数并初始化对象
        /// </summary>
        public DelayDoInfo(string name, Action handler, float time, float startTime, int runTimes = 1)
        {
            _name = name;
            _delayTime = time;
            _action = handler;
            _startTime = startTime;
            _runTimes = runTimes;
        }

        /// <summary>
        /// 任务名称
        /// </summary>
        public string Name
        {
            get { return _name; }
        }

        /// <summary>
        /// 延迟时间
        /// </summary>
        public float DelayTime
        {
            get { return _delayTime; }
        }

        /// <summary>
        /// 任务开始时间
        /// </summary>
        public float StartTime
        {
            get { return _startTime; }
        }

        /// <summary>
        /// 要执行的任务
        /// </summary>
        public Action Action
        {
            get { return _action; }
        }

        /// <summary>
        /// 此任务是否被删除
        /// </summary>
        public bool IsDelete
        {
            get { return _isDelete; }
            set { _isDelete = value; }
        }

        /// <summary>
        /// 执行任务
        /// </summary>
        public void Do()
        {
            // Strictly after the delay; runs at most runTimes times, with each run restarting the
            // wait.
            if (Time.realtimeSinceStartup > _startTime + _delayTime && _alreadyRunTimes < _runTimes)
            {
                _action();
                _alreadyRunTimes++;
                //等下一个延时任务
                _startTime = Time.realtimeSinceStartup;
            }
        }

        /// <summary>
        /// 此任务是否已经完成
        /// </summary>
        public bool IsComplete
        {
            get { return _alreadyRunTimes >= _runTimes; }
        }
    }
}
