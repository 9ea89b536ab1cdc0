using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using System.Collections;
using Assets.Scripts.DB;
using Assets.Scripts.Net.socket.worker;
using resourcemessage;
using Assets.scripts.core.eventw;
using UnityEngine.UI;

/// <summary>
/// 在线版八球台球
/// </summary>
public class MainUpdate : MonoBehaviour
{
    /// <summary>
    /// Cue object. Update moves it onto the white ball every frame, and DoRotateGunAndVirtual turns
    /// it to Angle about the y axis.
    /// </summary>
    public GameObject Gun;
    public EightMainUI MainUI;
    public GameObject WhiteBall;
    /// <summary>
    /// Every ball the simulation steps, the white ball included. StartBallPosion and
    /// HandleCollision address entries by index 0 to 15, while the rules and lookups use BallNum,
    /// where 16 is the white ball and 8 the black ball.
    /// </summary>
    public List<BallController> Balls;
    /// <summary>
    /// Power of the current shot: OnShot fills it from the slider and EightKickBall fills it from
    /// the server message.
    /// </summary>
    [HideInInspector]
    public float power;
    /// <summary>
    /// FixedUpdate sets it to true whenever it moves a ball, and Update clears it once no ball is
    /// moving or spinning. It is static, so every instance shares it, and UpdateVirtualBallAndLine
    /// does nothing while it is true.
    /// </summary>
    [HideInInspector]
    public static bool IsMoving;
    /// <summary>
    /// The six pocket centres built in SetData. FirstCollisionBall picks a pocket's effect and
    /// animation by exact float comparison with the same literals, so a coordinate changed here
    /// must be changed there as well.
    /// </summary>
    private List<Vector2> Pockets;
    /// <summary>
    /// Cushion outline built in SetData as one closed ring of points. FirstCollisionBall tests each
    /// point as a corner and each point with the next one as a segment, and the last point wraps
    /// round to the first.
    /// </summary>
    private List<Vector2> ConnerPoints;
    /// <summary>
    /// Aim direction in degrees, using the convention of GetAngle. It is truncated to four decimal
    /// places before it is sent, so the angle that goes to the server and the one simulated here
    /// are the same number.
    /// </summary>
    public float Angle = 0;
    /// <summary>
    /// Preview copy of the white ball. UpdateVirtualBallAndLine and IsCanShot overwrite its
    /// velocity and position and run it through FirstCollisionBall, so any caller of one must
    /// expect the other to have changed it.
    /// </summary>
    public BallController VirtualBall;
    public GameObject Line1;
    public GameObject Line2;
    public AudioManager AudioMgr;
    public Slider PowerSlider;
    public Slider PowerSlider1;
    public Text PowerValueTxt;
    public Trimming Trim;
    public HitBalls HBalls;
    public GameObject RuleUI;
    /// <summary>
    /// Outline points of the top-left corner pocket; SetData mirrors them into all four corners.
    /// </summary>
    private List<Vector2> ConnerPocketsPoints;
    /// <summary>
    /// Left half of the top side pocket's outline; SetData mirrors it in x and in y.
    /// </summary>
    private List<Vector2> SidePocketsPoints;
    private Vector2 SideCenterPoint;
    /// <summary>
    /// BallController on this same GameObject. UpdateVirtualBallAndLine uses it as a scratch copy
    /// of the ball the aim line hits, so the preview collision changes the copy and not the real
    /// ball.
    /// </summary>
    private BallController Ball2;
    /// <summary>
    /// Time the last touch began. A touch that ends less than 0.2 s later counts as a tap that aims
    /// the cue.
    /// </summary>
    private float LastTouchBeganTime;
    public GameObject Forbid;
    public GameObject VirtualCircle;
    public GameObject QiuGanAnim;
    /// <summary>
    /// Pocket effects, indexed 0 to 5 in the same order as Pockets. FirstCollisionBall and
    /// HideAllEffect expect six entries.
    /// </summary>
    public List<GameObject> JinDai_Eff;
    /// <summary>
    /// Text state shared by Update and HideBall. "该滚" asks Update to play DownBall's drop clip and
    /// "滚过" marks that clip as done. "在动", "该播", "已播" and "播过" step the power slider through one
    /// repositioning each time the balls stop.
    /// </summary>
    private string Zhuangtai;
    /// <summary>
    /// Cleared while balls move and set once the slider has been repositioned, so the repositioning
    /// happens only once per stop.
    /// </summary>
    private bool IsShowPower = false;
    /// <summary>
    /// Set by Update when the drop clip of DownBall ends. HideBall clears it for each new potted
    /// ball.
    /// </summary>
    private bool IsPlayBallDown = false;
    private bool IsAnimPlaying = false;
    /// <summary>
    /// Whichever turn event comes first clears it, so only the opening turn shows the first-turn
    /// tip.
    /// </summary>
    private bool _IsFirstTurn = true;//当前是否首杆击球
    public float PowerValue;
    /// <summary>
    /// The object ball that HideBall potted last. Update plays its drop clip and parks it in the
    /// rack slot for Incount.
    /// </summary>
    public GameObject DownBall;
    /// <summary>
    /// Count of object balls that BallDown has counted as potted. In Update it picks the clip
    /// BallLuo, BallLuo2 … BallLuo15 and the y of the rack slot; values outside 1 to 15 match no
    /// case and the state stays "该滚".
    /// </summary>
    public int Incount;
    /// <summary>
    /// Outcome of the round after the balls stop. Values are -1 unset, 0 a legal pot, 1 a legal
    /// shot without a pot of the shooter's own, 2 a foul, 3 the shooter loses and 4 the shooter
    /// wins. MoveingStop sends both 3 and 4 as code 3, with the opponent's or the player's own role
    /// id.
    /// </summary>
    private int _CurRoundResult;
    /// <summary>
    /// Order matters in Start. SetData must build Pockets and ConnerPoints, and StartBallPosion
    /// must fill the logical ball positions, before the first aim preview runs through
    /// FirstCollisionBall.
    /// </summary>
    void Start()
    {
        HideAllEffect();
        // The inspector value is replaced by the shared AudioManager instance, which the collision
        // and pocket sounds use.
        AudioMgr = AudioManager.Ins;

        Application.targetFrameRate = 50;  //屏幕帧率50
        SetData(); // 贝塞尔曲线
        // 设置虚拟球
        VirtualBall.State = Define.BallState.Normal;
        // Type VirtualBall keeps FirstCollisionBall from running the pocket pull and pocket entry
        // on the preview ball. It also makes that method skip the object named WhiteBall when
        // testing ball hits.
        VirtualBall.Type = Define.BallType.VirtualBall;
        // This component must exist on the same object, because UpdateVirtualBallAndLine writes
        // into it whenever the aim line meets a ball.
        Ball2 = GetComponent<BallController>();
        // 隐藏力度滑杆
        PowerSlider.value = 0;
        //Slider的按压，离开，拖动 的监听
        EventListener.Get(PowerSlider.gameObject).onUp = OnShot;
        EventListener.Get(PowerSlider.gameObject).onDown = OnPowerDown;
        EventListener.Get(PowerSlider.gameObject).onMove = OnPowerDown;

        //trim的拖动事件
        EventListener.Get(Trim.gameObject).onMove = OnMove;//拖动旁边的箭头，改变瞄准线
        // Releasing the trim arrow hands touch rotation back to Update; OnMove turns it off while
        // the arrow is dragged.
        EventListener.Get(Trim.gameObject).onUp = OnTrimArrowUp;

        //隐藏滑杆
        PowerSlider1.gameObject.SetActive(false);

        //开始摆球'
        StartBallPosion();

        // Must run before the FightType check below, which reads PlayerData.Ins.Type.
        Assets.Scripts.DB.PlayerData.Ins.Init();//游戏数据


        // First aim preview. It needs the table outline from SetData and the ball positions from
        // StartBallPosion.
        RotateGunAndVirtual();

        //加游戏结束回来事件
        EventManager.Ins.addEventListener("CMsgHandleStart", HandleResult);
        EventManager.Ins.addEventListener("CMsgPlayerBallInfo", RefreshGameInfo);
        EventManager.Ins.addEventListener("Forced_QuitGame", OpenQuitUI);
        EventManager.Ins.addEventListener("DoClearEvent", DoClearEvent);
        // In Player mode RuleUI is destroyed. Update handles aiming and the power slider only once
        // RuleUI compares as null, so in other modes those paths stay off while RuleUI exists.
        if (Assets.Scripts.DB.PlayerData.Ins.Type == PlayerData.FightType.Player)
        {
            UnityEngine.Object.Destroy(RuleUI);
            HBalls.ShowAllBalls(false);
        }
        else
        {
            HBalls.ShowAllBalls(true);
        }
        // The listeners added here are removed by RemoveEvent, which OnDestory calls after its own
        // four removals.
        AddEvent();
    }

    /// <summary>
    /// Opens the end screen with false, the same argument CheckAllIn passes when the table is
    /// cleared.
    /// </summary>
    private void OpenQuitUI(EventW e)
    {
        MainUI.ShowEndUI(true);
    }

    /// <summary>
    /// Gives the local player the turn and refreshes the border, as EightBallMyTurn does, but
    /// without the rest of that method's setup.
    /// </summary>
    public void Test()
    {
        Assets.Scripts.DB.PlayerData.Ins.IsShot = true;
        MainUI.RefreshBorder(20);
    }

    /// <summary>
    /// Removes every listener that Start and AddEvent registered; DoClearEvent reaches it through
    /// the "DoClearEvent" event.
    /// </summary>
    public void OnDestory()
    {
        EventManager.Ins.removeEventListener("CMsgHandleStart", HandleResult);
        EventManager.Ins.removeEventListener("CMsgPlayerBallInfo", RefreshGameInfo);
        EventManager.Ins.removeEventListener("Forced_QuitGame", OpenQuitUI);
        EventManager.Ins.removeEventListener("DoClearEvent", DoClearEvent);
        RemoveEvent();
    }

    private void DoClearEvent(EventW e)
    {
        OnDestory();
    }

    /// <summary>
    /// Coroutine that runs once a second. While it is the local player's turn it truncates Angle to
    /// four decimals and sends it scaled by 10000; for example, 123.456789 is sent as 1234567 and
    /// Angle is stored back as 123.4567.
    /// </summary>
    private IEnumerator SendAngle()
    {
        while (true)
        {
            if (Assets.Scripts.DB.PlayerData.Ins.IsShot)
            {
                int intAngle = (int)(Angle * 10000);
                Angle = intAngle / (float)(10000);
                Assets.Script.SystemQ.Socket.worker.LoginMsgMgr.Ins.GameAction(Define.GameResult.Angle, intAngle, 0, 0, 0);
            }
            yield return new WaitForSeconds(1.0f);
        }
    }

    private void RefreshGameInfo(EventW e)
    {

    }
    void Update()
    {//球在动 隐藏力度条
        // Drop animation for a potted ball. PlayQueued is called every frame while the state is
        // "该滚"; once the clip for the current Incount is no longer playing, the ball goes to its
        // slot and the state turns to "滚过", which stops this block. The slots sit at x -1.37, with
        // y rising about 0.07 per ball from -0.62 for the first to 0.37 for the fifteenth.
        if (Zhuangtai == "该滚" && !IsPlayBallDown)
        {
            DownBall.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
            DownBall.transform.localPosition = new Vector3(-1.37f, 0.1f, 0.5f);
            DownBall.gameObject.SetActive(true);
            if (Incount == 1)
            {
                DownBall.GetComponent<Animation>().PlayQueued("BallLuo");
                if (!DownBall.GetComponent<Animation>().IsPlaying("BallLuo"))
                {
                    // Writing the BallController position, not the transform, is what keeps the
                    // ball in its slot, because FixedUpdate copies every ball's position into its
                    // transform.
                    DownBall.GetComponent<BallController>().position = new Vector2(-1.37f, -0.62f);
                    Zhuangtai = "滚过";
                    IsPlayBallDown = true;
                }
            }
            else if (Incount == 2)
            {
                DownBall.GetComponent<Animation>().PlayQueued("BallLuo2");
                if (!DownBall.GetComponent<Animation>().IsPlaying("BallLuo2"))
                {
                    DownBall.GetComponent<BallController>().position = new Vector2(-1.37f, -0.546f);
                    Zhuangtai = "滚过";
                    IsPlayBallDown = true;
                }
            }
            else if (Incount == 3)
            {
                DownBall.GetComponent<Animation>().PlayQueued("BallLuo3");
                if (!DownBall.GetComponent<Animation>().IsPlaying("BallLuo3"))
                {
                    DownBall.GetComponent<BallController>().position = new Vector2(-1.37f, -0.476f);
                    Zhuangtai = "滚过";
                    IsPlayBallDown = true;
                }
            }
            else if (Incount == 4)
            {
                DownBall.GetComponent<Animation>().PlayQueued("BallLuo4");
                if (!DownBall.GetComponent<Animation>().IsPlaying("BallLuo4"))
                {
                    DownBall.GetComponent<BallController>().position = new Vector2(-1.37f, -0.405f);
                    Zhuangtai = "滚过";
                    IsPlayBallDown = true;
                }
            }
            else if (Incount == 5)
            {
                DownBall.GetComponent<Animation>().PlayQueued("BallLuo5");
                if (!DownBall.GetComponent<Animation>().IsPlaying("BallLuo5"))
                {
                    DownBall.GetComponent<BallController>().position = new Vector2(-1.37f, -0.33f);
                    Zhuangtai = "滚过";
                    IsPlayBallDown = true;
                }
            }
            else if (Incount == 6)
            {
                DownBall.GetComponent<Animation>().PlayQueued("BallLuo6");
                if (!DownBall.GetComponent<Animation>().IsPlaying("BallLuo6"))
                {
                    DownBall.GetComponent<BallController>().position = new Vector2(-1.37f, -0.26f);
                    Zhuangtai = "滚过";
                    IsPlayBallDown = true;
                }
            }
            else if (Incount == 7)
            {
                DownBall.GetComponent<Animation>().PlayQueued("BallLuo7");
                if (!DownBall.GetComponent<Animation>().IsPlaying("BallLuo7"))
                {
                    DownBall.GetComponent<BallController>().position = new Vector2(-1.37f, -0.19f);
                    Zhuangtai = "滚过";
                    IsPlayBallDown = true;
                }
            }
            else if (Incount == 8)
            {
                DownBall.GetComponent<Animation>().PlayQueued("BallLuo8");
                if (!DownBall.GetComponent<Animation>().IsPlaying("BallLuo8"))
                {
                    DownBall.GetComponent<BallController>().position = new Vector2(-1.37f, -0.12f);
                    Zhuangtai = "滚过";
                    IsPlayBallDown = true;
                }
            }
            else if (Incount == 9)
            {
                DownBall.GetComponent<Animation>().PlayQueued("BallLuo9");
                if (!DownBall.GetComponent<Animation>().IsPlaying("BallLuo9"))
                {
                    DownBall.GetComponent<BallController>().position = new Vector2(-1.37f, -0.05f);
                    Zhuangtai = "滚过";
                    IsPlayBallDown = true;
                }
            }
            else if (Incount == 10)
            {
                DownBall.GetComponent<Animation>().PlayQueued("BallLuo10");
                if (!DownBall.GetComponent<Animation>().IsPlaying("BallLuo10"))
                {
                    DownBall.GetComponent<BallController>().position = new Vector2(-1.37f, 0.02f);
                    Zhuangtai = "滚过";
                    IsPlayBallDown = true;
                }
            }
            else if (Incount == 11)
            {
                DownBall.GetComponent<Animation>().PlayQueued("BallLuo11");
                if (!DownBall.GetComponent<Animation>().IsPlaying("BallLuo11"))
                {
                    DownBall.GetComponent<BallController>().position = new Vector2(-1.37f, 0.09f);
                    Zhuangtai = "滚过";
                    IsPlayBallDown = true;
                }
            }
            else if (Incount == 12)
            {
                DownBall.GetComponent<Animation>().PlayQueued("BallLuo12");
                if (!DownBall.GetComponent<Animation>().IsPlaying("BallLuo12"))
                {
                    DownBall.GetComponent<BallController>().position = new Vector2(-1.37f, 0.16f);
                    Zhuangtai = "滚过";
                    IsPlayBallDown = true;
                }
            }
            else if (Incount == 13)
            {
                DownBall.GetComponent<Animation>().PlayQueued("BallLuo13");
                if (!DownBall.GetComponent<Animation>().IsPlaying("BallLuo13"))
                {
                    DownBall.GetComponent<BallController>().position = new Vector2(-1.37f, 0.23f);
                    Zhuangtai = "滚过";
                    IsPlayBallDown = true;
                }
            }
            else if (Incount == 14)
            {
                DownBall.GetComponent<Animation>().PlayQueued("BallLuo14");
                if (!DownBall.GetComponent<Animation>().IsPlaying("BallLuo14"))
                {
                    DownBall.GetComponent<BallController>().position = new Vector2(-1.37f, 0.3f);
                    Zhuangtai = "滚过";
                    IsPlayBallDown = true;
                }
            }
            else if (Incount == 15)
            {
                DownBall.GetComponent<Animation>().PlayQueued("BallLuo15");
                if (!DownBall.GetComponent<Animation>().IsPlaying("BallLuo15"))
                {
                    DownBall.GetComponent<BallController>().position = new Vector2(-1.37f, 0.37f);
                    Zhuangtai = "滚过";
                    IsPlayBallDown = true;
                }
            }
        }

        // The cue model slides back with the power slider: x is -0.1 times the slider value, so a
        // value of 2.5 draws it back to -0.25.
        QiuGanAnim.transform.localPosition = new Vector3(-0.5f * PowerSlider.value / 5, 0, 0);

        // IsMoving stays true until every ball on the table stops moving and spinning, as
        // FixedUpdate counts them. The stop handling below runs once, on the frame that movement ends.
        if (IsMoving)
        {
            // While anything moves, IsShowPower is cleared so the slider is set up again at the
            // next stop.
            Zhuangtai = "在动";
            IsShowPower = false;

            // Cleared first and set again only if the loop finds a ball that is not DownTable and
            // is still moving or spinning.
            IsMoving = false;
            for (int i = 0; i < Balls.Count; i++)
            {
                if (Balls[i].GetComponent<BallController>().State != Define.BallState.DownTable && Balls[i].GetComponent<BallController>().IsMovingorSpining)
                {
                    IsMoving = true;
                    break;
                }
            }
            if (!IsMoving)
            {
                //停止后需要做的事情
                Assets.Scripts.GameLog.AddLog("MoveingStop");
                // The aim refresh runs here because IsMoving is false by now, and
                // UpdateVirtualBallAndLine returns early while it is true. MoveingStop then
                // applies the rules to the shot that just ended.
                RotateGunAndVirtual();
                ShowVirtual(true);
                ShowMyBallEffect();
                MoveingStop();
            }
        }
        if (!IsMoving)
        {
            // HideBall sets GameType on every pot. Only IsLianji values above 1 clear it, and only
            // 2, which marks a potted white ball, frees the white ball for placing. With 0 or 1
            // the flag stays set.
            if (Assets.Scripts.DB.PlayerData.Ins.GameType && Assets.Scripts.DB.PlayerData.Ins.IsLianji > 1)
            {
                Assets.Scripts.DB.PlayerData.Ins.GameType = false;
                if (Assets.Scripts.DB.PlayerData.Ins.IsLianji == 2)
                {
                    WhiteBallFree(WhiteBall);
                    MainUI.ShowMoveBall(WhiteBall.GetComponent<BallController>().position);
                }
            }
            // Slider setup and aim input run only while PlayerData.IsShowNine is off and RuleUI is
            // gone.
            if (!PlayerData.IsShowNine && !RuleUI)
            {
                // After a stop the state goes to "该播" (slider moved to -590, -50) and then "已播",
                // and on the next frame to "播过". IsShowPower stays true until balls move again, so
                // the move is not repeated.
                if (Zhuangtai == "已播")
                {
                    Zhuangtai = "播过";
                }
                else if (!IsShowPower)
                {
                    Zhuangtai = "该播";
                }
                if (Zhuangtai == "该播")
                {
                    PowerSlider.transform.localPosition = new Vector3(-590f, -50f, 0f);
                    Zhuangtai = "已播";
                    if (!IsShowPower)
                    {
                        IsShowPower = true;
                    }
                }

                //判断如果白球在滚动，球杆不能随球的移动而移动
                if (Input.GetMouseButton(0) && PlayerData.IsQiuGanRotate)
                {
                    // A mouse held outside |x| 1.24 or |z| 0.70 in world space ends Update for
                    // this frame. That skips the touch handling and also the cue position sync at
                    // the end.
                    Vector3 moveposition = Input.mousePosition;
                    Vector3 worldPosition = Camera.main.ScreenToWorldPoint(moveposition);
                    if ((Mathf.Abs(worldPosition.x) > 1.24f) || ((Mathf.Abs(worldPosition.z) > 0.70f)))
                    {
                        return;
                    }
                }


                // Touch aiming works only while IsQiuGanRotate is true. OnPowerDown and OnMove
                // turn it off while the slider or the trim arrow is in use.
                if (Input.touchCount > 0 && PlayerData.IsQiuGanRotate)
                {
                    Touch touch = Input.GetTouch(0);

                    // A moving finger rotates the cue unless the white ball is being placed; any
                    // other touch goes to the tap handling below.
                    if (touch.phase == TouchPhase.Moved && !Assets.Scripts.DB.PlayerData.Ins.IsMoveWhiteBall)//如果球杆事一个背景界面 球杆不能息争旋转 bug11591//如果可移动的白球是大屏显示的时候也不能旋转
                    {
                        //bug11821  规定台面区域旋转球杆
                        Vector2 tp = Input.GetTouch(0).position;
                        
                        //微调
                        Vector3 worldP= Camera.main.ScreenToWorldPoint(tp);
                        // Drags count only inside |x| ≤ 1.24, the same table limit the mouse check
                        // uses.
                        if (Mathf.Abs(worldP.x) <= 1.24f)
                        {

                            // The signs are flipped by which side of the white ball the finger is
                            // on: y when the finger is at a smaller x, and x when it is at a
                            // larger z.
                            Vector2 TouchMoveDeltaPositon = Input.GetTouch(0).deltaPosition;
                            //为了适应竖版游戏，vartical需要对Y轴取反，因为横版玩家正前方为纵轴，在竖版中相当于横轴；反之亦然
                            if (worldP.x < WhiteBall.transform.localPosition.x)
                            {
                                TouchMoveDeltaPositon.y = (TouchMoveDeltaPositon.y) * -1;
                            }
                            if (worldP.z > WhiteBall.transform.localPosition.z)
                            {
                                TouchMoveDeltaPositon.x = (TouchMoveDeltaPositon.x) * -1;
                            }
                            
                            // Takes the component with the smaller magnitude; a delta of (10, 2)
                            // gives 2, and a tie gives x.
                            float resultTouch =
                                (Mathf.Abs(TouchMoveDeltaPositon.x) > Mathf.Abs(TouchMoveDeltaPositon.y))
                                    ? TouchMoveDeltaPositon.y
                                    : TouchMoveDeltaPositon.x;

                            // Rotation needs the local turn (IsShot) and the trim control to be
                            // visible.
                            if (Assets.Scripts.DB.PlayerData.Ins.IsShot && this.MainUI.TrimGo.activeSelf)
                            {
                                // Each unit of the chosen delta turns the cue half a degree. A
                                // result of 6 takes Angle from 1 to -2, which wraps to 358; only
                                // values below 0 wrap, once, by adding 360.
                                Angle -= resultTouch / 2;
                                if (Angle < 0)
                                    Angle += 360;
                                RotateGunAndVirtual();
                            }
                        }
                    }
                    else
                    {
                        //当按住手指，检测当前手指与屏幕最近的物体是否为球桌，若是，则输入角度数作为球桌的角度
                        if (Input.GetTouch(0).phase == TouchPhase.Began)
                        {
                            // Start of a possible tap, compared with the time the touch ends.
                            LastTouchBeganTime = Time.realtimeSinceStartup;
                        }
                        else
                        {
                            //当手指拖起，检测拖起时时间与上一次按下时间的时间差，如果大于一定值，则按压时间过长，不操作
                            if (Input.GetTouch(0).phase == TouchPhase.Ended)
                            {
                                float timeX = Time.realtimeSinceStartup - LastTouchBeganTime;
                                // A tap shorter than 0.2 s aims the cue straight at the tapped
                                // point; longer presses change nothing.
                                if (timeX<0.2f)
                                {
                                    Vector2 touchPosition = Input.GetTouch(0).position;
                                    Vector3 ww1 = WhiteBall.transform.localPosition;
                                    Vector3 touchs2 = Camera.main.ScreenToWorldPoint(touchPosition);
                                    if (Assets.Scripts.DB.PlayerData.Ins.IsShot && this.MainUI.TrimGo.activeSelf)
                                    {
                                        // GetAngle measures from the white ball to the tapped
                                        // world point, in the same convention calculateShot turns
                                        // back into a velocity.
                                        Angle = GetAngle(ww1, touchs2);
                                        RotateGunAndVirtual();
                                    }
                                }
                               
                            }
                        }

                    }

                }
            }
        }

        // The cue is put back on the white ball every frame, while balls roll as well.
        Gun.transform.localPosition = WhiteBall.transform.localPosition;
    }

    /// <summary>
    /// Puts the white ball back in play for placing. It gets full scale, is made active and is set
    /// to Normal state so collisions test it again; effects are cleared, the aim is rebuilt and the
    /// placement background is shown.
    /// </summary>
    private void WhiteBallFree(GameObject go)
    {
        go.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        go.SetActive(true);
        HideAllEffect();
        go.GetComponent<BallController>().State = Define.BallState.Normal;
        RotateGunAndVirtual();
        MainUI.MoveBallBg.SetActive(true);
    }

    /// <summary>
    /// Only in the IsSelf case: the end screen opens once no ball other than BallNum 16 is still
    /// Normal. With an empty Balls list it opens at once.
    /// </summary>
    public void CheckAllIn()
    {
        if (Assets.Scripts.DB.PlayerData.Ins.IsSelf)
        {
            bool isAllIn = true;
            foreach (BallController ball in Balls)
            {
                if (ball.State == Define.BallState.Normal && ball.BallNum != 16)
                {
                    isAllIn = false;
                    break;
                }
            }
            if (isAllIn)
            {
                MainUI.ShowEndUI(false);
            }
        }
    }
    /// <summary>
    /// Truncates Angle toward zero to four decimals (45.123456 becomes 45.1234) before updating,
    /// the same rounding OnShot and SendAngle use. DoRotateGunAndVirtual is the variant without
    /// rounding, used for angles from the AI or the server.
    /// </summary>
    public void RotateGunAndVirtual()
    {
        int intAngle = (int)(Angle * 10000);
        Angle = intAngle / (float)(10000);
        DoRotateGunAndVirtual();
    }
    /// <summary>
    /// Turns the cue, rebuilds the preview, and then checks the white ball's spot with
    /// MainUI.MoveBallCanEnd.
    /// </summary>
    public void DoRotateGunAndVirtual()
    {
        //两者保持一致
        Gun.transform.localRotation = Quaternion.AngleAxis(Angle, new Vector3(0, 1, 0));
        //角度不一样 向量一样
        UpdateVirtualBallAndLine(Angle, WhiteBall.GetComponent<BallController>());

        // When MainUI rejects the white ball's spot, the placement background and the wrong marker
        // are shown. OnShot will not shoot while that marker is active.
        if (!MainUI.MoveBallCanEnd(WhiteBall.GetComponent<BallController>().position))
        {
            if (MainUI.MoveBallBg || MainUI.MoveBallWrong)
            {
                MainUI.MoveBallBg.SetActive(true);
                MainUI.MoveBallWrong.SetActive(true);
            }
        }
        else
        {
            MainUI.MoveBallWrong.SetActive(false);
        }
    }

    /// <summary>
    /// Showing turns on only the cue; the virtual ball and the lines come back when
    /// UpdateVirtualBallAndLine finds a first hit. Hiding turns all four off.
    /// </summary>
    public void ShowVirtual(bool b)
    {
        if (b)
        {
            Gun.SetActive(b);
        }
        else 
        {
            Gun.SetActive(b);
            VirtualBall.gameObject.SetActive(b);
            Line2.SetActive(b);
            Line1.SetActive(b);
        }
    }


    //计算角度
    public float GetAngle(Vector3 startPositon, Vector3 endPostion)
    {
        // Heading from start to end in the x–z plane, in degrees from 0 up to 360, counted from +x
        // and growing toward -z; 57.29747 converts radians to degrees. Examples: an end point
        // toward +x gives 0, toward -z gives 90, toward -x gives 180 and toward +z gives 270.
        // Equal points give a zero vector, and the result is NaN.
        float dz = endPostion.z - startPositon.z;
        float dx = endPostion.x - startPositon.x;
        Vector2 direction = new Vector2(dx, dz);
        direction = direction.normalized;
        float angle = 57.29747f * Mathf.Acos(direction.x / direction.magnitude);
        if (endPostion.z > startPositon.z)
        {
            angle = 360 - angle;
        }
        return angle;
    }
    /// <summary>
    /// Highlights the local player's group, and only on their turn. ShotBall 6 lights every ball
    /// numbered below 8 and ShotBall 7 every ball numbered above 8; any other ShotBall value lights
    /// nothing.
    /// </summary>
    public void ShowMyBallEffect()
    {
        if (!Assets.Scripts.DB.PlayerData.Ins.IsShot)
            return;
        for (int i = 0; i < Balls.Count; i++)
        {
            if (Assets.Scripts.DB.PlayerData.Ins.ShotBall == 6)
            {
                if ((Balls[i].BallNum < 8) && Balls[i].BallEffect != null)
                    Balls[i].BallEffect.SetActive(true);
            }
            else if (Assets.Scripts.DB.PlayerData.Ins.ShotBall == 7)
            {
                if (Balls[i].BallNum > 8 && Balls[i].BallEffect != null)
                    Balls[i].BallEffect.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Turns off every ball highlight and every pocket effect, skipping null entries. calculateShot
    /// calls it so no highlight stays on during a shot.
    /// </summary>
    public void HideAllEffect()
    {
        for (int i = 0; i < Balls.Count; i++)
        {
            if (Balls[i].BallEffect != null)
                Balls[i].BallEffect.SetActive(false);
        }

        for (int j = 0; j < JinDai_Eff.Count; j++)
        {
            if (JinDai_Eff[j] != null)
                JinDai_Eff[j].SetActive(false);
        }
    }

    /// <summary>
    /// Places Line1 on the white ball, turned to Angle, and stretches its "line" child. The x scale
    /// is len / 10 and the child is shifted by half of len along x; len 0.5 gives a scale of 0.05
    /// and an offset of 0.25.
    /// </summary>
    private void SetVirtualLine(float len)
    {
        Line1.transform.localRotation = Quaternion.AngleAxis(Angle, new Vector3(0, 1, 0));
        Line1.transform.localPosition = new Vector3(WhiteBall.GetComponent<BallController>().position.x, 0,
                    WhiteBall.GetComponent<BallController>().position.y);

        Transform trans = Line1.transform.FindChild("line");
        trans.localScale = new Vector3(len / 10, trans.localScale.y, trans.localScale.z);
        trans.transform.localPosition = new Vector3(trans.transform.localScale.x * 5, trans.transform.localPosition.y, trans.transform.localPosition.z);
    }

    //更新虚拟球和线的位置
    private void UpdateVirtualBallAndLine(float angle, BallController ball)
    {

        // Fires VirtualBall from the white ball at unit speed along angle and asks
        // FirstCollisionBall for its first hit within 1000 time units; at speed 1 the hit time
        // equals the distance travelled. If nothing is hit, the guide objects keep their previous
        // state.
        if (IsMoving)
            return;

        // No preview while the white ball is being placed; the cue and lines keep their last pose.
        if (Assets.Scripts.DB.PlayerData.Ins.IsMoveWhiteBall)
        {
            return;
        }

        // A unit vector along +x turned by angle, so velocity times time gives a distance
        // directly.
        VirtualBall.velocity = new Vector2(1, 0);
        VirtualBall.RotateVelocity(angle);
        VirtualBall.position.x = ball.position.x;
        VirtualBall.position.y = ball.position.y;

        //3.求出虚拟白球和所有球的碰撞时间 求出第一次碰撞 并返回第一次碰撞的信息
        Define.BallCollision result = FirstCollisionBall(VirtualBall, 1000);

        if (result != null)
        {
            VirtualBall.gameObject.SetActive(true);

            //求虚线的长度
            float lineLength = 0f; 

            // 第一次碰撞时虚拟球的位置 = 虚拟球的位置+ 虚拟球方向位置*碰撞时间
            VirtualBall.position.x += VirtualBall.velocity.x * result.time*1.01f;
            // The ghost is moved 1 % past the contact time. Contact at time 0.5 puts it 0.505 from
            // the white ball.
            VirtualBall.position.y += VirtualBall.velocity.y * result.time * 1.01f;

            //线的长度 = 主白球和碰撞时虚拟球的位置的距离 - 白球 和碰撞对象的半径 - 直径长度
            Vector2 vv = new Vector2(VirtualBall.position.x - ball.position.x, VirtualBall.position.y - ball.position.y);
            // The guide line stops short of the ghost by 0.04. Continuing the example, (0.505 −
            // 0.04) × 1.01 ≈ 0.470.
            lineLength = (vv.magnitude - (0.02f + 0.02f)) * 1.01f;

            //根据长度画跟白球的线
            SetVirtualLine(lineLength);

            //移动虚线球的位置到碰撞处
            VirtualBall.gameObject.transform.localPosition = new Vector3(VirtualBall.position.x, 0.06f, VirtualBall.position.y);

            //ball2的虚线对象
            GameObject ball2LineObj=VirtualBall.transform.FindChild("line").gameObject;

            if (result.Type == Define.CollisionType.BallBall)
            {
                // Line2, the target ball's path, starts at the ball the aim line meets.
                Line2.transform.localPosition = new Vector3(result.ball2.position.x, 0.05f, result.ball2.position.y);
            
                // isForbidden is true when the first ball in the aim line is not a legal target.
                // The forbid marker then replaces the target circle.
                bool isForbidden = !IsMyBall(result.ball2.BallNum);
                VirtualCircle.SetActive(!isForbidden);
                Forbid.SetActive(isForbidden);

                // The real target ball is copied into Ball2 and result.ball2 is pointed at the
                // copy, so HandleCollisionBallBall gives the preview velocities without changing
                // the ball on the table. VirtualBall's velocity is changed, and it becomes the
                // white ball's path after contact.
                Ball2.position.x = result.ball2.position.x;
                Ball2.position.y = result.ball2.position.y;
                Ball2.velocity.x = result.ball2.velocity.x;
                Ball2.velocity.y = result.ball2.velocity.y;
                result.ball2 = Ball2;
                //得到碰撞后两个主白球跟虚拟球的x跟y的速度
                ColliderFunction.HandleCollisionBallBall(result);
                // Speed of the white ball after the preview contact; 0.02 or less counts as
                // stopping dead, and its path line is hidden.
                float virtualSpeed = Mathf.Sqrt((VirtualBall.velocity.x * VirtualBall.velocity.x) + (VirtualBall.velocity.y * VirtualBall.velocity.y));
                if (Mathf.Abs(virtualSpeed) <= 0.02f)
                {
                    if (ball2LineObj)
                    {
                        ball2LineObj.SetActive(false);
                    }
                }
                else
                {
                    ball2LineObj.SetActive(true);
                    // Heading of the white ball's new path, using the same sign rule as GetAngle:
                    // a positive y turns the angle into 360 minus it.
                    float virtualAngle = 57.29747f * Mathf.Acos(VirtualBall.velocity.x / VirtualBall.velocity.magnitude);
                    if (VirtualBall.velocity.y > 0f)
                    {
                        virtualAngle = 360f - virtualAngle;
                    }
                    VirtualBall.transform.localRotation = Quaternion.AngleAxis(virtualAngle, new Vector3(0, 1, 0));
                    // Speeds below 0.6 are raised to 0.6 so the path line keeps a visible length.
                    // Speed 0.8 gives scale 0.96 and offset 9.6; speed 0.3 becomes 0.6 and gives
                    // 0.72 and 7.2.
                    if (Mathf.Abs(virtualSpeed) <= 0.6f)
                    {
                        virtualSpeed = 0.6f;
                    }
                    ball2LineObj.transform.localScale = new Vector3(Mathf.Abs(virtualSpeed) * 1.2f, 1f, 0.21f);
                    ball2LineObj.transform.localPosition = new Vector3(Mathf.Abs(virtualSpeed) * 12f, 0f, 0f);
                }
                // Line2 is pointed along the copied target's outgoing velocity, with the same
                // angle rule as above.
                if (Ball2.velocity.magnitude == 0f)
                {
                    Line2.SetActive(false);
                }
                else
                {
                    Line2.SetActive(true);
                    float ball2Angle = 57.29747f * Mathf.Acos(Ball2.velocity.x / Ball2.velocity.magnitude);
                    if (Ball2.velocity.y > 0f)
                    {
                        ball2Angle = 360f - ball2Angle;
                    }
                    Line2.transform.localRotation = Quaternion.AngleAxis(ball2Angle, new Vector3(0, 1, 0));
                }
                // Line2's visibility ends up set from isForbidden alone; when it shows, it keeps
                // the rotation set above.
                Line2.SetActive(!isForbidden);
                Line1.SetActive(true);
            }
            else
            {
                // The first hit is a cushion, so there is no target ball: the circle shows, and
                // the forbid marker and both ball path lines are hidden.
                VirtualCircle.SetActive(true);
                Forbid.SetActive(false);
                Line2.SetActive(false);
                Line1.SetActive(true);
                ball2LineObj.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Decides whether a ball is a legal first target for the aim preview.
    /// </summary>
    private bool IsMyBall(int num)
    {
        bool isMine = true;
        // ShotBall 0 means the groups are not yet assigned, and every ball counts as legal.
        if (Assets.Scripts.DB.PlayerData.Ins.ShotBall != 0)
        {
            // A ball in Main_Balls is legal only on the local turn and any other ball only on the
            // opponent's turn. For example, on the local turn with Main_Balls {3, 5}, ball 3 is
            // legal and ball 12 is not.
            if (Assets.Scripts.DB.PlayerData.Ins.Main_Balls.Contains(num))
            {
                isMine = Assets.Scripts.DB.PlayerData.Ins.IsShot;
            }
            else
            {
                isMine = !Assets.Scripts.DB.PlayerData.Ins.IsShot;
            }
            // Ball 8 overrides this. It is legal only when the list of the side at the table is
            // empty: Main_Balls on the local turn, Other_Balls otherwise.
            if (num == 8)
            {
                if ((Assets.Scripts.DB.PlayerData.Ins.Main_Balls.Count == 0) && Assets.Scripts.DB.PlayerData.Ins.IsShot)
                {
                    isMine = true;
                }
                else if ((Assets.Scripts.DB.PlayerData.Ins.Other_Balls.Count == 0) && !Assets.Scripts.DB.PlayerData.Ins.IsShot)
                {
                    isMine = true;
                }
                else
                {
                    isMine = false;
                }
            }
        }
        return isMine;
    }
    /// <summary>
    /// Each step covers 0.02 s. The loop finds the earliest collision within the time left, moves
    /// every moving ball up to that moment, resolves the collision and repeats with what remains.
    /// </summary>
    void FixedUpdate()
    {
        float _LostTime = 0.02f;

        // The loop ends once less than 1e-11 s of the slice remains.
        while (_LostTime > 0.00000000001)
        {
            float Temp_LostTime = _LostTime;
             // 获得第一次碰撞的对象(返回第一次碰撞的时间 或者碰撞位移比较特殊的作用力)
            Define.BallCollision collison = FirstCollision(_LostTime);//_LostTime:最大可碰撞时间,小于最大可碰撞时间的碰撞将被记录

            if (collison != null)
            {
                #region 统计碰撞
                // Records the first ball contact of a shot; calculateShot resets FirstShotBall to
                // 0. If ball1 is the white ball (16), the ball it hit is recorded instead.
                if (collison.Type == Define.CollisionType.BallBall && PlayerData.Ins.FirstShotBall == 0)
                {
                    PlayerData.Ins.FirstShotBall = collison.ball1.BallNum;
                    if (PlayerData.Ins.FirstShotBall == 16)
                        PlayerData.Ins.FirstShotBall = collison.ball2.BallNum;
                }
                #endregion
                // With a collision found, the balls advance only to that moment; with none, they
                // use the whole time left.
                Temp_LostTime = collison.time;
            }

            // Only balls that are still on the table and moving or spinning are advanced, and each
            // one that moves sets IsMoving again.
            for (int i = 0; i < Balls.Count; i++)
            {
                if (Balls[i] == null || Balls[i].GetComponent<BallController>().State == Define.BallState.DownTable)
                    continue;
                if (Balls[i].GetComponent<BallController>().IsMovingorSpining)
                {
                    IsMoving = true;

                    //按时间进行球的位置坐标的移动
                    ColliderFunction.MoveBall(Balls[i], Temp_LostTime);
                }
            }

            // The collision is resolved after the balls reach the contact point, so the velocity
            // changes apply from that moment.
            if (collison != null)
                HandleCollision(collison);//碰撞处理

            _LostTime -= Temp_LostTime;
        }
        #region 更新所有球的位置，移动
        // Copies every ball's logical position into its transform: position.x to x, positionY to
        // height and position.y to z.
        for (int i = 0; i < Balls.Count; i++)
        {
            //移动所有球的位置坐标
            Balls[i].transform.localPosition = new Vector3(Balls[i].GetComponent<BallController>().position.x, Balls[i].GetComponent<BallController>().positionY,
                Balls[i].GetComponent<BallController>().position.y);
            // Turns the ball model by its spin over the full 0.02 s step.
            ColliderFunction.rotate(Balls[i].GetComponent<BallController>(), 0.02f);
            
            // A potted ball has its velocity zeroed on every step, so nothing left over moves it.
            if (Balls[i].GetComponent<BallController>().State == Define.BallState.DownTable)
            {
                Balls[i].GetComponent<BallController>().velocity = new Vector2(0, 0);//小球落袋后停止移动
            }

            // While a potted ball's animation plays it is kept active and given a fixed spin so it
            // looks like it is rolling; after the animation its spin is zeroed.
            if (Balls[i].GetComponent<Animation>().isPlaying && Balls[i].GetComponent<BallController>().State == Define.BallState.DownTable)
            {
                ColliderFunction.rotate(Balls[i].GetComponent<BallController>(), 0.2f);
                Balls[i].gameObject.SetActive(true);
                Balls[i].GetComponent<BallController>().Spin = new Vector3(-10.5f, 0f, 0);

            }
            else if (!Balls[i].GetComponent<Animation>().isPlaying && Balls[i].GetComponent<BallController>().State == Define.BallState.DownTable)
            {
                Balls[i].GetComponent<BallController>().Spin = new Vector3(0, 0f, 0);

            }
        }
        #endregion
    }

    /// <summary>
    /// Zeroes every ball's velocity; spin is left as it is.
    /// </summary>
    public void StopAllBalls()
    {
        for (int i = 0; i < Balls.Count; i++)
        {
            Balls[i].GetComponent<BallController>().velocity = Vector2.zero;
        }
    }

    /// <summary>
    /// Sets the struck ball's velocity and spin from the shot and resets the per-shot bookkeeping
    /// in PlayerData.Ins.
    /// </summary>
    public void calculateShot(GameObject ball, float power, float logicalRotation, float englishX, float englishY)
    {
        int baseX = 1;//横向为X
        int baseY = -1;//纵向为Y

        //力的大小
        float strength = power;

        // 0.017452778 turns degrees into radians. Velocity is power × (cos, −sin), so power 4 at
        // 90° gives (0, −4), the −z direction GetAngle calls 90°.
        float sinValue = Mathf.Sin(0.017452778f * logicalRotation);
        float cosValue = Mathf.Cos(0.017452778f * logicalRotation);

        //横向
        ball.GetComponent<BallController>().velocity.x = baseX * cosValue * strength;

        //纵向
        ball.GetComponent<BallController>().velocity.y = baseY * sinValue * strength;

        //第一次点击质心的球的effect(横轴) = 球杆的角度*纵轴*质心的不确定性
        ball.GetComponent<BallController>().Spin.x = sinValue * englishY * strength / Define.Radius / -250;

        //第一次点击质心的球的effect(纵轴) = 球杆的角度*横轴*质心的不确定性
        ball.GetComponent<BallController>().Spin.y = cosValue * englishY * strength / Define.Radius / -250;
        // Spin grows with power and cue-tip offset: englishY feeds the x and y spin through the
        // aim direction, englishX feeds z. Every term is divided by Define.Radius and by −250.
        ball.GetComponent<BallController>().Spin.z = englishX * strength / Define.Radius / -250;
      

        //播放球杆击打音频
        PlayCollisionSound(power, 2);

        // The streak count survives only if the previous shot potted a ball, which left IsLianji
        // at 1 or 2.
        if (Assets.Scripts.DB.PlayerData.Ins.IsLianji == 0)
            Assets.Scripts.DB.PlayerData.Ins.ShotNum = 0;

        //为了统计每次击球后进入的球
        Assets.Scripts.DB.PlayerData.Ins.CurrentBalls.Clear();

        // IsLianji, english and FirstShotBall start every shot cleared. Senders must therefore
        // read englishX and englishY before calling this.
        Assets.Scripts.DB.PlayerData.Ins.IsLianji = 0;

        Assets.Scripts.DB.PlayerData.Ins.englishX = 0;
        Assets.Scripts.DB.PlayerData.Ins.englishY = 0;

        Assets.Scripts.DB.PlayerData.Ins.FirstShotBall = 0;
        Debug.Log("FirstShotBall calculateShot " + Assets.Scripts.DB.PlayerData.Ins.FirstShotBall);
        HideAllEffect();
    }

    /// <summary>
    /// Starts the AI shot coroutine. An angle of -1 means the AI picks its own target.
    /// </summary>
    public void AIShot(float angle = -1)
    {
        StartCoroutine(DoAIShot(angle));
    }

    private IEnumerator DoAIShot(float angle = -1)
    {

        yield return new WaitForSeconds(2.0f);
        // The object may be gone after the 2 s wait.
        if (this.gameObject == null)
            yield break;
        // The turn may have passed to the local player during either wait, and then the AI does
        // not shoot.
        if (Assets.Scripts.DB.PlayerData.Ins.IsShot)
            yield break;
        // -1 asks GetAIAngle for a shot at the ColorBall group, so -1 itself can never be
        // requested as an angle.
        if (angle == -1)
            Angle = GetAIAngle(Define.GameResult.ColorBall);
        else
            Angle = angle;
        // The unrounded variant is used here; the angle is truncated to four decimals just before
        // sending.
        DoRotateGunAndVirtual();//移动球杆
        yield return new WaitForSeconds(2.0f);
        if (Assets.Scripts.DB.PlayerData.Ins.IsShot)
            yield break;
        // Fixed power of 4 and no cue-tip offset. The same truncated integers are sent as the Shot
        // action and used for the local simulation.
        float power = 4f;
        int intPower = (int)(power * 10000);
        power = intPower / (float)(10000);

        int intAngle = (int)(Angle * 10000);
        Angle = intAngle / (float)(10000);

        int intKickPointX = 0;
        Assets.Scripts.DB.PlayerData.Ins.englishX = intKickPointX / (float)(10000);

        int intKickPointY = 0;
        Assets.Scripts.DB.PlayerData.Ins.englishY = intKickPointY / (float)(10000);

        Assets.Script.SystemQ.Socket.worker.LoginMsgMgr.Ins.GameAction(Define.GameResult.Shot, intAngle, intPower, intKickPointX, intKickPointY);
        //AI自动出

        calculateShot(WhiteBall, power, Angle, 0, 0);

        ShowVirtual(false);
    }

    // 获得第一次碰撞的时间
    public Define.BallCollision FirstCollision(float Temp_LostTime)
    {
        // Returns the earliest collision of any moving ball within the time limit, or null if
        // there is none.
        Define.BallCollision hit = null;
        for (int i = 0, l = Balls.Count; i < l; i++)
        {
            BallController ball1C = Balls[i];

            if (ball1C == null || Balls[i].GetComponent<BallController>().State == Define.BallState.DownTable)
                continue;

            // Stationary balls are only tested as the second ball of another ball's search.
            if (!Balls[i].GetComponent<BallController>().IsMoving)
                continue;
            // 求所有球中 动球和动球的碰撞时间 比较取最小值 最先碰撞到的
            Define.BallCollision colTemp = FirstCollisionBall(Balls[i].GetComponent<BallController>(), Temp_LostTime);
            if (colTemp != null)
            {
                hit = colTemp;
                // The limit shrinks with each hit found, so a later ball can only replace the hit
                // with an earlier one, and the value returned is the earliest overall.
                Temp_LostTime = hit.time;
            }
        }

        return hit;
    }


    // 球球碰撞返回碰撞的时间
    public Define.BallCollision FirstCollisionBall(BallController ballController, float Temp_LostTime)
    {

        // Three searches share one shrinking time limit: ball against ball, then the pocket pull
        // and pocket entry, then cushion segments and corners. Only strictly earlier hits replace
        // the current one.
        Define.BallCollision hit = null;

        for (int i = 0, l = Balls.Count; i < l; i++)
        {
            BallController ball2C = Balls[i];

            if (ball2C == null || ball2C.State == Define.BallState.DownTable)
                continue;

            // Only balls in Normal state collide, so balls dropping into a pocket or already down
            // are ignored.
            if (ball2C.State != Define.BallState.Normal || ballController.State != Define.BallState.Normal)
                continue;

            // The preview ball never hits the real white ball it started from, and no ball tests
            // itself; both checks go by GameObject name.
            if (ballController.Type == Define.BallType.VirtualBall && Balls[i].gameObject.name == "WhiteBall")
                continue;

            if (ballController.gameObject != null && ballController.gameObject.name == Balls[i].name)
                continue;
            //判断两个球的状态来求碰撞时间
            Define.BallCollision col = ColliderFunction.ballBallCollisionTime(ballController, Balls[i].GetComponent<BallController>(), Temp_LostTime);
            float tempTime = col.time;
            // ballBallCollisionTime is expected to always return an object; its time decides, and
            // anything not earlier than the limit is dropped.
            if (tempTime < Temp_LostTime)
            {
                Temp_LostTime = tempTime;
                hit = col;
            }
        }

        //如果球在动
        if (ballController.State == Define.BallState.Normal && ballController.Type == Define.BallType.TrueBall)
        {
            //设置球落袋的时间为0
            ballController.downtime = 0;

            // 循环袋洞
            for (int j = 0, jl = Pockets.Count; j < jl; j++)
            {
                Vector2 hole = Pockets[j];

                // Offset from the ball to the pocket centre. It drives the pull and is compared
                // with Define.PocketRadius and 0.04.
                float holeToballX = hole.x - ballController.position.x;
                float holeToballY = hole.y - ballController.position.y;

                // 勾股定理求袋口到球的距离
                float holeToball = Mathf.Sqrt((holeToballX * holeToballX) + (holeToballY * holeToballY));

                // 球靠近袋口时被吸向袋口
                if (holeToball < Define.PocketRadius)
                {
                    // Inside the pocket radius the velocity is pulled toward the centre in
                    // proportion to the offset. The time factor is the limit as it stands after
                    // the ball-ball search, and FixedUpdate's loop runs this again for each
                    // sub-step.
                    ballController.velocity.x += (holeToballX) * Define.BALL_TOWARDS_POCKET_SPEED * Temp_LostTime;
                    ballController.velocity.y += (holeToballY) * Define.BALL_TOWARDS_POCKET_SPEED * Temp_LostTime;

                    // 球进入袋口
                    if (holeToball < 0.04f)
                    {
                        AudioMgr.Play("pocket");
                        // In_Pocket stops this branch from running again for the same ball, so
                        // each pot starts HideQiu only once.
                        ballController.State = Define.BallState.In_Pocket;
                        float v = Mathf.Sqrt((ballController.velocity.x * ballController.velocity.x) + (ballController.velocity.y * ballController.velocity.y));

                        // Speed decides how the ball drops. At 1 or below it only sinks by speed ×
                        // 0.02; above 1 it also plays the pocket's directional clip. Either way
                        // the pocket's effect is shown and HideQiu starts.
                        if (Mathf.Abs(v) <= 1)
                        {
                            ballController.positionY -= ballController.velocity.magnitude * 0.02f;
                            if (Pockets[j].x == -1.159f && Pockets[j].y == 0.587f)
                            {
                                JinDai_Eff[0].SetActive(true);
                                StartCoroutine(HideQiu(ballController));
                            }
                            else if (Pockets[j].x == -1.159f && Pockets[j].y == -0.587f)
                            {
                                JinDai_Eff[1].SetActive(true);
                                StartCoroutine(HideQiu(ballController));
                            }
                            else if (Pockets[j].x == 0 && Pockets[j].y == 0.624f)
                            {
                                JinDai_Eff[2].SetActive(true);
                                StartCoroutine(HideQiu(ballController));
                            }
                            else if (Pockets[j].x == 0 && Pockets[j].y == -0.624f)
                            {
                                JinDai_Eff[3].SetActive(true);
                                StartCoroutine(HideQiu(ballController));
                            }
                            else if (Pockets[j].x == 1.159f && Pockets[j].y == 0.587f)
                            {
                                JinDai_Eff[4].SetActive(true);
                                StartCoroutine(HideQiu(ballController));
                            }
                            else if (Pockets[j].x == 1.159f && Pockets[j].y == -0.587f)
                            {
                                JinDai_Eff[5].SetActive(true);
                                StartCoroutine(HideQiu(ballController));
                            }
                        }
                        // The two speed cases are complementary, so exactly one runs for each pot.
                        if ((Mathf.Abs(v) > 1))
                        {
                            if (Pockets[j].x == -1.159f && Pockets[j].y == 0.587f)
                            {
                                ballController.GetComponent<Animation>().PlayQueued("qiuLeftUp");
                                JinDai_Eff[0].SetActive(true);
                                StartCoroutine(HideQiu(ballController));
                            }
                            else if (Pockets[j].x == -1.159f && Pockets[j].y == -0.587f)
                            {
                                ballController.GetComponent<Animation>().PlayQueued("qiuLeftDown");
                                JinDai_Eff[1].SetActive(true);
                                StartCoroutine(HideQiu(ballController));
                            }
                            else if (Pockets[j].x == 0 && Pockets[j].y == 0.624f)
                            {
                                ballController.GetComponent<Animation>().PlayQueued("qiuUp");
                                JinDai_Eff[2].SetActive(true);
                                StartCoroutine(HideQiu(ballController));
                            }
                            else if (Pockets[j].x == 0 && Pockets[j].y == -0.624f)
                            {
                                ballController.GetComponent<Animation>().PlayQueued("qiuDown");
                                JinDai_Eff[3].SetActive(true);
                                StartCoroutine(HideQiu(ballController));
                            }
                            else if (Pockets[j].x == 1.159f && Pockets[j].y == 0.587f)
                            {
                                ballController.GetComponent<Animation>().PlayQueued("qiuRightUp");
                                JinDai_Eff[4].SetActive(true);
                                StartCoroutine(HideQiu(ballController));
                            }
                            else if (Pockets[j].x == 1.159f && Pockets[j].y == -0.587f)
                            {
                                ballController.GetComponent<Animation>().PlayQueued("qiuRightDown");
                                JinDai_Eff[5].SetActive(true);
                                StartCoroutine(HideQiu(ballController));
                            }
                        }
                    }
                }
            }
        }
        else if (ballController.State == Define.BallState.In_Pocket && ballController.Type == Define.BallType.TrueBall)
        {
            ballController.velocity.x *= 1;
            ballController.velocity.y *= 1;
        }
        else if (ballController.State == Define.BallState.DownTable && ballController.Type == Define.BallType.TrueBall)
        {
            // A ball marked DownTable is kept active so its drop can show.
            ballController.gameObject.SetActive(true);
        }


        // 边线这里的球没有不比较的
        if (ColliderFunction.IsCollisionLine(new Vector3(ballController.position.x + ballController.velocity.x * Temp_LostTime, 0, ballController.position.y + ballController.velocity.y * Temp_LostTime)))
        {
            // Cushions are tested only when IsCollisionLine reports the position the ball would
            // reach after the full time limit. Each step of the loop tests the segment from point
            // j to the next, wrapping round, and then point j alone as a corner.
            for (int j = 0, jl = ConnerPoints.Count; j < jl; j++)
            {
                Vector2 v1 = ConnerPoints[j];
                Vector2 v2 = ConnerPoints[(j + 1) % ConnerPoints.Count];
                // 比较球线碰撞的时间 然后记录
                Define.BallCollision col = ColliderFunction.ballLineCollisionTime(ballController, v1, v2, Temp_LostTime);
                float tempTime = col.time;
                // A cushion hit replaces a ball or pocket result only if it comes earlier.
                if (tempTime < Temp_LostTime)
                {
                    hit = col;
                    Temp_LostTime = tempTime;
                }
                //球点碰撞
                col = ColliderFunction.ballPointCollisionTime(ballController, v1, Temp_LostTime);
                tempTime = col.time;
                if (tempTime < Temp_LostTime)
                {
                    hit = col;
                    Temp_LostTime = tempTime;
                }
            }
        }

        return hit;
    }

    /// <summary>
    /// Waits 0.7 s so the pocket effect and clip can play, then hides the ball and records the pot.
    /// </summary>
    private IEnumerator HideQiu(BallController ball)
    {
        yield return new WaitForSeconds(0.7f);
        ball.gameObject.SetActive(false);
        HideBall(ball.gameObject);
    }

    /// <summary>
    /// Counts a potted object ball and parks it at the rack start (-1.37, 0, 0.5) at 0.9 scale.
    /// HideBall sets DownTable just before starting this, so the check passes for object balls.
    /// </summary>
    private IEnumerator BallDown(GameObject ball)
    {
        if(ball.GetComponent<BallController>().State==Define.BallState.DownTable)
       {
           Incount += 1;
           ball.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
           ball.transform.localPosition = new Vector3(-1.37f, 0, 0.5f);
           ball.gameObject.SetActive(true);
       }
       Debug.Log("现在是第" + Incount + "个进球。。。。。。");
       yield return new WaitForSeconds(0.7f);
       // Makes the ball visible again after 0.7 s for the drop animation that Update plays.
       ball.gameObject.SetActive(true);

    }

    // 隐藏球 设置球的状态 往MainUI添加球 记录游戏的相关数据 添加进球的效果
    private void HideBall(GameObject ball)
    {

        // GameType is read in Update and IsEnterBall in MoveingStop. CurrentBalls collects every
        // ball potted during the shot for the rule checks.
        Assets.Scripts.DB.PlayerData.Ins.GameType = true;
        Assets.Scripts.DB.PlayerData.Ins.IsEnterBall = true;
        ball.GetComponent<BallController>().ClearFlag();//把进球写入记录
        Assets.Scripts.DB.PlayerData.Ins.CurrentBalls.Add(ball.GetComponent<BallController>().BallNum);

        // A potted white ball ends the streak and sets IsLianji to 2. Update reads that to free
        // the ball for placing and MoveingStop to respot it.
        if (ball.GetComponent<BallController>().BallNum == 16)
        {
            //球杆连击进去白球就不算，爆杆状态取消
            Assets.Scripts.DB.PlayerData.Ins.ShotNum = 0;
            Assets.Scripts.DB.PlayerData.Ins.IsLianji = 2;

            // In Self mode the white ball is respotted at once; in Player mode MoveingStop or
            // EightBallPosition does it.
            if (Assets.Scripts.DB.PlayerData.Ins.Type == PlayerData.FightType.Self)
            {
                Set16BallPosition(ball);
            }
        }
        else
        {
           
                // DownTable takes the ball out of every collision test. DownBall and "该滚" hand it
                // to Update's drop animation.
                ball.GetComponent<BallController>().State = Define.BallState.DownTable;
                StartCoroutine(BallDown(ball));
                DownBall = ball.gameObject;
                Zhuangtai = "该滚";
                IsPlayBallDown = false;
           
            
        
                int ballNum=ball.GetComponent<BallController>().BallNum;
                // Ball 8 returns here, so it is not removed from HBalls and does not count toward
                // the streak.
                if (ball.GetComponent<BallController>().BallNum == 8)
                {
                    return;
                }
                else
                {
                    if (ball.GetComponent<BallController>().BallNum < 8)
                    {
                        HBalls.Remove(ballNum);
                        HBalls.Refresh();
                    }
                    else if (ball.GetComponent<BallController>().BallNum > 8)
                    {
                        HBalls.Remove(ballNum);
                        HBalls.Refresh();
                    }
                }
           

            //判断当前的进球状态
            if (Assets.Scripts.DB.PlayerData.Ins.IsLianji == 0)
            {
                // Only the first pot of a shot counts, because IsLianji turns 1. For example, a
                // pot on shot A makes ShotNum 1; calculateShot keeps it for shot B, and a pot
                // there makes 2 and shows the streak. A shot without a pot leaves IsLianji 0, so
                // the next calculateShot resets ShotNum, unless a turn event resets it first.
                Assets.Scripts.DB.PlayerData.Ins.ShotNum++;
                Assets.Scripts.DB.PlayerData.Ins.IsLianji = 1;
                if (Assets.Scripts.DB.PlayerData.Ins.ShotNum >= 2)
                {
                    MainUI.LianJi.GetComponent<EffectScale>().SetNum(Assets.Scripts.DB.PlayerData.Ins.ShotNum);
                    MainUI.LianJi.gameObject.SetActive(true);
                }
            }
        }
    }

    //碰撞类型的时候判断，足够动能引起后续碰撞且使得其他球旋转 
    public void HandleCollision(Define.BallCollision collison)
    {
        //球球碰撞
        if (collison.Type == Define.CollisionType.BallBall)
        {
            //播放碰撞声音
            PlayCollisionSound(collison.Force, 0);
            // Ball-ball contacts play the type 0 sound bucket and are resolved by
            // ColliderFunction; cushion and corner hits use the type 1 sound.
            ColliderFunction.HandleCollisionBallBall(collison);
            // One-time break scatter, while BallFlag is set and neither ball has BallNum 0. Each
            // ball gets extra velocity chosen by its index in Balls, built from its offset to a
            // fixed point, a Random.Range factor and collison.Force / 5.
            if (Assets.Scripts.DB.PlayerData.Ins.BallFlag && collison.ball1.BallNum != 0 && collison.ball2.BallNum != 0)
            {

                for (int i = 0; i < Balls.Count; i++)
                {
                    if (i == 7)
                    {
                        Balls[i].GetComponent<BallController>().velocity.x += (Balls[i].GetComponent<BallController>().position.x - 0.57f)
                            * UnityEngine.Random.Range(-100, 100) / 2000f * collison.Force / 5;
                        Balls[i].GetComponent<BallController>().velocity.y += (Balls[i].GetComponent<BallController>().position.y)
                            * UnityEngine.Random.Range(-100, 100) / 2000f * collison.Force / 5;
                    }
                    else if (i == 1)
                    {
                        Balls[i].GetComponent<BallController>().velocity.x += (Balls[i].GetComponent<BallController>().position.x - 0.6f)
                           * UnityEngine.Random.Range(-100, 100) / 2000f * collison.Force / 5;
                        Balls[i].GetComponent<BallController>().velocity.y += (Balls[i].GetComponent<BallController>().position.y)
                            * UnityEngine.Random.Range(-100, 100) / 2000f * collison.Force / 5;
                    }
                    else if (i == 8)
                    {
                        Balls[i].GetComponent<BallController>().velocity.x += (Balls[i].GetComponent<BallController>().position.x - 0.5f)
                           * UnityEngine.Random.Range(-100, 100) / 2000f * collison.Force / 5;
                        Balls[i].GetComponent<BallController>().velocity.y += (Balls[i].GetComponent<BallController>().position.y)
                            * UnityEngine.Random.Range(-100, 100) / 2000f * collison.Force / 5;
                    }
                    else if (i == 10)
                    {
                        Balls[i].GetComponent<BallController>().velocity.x += (Balls[i].GetComponent<BallController>().position.x - 0.63f)
                           * UnityEngine.Random.Range(-100, 100) / 2000f * collison.Force / 5;
                        Balls[i].GetComponent<BallController>().velocity.y += (Balls[i].GetComponent<BallController>().position.y)
                            * UnityEngine.Random.Range(-100, 100) / 2000f * collison.Force / 5;
                    }
                    else if (i == 0)
                    {
                        Balls[i].GetComponent<BallController>().velocity.x += (Balls[i].GetComponent<BallController>().position.x - 0.75f)
                           * UnityEngine.Random.Range(-3500, -2500) / 2000f * collison.Force / 5 * -1;
                        Balls[i].GetComponent<BallController>().velocity.y += (Balls[i].GetComponent<BallController>().position.y + 0.7f)
                           * Mathf.Abs(UnityEngine.Random.Range(5000, 4000) / 2000 * collison.Force / 5);
                        float speed = Mathf.Sqrt((Balls[1].velocity.x * Balls[1].velocity.x) + (Balls[1].velocity.y * Balls[1].velocity.y));
                        MonoBehaviour.print(Mathf.Abs(speed));
                    }
                    else if (i == 5 || i == 12)
                    {
                        Balls[i].GetComponent<BallController>().velocity.x += (Balls[i].GetComponent<BallController>().position.x - 0.1f)
                           * UnityEngine.Random.Range(-4000, -2000) / 2000f * collison.Force / 5 * -1;
                        Balls[i].GetComponent<BallController>().velocity.y += (Balls[i].GetComponent<BallController>().position.y + 0.5f)
                           * Mathf.Abs(UnityEngine.Random.Range(5000, 4000) / 2000 * collison.Force / 5);
                    }
                    else if (i == 6)
                    {
                        Balls[i].GetComponent<BallController>().velocity.x += (Balls[i].GetComponent<BallController>().position.x - 0.8f)
                           * UnityEngine.Random.Range(-3500, -2500) / 2000f * collison.Force / 5 * -1;
                        Balls[i].GetComponent<BallController>().velocity.y += (Balls[i].GetComponent<BallController>().position.y - 0.7f)
                           * UnityEngine.Random.Range(-5000, -4000) / 2000f * collison.Force / 5 * -1;
                    }
                    else if (i == 9 || i == 11)
                    {
                        Balls[i].GetComponent<BallController>().velocity.x += (Balls[i].GetComponent<BallController>().position.x - 0.1f)
                          * UnityEngine.Random.Range(-4000, -2000) / 2000f * collison.Force / 5 * -1;
                        Balls[i].GetComponent<BallController>().velocity.y += (Balls[i].GetComponent<BallController>().position.y - 0.5f)
                          * UnityEngine.Random.Range(-5000, -4000) / 2000f * collison.Force / 5 * -1;
                    }
                    else if (Balls[15].GetComponent<BallController>().velocity.x >= 0)
                    {
                        Balls[15].GetComponent<BallController>().velocity.x = -0.08f;
                    }
                    else if (i == 2 || i == 3 || i == 4 || i == 13 || i == 14)
                    {
                        Balls[i].GetComponent<BallController>().velocity.x += (Balls[i].GetComponent<BallController>().position.x + 0.1f)
                          * UnityEngine.Random.Range(1000, 1500) / 2000f * collison.Force / 5;
                        Balls[i].GetComponent<BallController>().velocity.y += (Balls[i].GetComponent<BallController>().position.y)
                            * UnityEngine.Random.Range(-8000, 8000) / 2000f * collison.Force / 5;
                    }
                }
                Debug.Log(Balls[15].GetComponent<BallController>().velocity.x);
                // The scatter runs once. BallStartFlag 1 marks the shot as a break for the rule
                // methods until MoveingStop turns it into 999.
                Assets.Scripts.DB.PlayerData.Ins.BallFlag = false;
                Assets.Scripts.DB.PlayerData.Ins.BallStartFlag = 1;


            }
        }
        else if (collison.Type == Define.CollisionType.BallLine)
        {
            //播放碰撞声音
            PlayCollisionSound(collison.Force, 1);
            //球和线碰撞
            ColliderFunction.HandleCollisionBallLine(collison);
        }
        else if (collison.Type == Define.CollisionType.BallPoint)
        {
            //播放碰撞声音
            PlayCollisionSound(collison.Force, 1);
            ColliderFunction.HandleCollisionBallPoint(collison);
        }
    }


    #region val

    /// <summary>
    /// Turns off touch rotation while the power is set and shows the second slider at 150 times the
    /// main value. A value of 0.5 shows 75; the text is the integer part.
    /// </summary>
    public void OnPowerDown(UnityEngine.EventSystems.PointerEventData go)
    {
        PlayerData.IsQiuGanRotate = false;
        //显示滑杆
        PowerSlider1.gameObject.SetActive(true);
        PowerSlider1.value = PowerSlider.value * 150;
        int value = (int)PowerSlider1.value;
        PowerValueTxt.text = value.ToString();
    }

    //鼠标抬起
    public void OnShot(UnityEngine.EventSystems.PointerEventData go)
    {
        // Releasing the slider always gives touch rotation back and hides the numeric slider.
        PowerSlider1.gameObject.SetActive(false);
        PlayerData.IsQiuGanRotate = true;
        // Shoots only when the cue is visible and the white ball's spot is accepted. Otherwise the
        // slider is only reset after 0.5 s.
        if (Gun.activeSelf && !(MainUI.MoveBallWrong.activeSelf))
        {
            power = PowerSlider.value;
            // A release at zero power does nothing further.
            if (power == 0)
            {
                return;
            }

            // Power, angle and both cue-tip offsets are truncated to four decimals in place. For
            // example, power 2.345678 becomes 2.3456.
            int intPower = (int)(power * 10000);
            power = intPower / (float)(10000);

            int intAngle = (int)(Angle * 10000);
            Angle = intAngle / (float)(10000);

            int intKickPointX = (int)(Assets.Scripts.DB.PlayerData.Ins.englishX * 10000);
            Assets.Scripts.DB.PlayerData.Ins.englishX = intKickPointX / (float)(10000);

            int intKickPointY = (int)(Assets.Scripts.DB.PlayerData.Ins.englishY * 10000);
            Assets.Scripts.DB.PlayerData.Ins.englishY = intKickPointY / (float)(10000);
            // The request is sent before the local simulation, which clears the spin, so both use
            // the same quantized values.
            Assets.Scripts.Net.socket.worker.EightBallMsgMgr.Ins.OnCMsg8BallKickInfoRequest(Angle, power, Assets.Scripts.DB.PlayerData.Ins.englishX, Assets.Scripts.DB.PlayerData.Ins.englishY);
            // Local simulation of the shot; it clears englishX and englishY after using them.
            calculateShot(WhiteBall, power, Angle, Assets.Scripts.DB.PlayerData.Ins.englishX, Assets.Scripts.DB.PlayerData.Ins.englishY);
            ShowVirtual(false);
            // The slider value goes back to 0 after 0.5 s, after the release has been read.
            StartCoroutine(Hide());
            MainUI.HideMoveBall();
            PowerSlider.GetComponent<Animation>().Play("PowerSliderHide");

        }
        else
        {
            StartCoroutine(Hide());
        }
    }

    /// <summary>
    /// Resets the power slider after half a second.
    /// </summary>
    IEnumerator Hide()
    {
        yield return new WaitForSeconds(0.5f);
        PowerSlider.value = 0;
    }

    //拖动球杆旁边的箭头
    public void OnMove(UnityEngine.EventSystems.PointerEventData data)
    {
        // Dragging the trim arrow turns off touch rotation until OnTrimArrowUp.
        PlayerData.IsQiuGanRotate = false;
        Vector2 vec = data.delta;
        if (Gun.activeSelf)
        {
            // 150 units of vertical drag turn the cue one degree, so a drag of 30 turns it 0.2°.
            // As with touch, only values below 0 wrap.
            Angle -= vec.y / 150;
            if (Angle < 0)
            {
                Angle += 360;
            }
            RotateGunAndVirtual();
            Trim.Move(vec.y);

            // The slide sound plays on every fourth move event while the cue is visible.
            conter++;
            if (conter >= 4)//小于4时，滑动 不播滑音
            {
                AudioManager.Ins.Play("Slide");
                Debug.Log("Play Slide voice");
                conter = 0;
            }
        }
    }

    /// <summary>
    /// Move events counted since the last slide sound.
    /// </summary>
    int conter = 0;
    //鼠标抬起
    public void OnTrimArrowUp(UnityEngine.EventSystems.PointerEventData data)
    {
        // Touch aiming is allowed again once the arrow is released.
        PlayerData.IsQiuGanRotate = true;
    }

    #endregion

    /// <summary>
    /// 给双方推荐角度，如果是自己回合判断自己得球。如果对方回合判断对方得球
    /// 并将角度缓存
    /// </summary>
    /// <param name="ballNum">目标球号</param>
    /// <returns></returns>
    public bool IsCanShot(int ballNum, float angle)
    {

        // Fires the preview ball from the white ball at angle and reports whether the first hit is
        // the ball numbered ballNum. A cushion hit or no hit gives false. It overwrites
        // VirtualBall, so callers rebuild the preview afterward, as DoAIShot does.
        VirtualBall.velocity = new Vector2(1, 0);
        VirtualBall.RotateVelocity(angle);
        VirtualBall.position.x = WhiteBall.GetComponent<BallController>().position.x;
        VirtualBall.position.y = WhiteBall.GetComponent<BallController>().position.y;

        Define.BallCollision result = FirstCollisionBall(VirtualBall, 1000);

        if (result != null)
        {
            if (result.ball2.BallNum == ballNum)
                return true;
            else
                return false;
        }
        return false;

    }

    /// <summary>
    /// 得到AI目标球角度
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public float GetAIAngle(Define.GameResult type)
    {
        // For the FullBall or ColorBall group it returns the angle to the first ball in the list
        // with a clear straight line. -1 marks "not found yet" inside the method.
        float angle = -1;
        bool isFind = false;

        if (type == Define.GameResult.FullBall)
        {//如果是实心球
            for (int i = 0; i < Assets.Scripts.DB.PlayerData.Ins.Main_Balls.Count; i++)
            {
                isFind = true;
                Vector3 allPosition = WhiteBall.transform.localPosition;
                Vector3 endPostion = GetBallByNum(Assets.Scripts.DB.PlayerData.Ins.Main_Balls[i]).gameObject.transform.localPosition;
                angle = GetAngle(allPosition, endPostion);
                if (IsCanShot(Assets.Scripts.DB.PlayerData.Ins.Main_Balls[i], angle))
                {
                    return angle;
                }
                angle = -1;
            }
        }
        else if (type == Define.GameResult.ColorBall)
        {
            //如果是彩球
            for (int i = 0; i < Assets.Scripts.DB.PlayerData.Ins.Other_Balls.Count; i++)
            {
                isFind = true;
                Vector3 allPosition = WhiteBall.transform.localPosition;
                Vector3 endPostion = GetBallByNum(Assets.Scripts.DB.PlayerData.Ins.Other_Balls[i]).gameObject.transform.localPosition;
                angle = GetAngle(allPosition, endPostion);
                if (IsCanShot(Assets.Scripts.DB.PlayerData.Ins.Other_Balls[i], angle))
                {
                    return angle;
                }
                angle = -1;
            }

        }
        else
        {
            //无分球瞄准第一个球
            isFind = true;
            // Any other type aims at the first ball of Main_Balls without checking the line.
            Vector3 allPosition = WhiteBall.transform.localPosition;
            Vector3 endPostion = GetBallByNum(Assets.Scripts.DB.PlayerData.Ins.Main_Balls[0]).transform.localPosition;
            angle = GetAngle(allPosition, endPostion);


        }

        //任然没有找到可以打的球，选择黑8打
        if (!isFind)
        {
            // An empty group list leaves isFind false, and the AI aims at ball 8.
            Vector3 allPosition = WhiteBall.transform.localPosition;
            Vector3 endPostion = GetBallByNum(8).transform.localPosition;
            angle = GetAngle(allPosition, endPostion);
        }
        //开球的时候，可能出现不可以能碰到的情况，瞄准第一个球
        if (isFind && angle == -1)
        {
            // When the group has balls but none has a clear line, the AI aims at the first ball of
            // the group anyway.
            if (type == Define.GameResult.FullBall)
            {
                Vector3 allPosition = WhiteBall.transform.localPosition;
                Vector3 endPostion = GetBallByNum(Assets.Scripts.DB.PlayerData.Ins.Main_Balls[0]).gameObject.transform.localPosition;
                angle = GetAngle(allPosition, endPostion);
            }
            else
            {
                Vector3 allPosition = WhiteBall.transform.localPosition;
                Vector3 endPostion = GetBallByNum(Assets.Scripts.DB.PlayerData.Ins.Other_Balls[0]).gameObject.transform.localPosition;
                angle = GetAngle(allPosition, endPostion);
            }
        }
        return angle;
    }

    /// <summary>
    /// /通过球号获得球组件
    /// </summary>
    /// <param name="num"></param>
    /// <returns></returns>
    public BallController GetBallByNum(int num)
    {
        // Linear search by BallNum; the first match wins, and null is returned when no ball has
        // that number.
        for (int i = 0; i < Balls.Count; i++)
        {
            if (Balls[i].BallNum == num)
            {
                return Balls[i];
            }
        }
        return null;
    }

    /// <summary>
    /// 四个角和中间的洞口的贝塞尔曲线
    /// </summary>
    private void SetData()
    {
        // 六个袋子的中心点位置
        Pockets = new List<Vector2>();
        // 左上洞
        Vector2 v1 = new Vector2(-1.159f, 0.587f);
        // 左下洞
        Vector2 v2 = new Vector2(-1.159f, -0.587f);
        // 中上
        Vector2 v3 = new Vector2(0, 0.624f);
        // 中下
        Vector2 v4 = new Vector2(0, -0.624f);
        // 右上洞
        Vector2 v5 = new Vector2(1.159f, 0.587f);
        // 右下洞
        Vector2 v6 = new Vector2(1.159f, -0.587f);

        // 袋口添加
        Pockets.Add(v1);
        // The order matters: FirstCollisionBall matches JinDai_Eff index 0 to 5 to these pockets
        // in this same order.
        Pockets.Add(v2);
        Pockets.Add(v3);
        Pockets.Add(v4);
        Pockets.Add(v5);
        Pockets.Add(v6);

        //洞口的贝塞尔曲线 10个点 曲线方程 横坐标，纵坐标

        Vector2 ConnerPocket1 = new Vector2(-1.131f, 0.462f); //点1
        Vector2 ConnerPocket2 = new Vector2(-1.194f, 0.529f); //点2
        Vector2 ConnerPocket3 = new Vector2(-1.214f, 0.55f);//点3
        Vector2 ConnerPocket4 = new Vector2(-1.235f, 0.599f);//点4
        Vector2 ConnerPocket5 = new Vector2(-1.227f, 0.634f);//点5
        Vector2 ConnerPocket6 = new Vector2(-1.209f, 0.652f);//点6
        Vector2 ConnerPocket7 = new Vector2(-1.168f, 0.681f);//点7
        Vector2 ConnerPocket8 = new Vector2(-1.123f, 0.672f);//点8
        Vector2 ConnerPocket9 = new Vector2(-1.095f, 0.639f);//点9
        Vector2 ConnerPocket10 = new Vector2(-1.084f, 0.599f);//点10
        Vector2 ConnerPocket11 = new Vector2(-1.034f, 0.561f);
        //添加上台面左下角

        ConnerPocketsPoints = new List<Vector2>();
        // The corner outline runs from (-1.131, 0.462) on the left cushion round the top-left
        // pocket to (-1.034, 0.561) on the top cushion. The points are used as straight polyline
        // vertices, and the gap from one pocket's last point to the next pocket's first point
        // becomes a straight cushion.
        ConnerPocketsPoints.Add(ConnerPocket1);
        ConnerPocketsPoints.Add(ConnerPocket2);
        ConnerPocketsPoints.Add(ConnerPocket3);
        ConnerPocketsPoints.Add(ConnerPocket4);
        ConnerPocketsPoints.Add(ConnerPocket5);
        ConnerPocketsPoints.Add(ConnerPocket6);
        ConnerPocketsPoints.Add(ConnerPocket7);
        ConnerPocketsPoints.Add(ConnerPocket8);
        ConnerPocketsPoints.Add(ConnerPocket9);
        ConnerPocketsPoints.Add(ConnerPocket10);
        ConnerPocketsPoints.Add(ConnerPocket11);

        //上台面中间洞
        Vector2 SidePocket1 = new Vector2(-0.085f, 0.561f);
        Vector2 SidePocket2 = new Vector2(-0.063f, 0.608f);
        Vector2 SidePocket3 = new Vector2(-0.071f, 0.64f);
        Vector2 SidePocket4 = new Vector2(-0.046f, 0.675f);
        Vector2 CenterPointUp = new Vector2(0, 0.691f);

        SidePocketsPoints = new List<Vector2>();
        SidePocketsPoints.Add(SidePocket1);
        SidePocketsPoints.Add(SidePocket2);
        SidePocketsPoints.Add(SidePocket3);
        SidePocketsPoints.Add(SidePocket4);

        SideCenterPoint = CenterPointUp;
        // The ring is built from 31 points for the top edge (corner, side pocket, side centre,
        // mirrored side, mirrored corner) and 31 mirrored ones for the bottom edge, 62 in all.
        // Segment (-1.034, 0.561)–(-0.085, 0.561) is the left half of the top cushion.
        ConnerPoints = new List<Vector2>();

        for (int i = 0; i < ConnerPocketsPoints.Count; ++i)
        {
            ConnerPoints.Add(ConnerPocketsPoints[i]);
        }

        // 上半部分的曲线
        for (int i = 0; i < SidePocketsPoints.Count; ++i)
        {
            ConnerPoints.Add(SidePocketsPoints[i]);
        }
        //上中心洞
        ConnerPoints.Add(SideCenterPoint);

        // Mirrored in x and walked in reverse so the ring keeps going the same way round: the
        // right half of the top side pocket.
        for (int i = SidePocketsPoints.Count - 1; i >= 0; --i)
        {
            ConnerPoints.Add(new Vector2(-SidePocketsPoints[i].x, SidePocketsPoints[i].y));
        }

        // Top-right corner, mirrored in x and reversed. It ends at (1.131, 0.462).
        for (int i = ConnerPocketsPoints.Count - 1; i >= 0; --i)
        {
            ConnerPoints.Add(new Vector2(-ConnerPocketsPoints[i].x, ConnerPocketsPoints[i].y));
        }

        // 下台左上角
        for (int i = 0; i < ConnerPocketsPoints.Count; ++i)
        {
            // Bottom-right corner, mirrored in both axes, starting at (1.131, -0.462); the pair
            // (1.131, 0.462)–(1.131, -0.462) becomes the right cushion.
            ConnerPoints.Add(new Vector2(-ConnerPocketsPoints[i].x, -ConnerPocketsPoints[i].y));
        }

        // 下台中间
        for (int i = 0; i < SidePocketsPoints.Count; ++i)
        {
            // Right half of the bottom side pocket, starting at (0.085, -0.561), followed by its
            // centre and its left half.
            ConnerPoints.Add(new Vector2(-SidePocketsPoints[i].x, -SidePocketsPoints[i].y));
        }
        ConnerPoints.Add(new Vector2(SideCenterPoint.x, -SideCenterPoint.y));
        for (int i = SidePocketsPoints.Count - 1; i >= 0; --i)
        {
            ConnerPoints.Add(new Vector2(SidePocketsPoints[i].x, -SidePocketsPoints[i].y));
        }

        // 下台右上角
        for (int i = ConnerPocketsPoints.Count - 1; i >= 0; --i)
        {
            // Bottom-left corner, ending at (-1.131, -0.462). The wrap-around joins it to the
            // first point (-1.131, 0.462) as the left cushion.
            ConnerPoints.Add(new Vector2(ConnerPocketsPoints[i].x, -ConnerPocketsPoints[i].y));
        }

        // Reversing changes the direction round the ring but keeps every neighbouring pair, the
        // wrap-around pair included.
        ConnerPoints.Reverse();
    }

    private void StartBallPosion()
    {
        // Rows of the triangle are sqrt(3) × 0.0405 ≈ 0.0701 apart along x, and neighbours in a
        // row 0.081 apart along z. Every three touching spots then form an equilateral triangle
        // with side 0.081.
        float rowSpacing = Mathf.Sqrt(3.0f) * 40.50f / 1000f;
        // Rack by list index: row 0 holds index 0 at x 0.571, row 1 holds 6 and 8, row 2 holds 5,
        // 7 and 9, row 3 holds 1, 10, 11 and 12, and row 4 holds 2, 3, 4, 13 and 14.
        Balls[0].transform.localPosition = new Vector3(0.571f, 0.0f, 0f);

        Balls[6].transform.localPosition = new Vector3(0.571f + rowSpacing, 0.0f, -40.50f / 1000f);
        Balls[8].transform.localPosition = new Vector3(0.571f + rowSpacing, 0.0f, 40.50f / 1000f);

        Balls[5].transform.localPosition = new Vector3(0.571f + rowSpacing * 2, 0.0f, 40.50f * 2 / 1000f);
        Balls[7].transform.localPosition = new Vector3(0.571f + rowSpacing * 2, 0.0f, 0);
        Balls[9].transform.localPosition = new Vector3(0.571f + rowSpacing * 2, 0.0f, -40.50f * 2 / 1000f);

        Balls[1].transform.localPosition = new Vector3(0.571f + rowSpacing * 3, 0.0f, -40.50f / 1000f);
        Balls[10].transform.localPosition = new Vector3(0.571f + rowSpacing * 3, 0.0f, 40.50f / 1000f);
        Balls[11].transform.localPosition = new Vector3(0.571f + rowSpacing * 3, 0.0f, -40.50f * 3 / 1000f);
        Balls[12].transform.localPosition = new Vector3(0.571f + rowSpacing * 3, 0.0f, 40.50f * 3 / 1000f);

        Balls[2].transform.localPosition = new Vector3(0.571f + rowSpacing * 4, 0.0f, -40.50f * 4 / 1000f);
        Balls[3].transform.localPosition = new Vector3(0.571f + rowSpacing * 4, 0.0f, 0 / 1000f);
        Balls[4].transform.localPosition = new Vector3(0.571f + rowSpacing * 4, 0.0f, 40.50f * 4 / 1000f);
        Balls[13].transform.localPosition = new Vector3(0.571f + rowSpacing * 4, 0.0f, -40.50f * 2 / 1000f);
        Balls[14].transform.localPosition = new Vector3(0.571f + rowSpacing * 4, 0.0f, 40.50f * 2 / 1000f);

        // Index 15 goes to the mirrored spot (-0.571, 0), where Set16BallPosition also respots the
        // white ball.
        Balls[15].transform.localPosition = new Vector3(-0.571f, 0.0f, 0f);

        Vector3 itemspin = Vector3.zero;
        for (int i = 0; i < Balls.Count; i++)
        {
            var bco = Balls[i].GetComponent<BallController>();

            itemspin.x = UnityEngine.Random.Range(0f, 360f);
            itemspin.y = UnityEngine.Random.Range(0f, 360f);
            itemspin.z = UnityEngine.Random.Range(0f, 360f);

            // The logical position is taken from the placed transform: x to position.x, z to
            // position.y and y to positionY. This is the data the simulation reads.
            bco.position.x = Balls[i].transform.localPosition.x;
            bco.position.y = Balls[i].transform.localPosition.z;
            bco.positionY = Balls[i].transform.localPosition.y;
        }

    }

    /// <summary>
    /// 摩擦音频
    /// </summary>
    /// <param name="value"></param>
    /// <param name="type"></param>
    private void PlayCollisionSound(float value, int type)
    {
        // Clip names are a prefix plus a bucket: type 0 uses "Speed", type 1 "cushion" and type 2
        // "cue". Values up to 1 give 1, up to 2.5 give 2, up to 4.5 give 3 and larger values give
        // 4; so a cue shot at power 3 plays "cue3", and a value of 0 or below plays nothing.
        string clipPrefix = "Speed";
        if (type == 1)
        {
            clipPrefix = "cushion";
        }
        else if (type == 2)
        {
            clipPrefix = "cue";
        }
        if (value > 0 && value <= 1)
        {
            AudioMgr.Play(clipPrefix + "1");
        }

        if (value > 1 && value <= 2.5f)
        {
            AudioMgr.Play(clipPrefix + "2");
        }

        if (value > 2.5f && value <= 4.5f)
        {
            AudioMgr.Play(clipPrefix + "3");
        }

        if (value > 4.5f)
        {
            AudioMgr.Play(clipPrefix + "4");
        }
    }

    private void PlaySlideVoice(float slideValue)
    {
    }


    #region 8球消息监听

    private void HandleResult(EventW e)
    {

    }

    /// <summary>
    /// 添加事件
    /// </summary>
    private void AddEvent()
    {
        // Each listener added here needs a matching removal in RemoveEvent.
        EventManager.Ins.addEventListener(EventManager.EightKickBall, EightKickBall);//服务器回复击球
        EventManager.Ins.addEventListener(EventManager.EightBallPosition, EightBallPosition);//服务器回复球位置
        EventManager.Ins.addEventListener(EventManager.EightBallMyTurn, EightBallMyTurn);//自己回合
        EventManager.Ins.addEventListener(EventManager.EightBallNoMyTurn, EightBallNoMyTurn);//对手回合
        EventManager.Ins.addEventListener(EventManager.EightBallWin, EightBallWin);//你赢了
        EventManager.Ins.addEventListener(EventManager.EightBallLose, EightBallLose);//你输了
    }


    /// <summary>
    /// 移除事件
    /// </summary>
    private void RemoveEvent()
    {
        EventManager.Ins.removeEventListener(EventManager.EightKickBall, EightKickBall);//服务器回复击球
        EventManager.Ins.removeEventListener(EventManager.EightBallPosition, EightBallPosition);//服务器回复球位置
        EventManager.Ins.removeEventListener(EventManager.EightBallMyTurn, EightBallMyTurn);//自己回合
        EventManager.Ins.removeEventListener(EventManager.EightBallNoMyTurn, EightBallNoMyTurn);//对手回合
        EventManager.Ins.removeEventListener(EventManager.EightBallWin, EightBallWin);//你赢了
        EventManager.Ins.removeEventListener(EventManager.EightBallLose, EightBallLose);

    }


    /// <summary>
    /// 你赢了
    /// </summary>
    /// <param name="e"></param>
    private void EightBallWin(EventW e)
    {
        MainUI.SetYouWinHide("win");
        ShowVirtual(false);
        PowerSlider.gameObject.SetActive(false);
    }

    /// <summary>
    /// Mirrors EightBallWin; only the string passed to SetYouWinHide differs.
    /// </summary>
    private void EightBallLose(EventW e)
    {
        MainUI.SetYouWinHide("lose");
        ShowVirtual(false);
        PowerSlider.gameObject.SetActive(false);
    }

    private void EightBallMyTurn(EventW e)
    {
        Debug.LogError("自己回合");
        // IsShot gates aiming, shooting, highlights and IsMyBall. The preview is rebuilt without
        // rounding, from the Angle as it stands.
        Assets.Scripts.DB.PlayerData.Ins.IsShot = true;
        MainUI.RefreshBorder(20);
        MainUI.ShowSliderAndTrim(Assets.Scripts.DB.PlayerData.Ins.IsShot);
        Assets.Scripts.DB.PlayerData.Ins.ShotNum = 0;
        ShowMyBallEffect();
        DoRotateGunAndVirtual();// 下一回合的球杆角度
        string param = e.Obj as string;
        // A parameter of "2" frees the white ball for placing and shows the placement control at
        // its spot.
        if (param == "2")//白球没有按下
        {
            WhiteBallFree(WhiteBall);
            MainUI.ShowMoveBall(WhiteBall.GetComponent<BallController>().position);
        }
        // The first turn shows a different tip from later turns; the flag is cleared whichever
        // side moves first.
        MainUI.ShowTips(_IsFirstTurn ? CommonURL.YouFirst : CommonURL.YouTurn);
        _IsFirstTurn = false;

    }

    private void EightBallNoMyTurn(EventW e)
    {
        Debug.LogError("对手回合");
        MainUI.HideMove2Ball();
        Assets.Scripts.DB.PlayerData.Ins.IsShot = false;
        MainUI.RefreshBorder(20);
        Assets.Scripts.DB.PlayerData.Ins.ShotNum = 0;
        MainUI.ShowSliderAndTrim(Assets.Scripts.DB.PlayerData.Ins.IsShot);
        HideAllEffect();
        // Only the opening turn shows the opponent-first tip here; later opponent turns show none.
        if (_IsFirstTurn)
        {
            MainUI.ShowTips(CommonURL.OtherFirst);
            _IsFirstTurn = false;
        }
    }

    private void EightBallPosition(EventW e)
    {
        // Server ball list, matched to table balls by BallNum. The coordinates are converted with
        // Define.GetInt2Float and a precision of 5 and written to the logical position, which
        // FixedUpdate copies to the transforms.
        PBBalls balls = e.Obj as PBBalls;
        for (int l = 0; l < balls.BallList.Count; l++)
        {
            for (int i = 0; i < Balls.Count; i++)
            {
                if (balls.BallList[l].BallType == Balls[i].BallNum)
                {
                    var pbc = Balls[i].GetComponent<BallController>();
                    pbc.position.x = Define.GetInt2Float(balls.BallList[l].PositionX, 5);
                    pbc.position.y = Define.GetInt2Float(balls.BallList[l].PositionY, 5);

                    // A pocketed white ball is respotted. A pocketed object ball is taken off the
                    // HBalls display and, if still Normal, marked DownTable without playing its
                    // drop animation.
                    if (balls.BallList[l].IsPocket == 1)
                    {
                        if (pbc.GetComponent<BallController>().BallNum == 16)
                        {
                            Set16BallPosition(Balls[i].gameObject);
                            Assets.Scripts.GameLog.AddLog("白球进袋,先摆到默认位置");
                            Debug.LogError("白球进袋,先摆到默认位置");
                        }
                        else
                        {
                            // A ball already dropping here goes on into the pocket and is counted there.
                            if (pbc.State == Define.BallState.Normal)
                            {
                                pbc.State = Define.BallState.DownTable;
                            }
                            HBalls.Remove(balls.BallList[l].BallType);
                            Assets.Scripts.GameLog.AddLog("其他球进袋,直接隐藏");
                            Debug.LogError("其他球进袋,直接隐藏");
                        }


                    }
                    // The shooter's table has stopped: a ball still rolling here stops where it lies there.
                    if (pbc.State == Define.BallState.Normal)
                    {
                        pbc.ClearFlag();
                    }
                    Debug.LogError("更新自己当前球位置" + pbc.BallNum + "位置x" + pbc.position.x + "位置y" + pbc.position.y);
                }
            }
        }
        // The preview is rebuilt from the positions just received.
        DoRotateGunAndVirtual();
    }

    private void Set16BallPosition(GameObject ball)
    {
        // Scale 1 and height 0 undo the pocket drop. The transform follows the new position at the
        // next FixedUpdate.
        ball.transform.localScale = Vector3.one;
        ball.GetComponent<BallController>().positionY = 0;
        ball.GetComponent<BallController>().position = new Vector2(-571 / 1000f, 0);
        ball.GetComponent<BallController>().State = Define.BallState.Normal;
        // Starting at (-0.571, 0), the spot moves 0.1 toward +x until MainUI accepts it: -0.571,
        // then -0.471, then -0.371, and so on.
        isWhileBallEnd(ball);
    }

    private void isWhileBallEnd(GameObject ball)
    {
        if (!MainUI.MoveBallCanEnd(ball.GetComponent<BallController>().position))
        {
            ball.GetComponent<BallController>().position.x = ball.GetComponent<BallController>().position.x + 0.1f;
            isWhileBallEnd(ball);
        }
        else
        {
            return;
        }
    }

    //服务器返回球的性状
    private void EightKickBall(EventW e)
    {
        // Replays the opponent's shot with the values the server sent. It uses
        // DoRotateGunAndVirtual, so Angle is not rounded again here.
        PBKickBallInfo kickInfo = e.Obj as PBKickBallInfo;
        Angle = Define.GetInt2Float(kickInfo.angle, 5);
        power = Define.GetInt2Float(kickInfo.power, 5);

        Assets.Scripts.DB.PlayerData.Ins.englishX = Define.GetInt2Float(kickInfo.kickpointX, 5);
        Assets.Scripts.DB.PlayerData.Ins.englishY = Define.GetInt2Float(kickInfo.kickpointY, 5);


        DoRotateGunAndVirtual();
        calculateShot(WhiteBall, power, Angle, Assets.Scripts.DB.PlayerData.Ins.englishX, Assets.Scripts.DB.PlayerData.Ins.englishY);
        MainUI.HideMoveBall();

        ShowVirtual(false);
    }

    /// <summary>判断是否分球等规则是否满足
    /// 
    /// </summary>
    private void MoveingStop()
    {
        // Rules apply only in Player (1v1) mode; other modes only check whether the table is
        // cleared.
        if (Assets.Scripts.DB.PlayerData.Ins.Type == PlayerData.FightType.Player)
        {
            //当前回合结果
            _CurRoundResult = -1;

            // IsDifColor runs before the pot checks, so a shot that assigns the groups is already
            // judged with them.
            IsDifColor();

            Debug.LogError("1v1移动后停止,判断所有规则");
            Assets.Scripts.GameLog.AddLog("1v1移动后停止,判断所有规则");
            // Only the shooter's client works out a result. EnterBall or UnEnterBall always sets
            // _CurRoundResult to a value from 0 to 4.
            if (Assets.Scripts.DB.PlayerData.Ins.IsShot)
            {
                Debug.LogError("当前回合自己出手");
                if (Assets.Scripts.DB.PlayerData.Ins.IsEnterBall)
                {
                    EnterBall();
                }
                else
                {
                    UnEnterBall();
                }

                // Ball positions are sent before the white ball is respotted below.
                EightBallMsgMgr.Ins.OnCMsg8BallPositionRequest(Balls);//刷新双方球的位置

                BallController ball = GetBallByNum(16);
                // A white ball still down when the balls stop is respotted now, and IsLianji 2
                // frees it for placing in Update.
                if (ball.State == Define.BallState.DownTable || ball.State == Define.BallState.In_Pocket)
                {
                    Assets.Scripts.DB.PlayerData.Ins.ShotNum = 0;//球杆连击进去白球就不算，爆杆状态取消
                    Assets.Scripts.DB.PlayerData.Ins.IsLianji = 2;
                    Set16BallPosition(ball.gameObject);

                }



                Debug.LogError("对方出手回合,只上行当前球位置信息");
                Assets.Scripts.GameLog.AddLog("对方出手回合,只上行当前球位置信息");
                // 0, 1 and 2 are sent with role id -1. A loss (3) and a win (4) are both sent as
                // code 3, with the opponent's role id for a loss and the player's own for a win.
                switch (_CurRoundResult)
                {
                    case 0:
                    case 1:
                    case 2:
                        EightBallMsgMgr.Ins.OnCMsg8BallRoundEndRequest(Balls, _CurRoundResult, GetPb8BallGroupVo(), -1);
                        break;
                    case 3:
                        EightBallMsgMgr.Ins.OnCMsg8BallRoundEndRequest(Balls, 3, GetPb8BallGroupVo(), PlayerData.Ins.EnemyRoleId);
                        break;
                    case 4:
                        EightBallMsgMgr.Ins.OnCMsg8BallRoundEndRequest(Balls, 3, GetPb8BallGroupVo(), PlayerData.Ins.RoleID);
                        break;
                }
                if (_CurRoundResult == 2)
                {
                    MainUI.ShowTips(CommonURL.FanguiChange);
                }

                if (_CurRoundResult == 1)
                {
                    MainUI.ShowTips(CommonURL.NormalChange);
                }
            }
            else
            {
                // The client that did not shoot always reports code 4, with the group list and
                // role id -1.
                EightBallMsgMgr.Ins.OnCMsg8BallRoundEndRequest(Balls, 4, GetPb8BallGroupVo(), -1);
            }
            Assets.Scripts.GameLog.AddLog("_CurRoundResult" + _CurRoundResult);
        }
        else
        {
            //检查所有子球是否都已落下
            CheckAllIn();
        }

        // The break flag turns into 999 only after this stop has been judged as a break, so the
        // next stop counts as a normal shot.
        if (Assets.Scripts.DB.PlayerData.Ins.BallStartFlag == 1)
        {
            Assets.Scripts.DB.PlayerData.Ins.BallStartFlag = 999;
        }
    }

    //检查是否分球
    private void IsDifColor()
    {
        // Groups are assigned only after the break, only while IsFenQiu is -1, and only when some
        // ball other than 16 went in and the 8 did not.
        if (Assets.Scripts.DB.PlayerData.Ins.BallStartFlag == 999)//非开球
        {
            Debug.LogError("非开球状态");
            if (Assets.Scripts.DB.PlayerData.Ins.IsFenQiu == -1)//还未分球
            {
                Debug.LogError("未区分球状态");
                //bug10696 自己进球，黑八也落袋
                if (Assets.Scripts.DB.PlayerData.Ins.CurrentBalls.Exists(n => n != 16))
                {
                    bool ishei8 = Assets.Scripts.DB.PlayerData.Ins.CheckCurrentBalls(8);
                    if (!ishei8)
                    {
                        // The first object ball potted this shot decides the groups (the cue
                        // ball 16 never does). Above 8 means stripes, so ShotBall is 7 for the
                        // shooter. The non-shooting client applies the opposite group.
                        Assets.Scripts.DB.PlayerData.Ins.IsFenQiu = Assets.Scripts.DB.PlayerData.Ins.CurrentBalls.Find(n => n != 16);
                        //服务器那边反了 1锁球2全部
                        if (Assets.Scripts.DB.PlayerData.Ins.IsShot)
                        {
                            // IsFenQiu keeps the deciding ball's number, so it is no longer -1
                            // after this. For example, with CurrentBalls {16, 11, 3}, 11 is
                            // picked; the shooter gets ColorBall with ShotBall 7 and the other
                            // client FullBall with ShotBall 6.
                            if (Assets.Scripts.DB.PlayerData.Ins.IsFenQiu > 8)
                            {
                                Assets.Scripts.DB.PlayerData.Ins.ResetBalls(Define.GameResult.ColorBall);
                                Assets.Scripts.DB.PlayerData.Ins.ShotBall = 7;
                            }
                            else
                            {
                                Assets.Scripts.DB.PlayerData.Ins.ResetBalls(Define.GameResult.FullBall);
                                Assets.Scripts.DB.PlayerData.Ins.ShotBall = 6;
                            }
                        }
                        else
                        {
                            if (Assets.Scripts.DB.PlayerData.Ins.IsFenQiu > 8)
                            {
                                Assets.Scripts.DB.PlayerData.Ins.ResetBalls(Define.GameResult.FullBall);
                                Assets.Scripts.DB.PlayerData.Ins.ShotBall = 6;
                            }
                            else
                            {
                                Assets.Scripts.DB.PlayerData.Ins.ShotBall = 7;
                                Assets.Scripts.DB.PlayerData.Ins.ResetBalls(Define.GameResult.ColorBall);
                            }
                        }

                        // The HBalls display and the group tip follow the new ShotBall.
                        HBalls.Refresh();
                        if (Assets.Scripts.DB.PlayerData.Ins.ShotBall == 7)
                        {
                            MainUI.ShowTurnMyTips(CommonURL.ColorBall);
                        }
                        else
                        {
                            MainUI.ShowTurnMyTips(CommonURL.FullBall);
                        }

                        Debug.LogError("非开球状态第一次进球,黑8没进,已经分球" + Assets.Scripts.DB.PlayerData.Ins.ShotBall);
                    }
                }
            }
        }
    }

    //没有进球的 判断规则
    private void UnEnterBall()
    {
        Debug.LogError("未进球状态");
        // On a break with no pot, missing every ball is a foul (2) and any contact is a legal miss
        // (1).
        if (Assets.Scripts.DB.PlayerData.Ins.BallStartFlag == 1)
        {
            Debug.LogError("开球状态,不考虑分球,不上传双方球信息");
            if (Assets.Scripts.DB.PlayerData.Ins.FirstShotBall == 0)
            {
                Debug.LogError("开球未击中任何球,犯规");
                _CurRoundResult = 2;
            }
            else
            {
                Debug.LogError("开球并且击中球,但未进球,未分球");
                _CurRoundResult = 1;
            }

        }
        else
        {
            Debug.LogError("非开球状态");
            // After the break, missing every ball is a foul whether or not the groups are
            // assigned.
            if (Assets.Scripts.DB.PlayerData.Ins.FirstShotBall == 0)
            {
                Debug.LogError("未碰到球");
                if (Assets.Scripts.DB.PlayerData.Ins.IsFenQiu != -1)
                {
                    Debug.LogError("未碰到球犯规,已经分球上传双方颜色信息");
                    _CurRoundResult = 2;
                }
                else
                {
                    Debug.LogError("未碰到球犯规,未分球");
                    _CurRoundResult = 2;
                }
            }
            else
            {
                Debug.LogError("碰到球");
                if (Assets.Scripts.DB.PlayerData.Ins.IsFenQiu != -1)
                {
                    Debug.LogError("已经分球");
                    // With groups assigned, the first contact must be in the shooter's own group
                    // (below 8 for ShotBall 6, above 8 for ShotBall 7). Hitting the 8 first, or
                    // the other group, is a foul.
                    if (Assets.Scripts.DB.PlayerData.Ins.FirstShotBall < 8)
                    {
                        if (Assets.Scripts.DB.PlayerData.Ins.ShotBall == 6)
                        {
                            Debug.LogError("击中自己球,未进球");
                            _CurRoundResult = 1;
                        }
                        else
                        {
                            Debug.LogError("击中不是自己球或者黑8,犯规");
                            _CurRoundResult = 2;
                        }
                    }
                    else if (Assets.Scripts.DB.PlayerData.Ins.FirstShotBall > 8)
                    {
                        if (Assets.Scripts.DB.PlayerData.Ins.ShotBall == 7)
                        {
                            Debug.LogError("击中自己球,未进球");
                            _CurRoundResult = 1;
                        }
                        else
                        {
                            Debug.LogError("击中不是自己球或者黑8,犯规");
                            _CurRoundResult = 2;
                        }
                    }
                    else
                    {
                        Debug.LogError("击中不是自己球或者黑8,犯规");
                        _CurRoundResult = 2;
                    }
                }
                else
                {
                    // Before the groups are assigned, any first contact after the break is legal.
                    Debug.LogError("未分球,非开球状态,击中任何球不犯规");
                    _CurRoundResult = 1;
                }
            }
        }
    }

    //我的回合击打完球之后,返回双方球信息,发送给服务器
    private List<PB8BallGroup> GetPb8BallGroupVo()
    {
        List<PB8BallGroup> list = new List<PB8BallGroup>();
        // Before the groups are assigned an empty list is sent.
        if (Assets.Scripts.DB.PlayerData.Ins.IsFenQiu == -1)
        {
            //未分球
            Debug.LogError("未分球返回空双方颜色球");
            return list;


        }

        // ShotBall 6 gives the player balls 1 to 7 and the opponent 9 to 15; ShotBall 7 swaps
        // them. Any other value gives an empty list.
        if (Assets.Scripts.DB.PlayerData.Ins.ShotBall == 6)
        {
            list.Add(GetPb8BallGroup(Assets.Scripts.DB.PlayerData.Ins.RoleID, 1, 8));
            list.Add(GetPb8BallGroup(Assets.Scripts.DB.PlayerData.Ins.EnemyRoleId, 9, 16));
        }

        if (Assets.Scripts.DB.PlayerData.Ins.ShotBall == 7)
        {
            list.Add(GetPb8BallGroup(Assets.Scripts.DB.PlayerData.Ins.RoleID, 9, 16));
            list.Add(GetPb8BallGroup(Assets.Scripts.DB.PlayerData.Ins.EnemyRoleId, 1, 8));
        }

        return list;
    }


    private PB8BallGroup GetPb8BallGroup(long roleId, int min, int max)
    {
        PB8BallGroup pb = new PB8BallGroup();
        pb.roleid = roleId;
        // The upper bound is exclusive: (1, 8) gives 1 to 7 and (9, 16) gives 9 to 15, leaving out
        // the 8 and the white ball.
        for (int i = min; i < max; i++)
        {
            pb.balllist.Add(i);
        }
        return pb;
    }

    //进球
    private void EnterBall()
    {
        Debug.LogError("进球状态");
        // Cleared so the next shot starts with no pot recorded until HideBall runs again.
        Assets.Scripts.DB.PlayerData.Ins.IsEnterBall = false;
        if (Assets.Scripts.DB.PlayerData.Ins.BallStartFlag == 1)
        {
            StartEnterBall();
        }
        else
        {
            // IsDifColor has already run for this stop, so a first object pot after the break,
            // without the 8, has just assigned the groups and leads to EnterBallDif.
            if (Assets.Scripts.DB.PlayerData.Ins.IsFenQiu != -1)
            {
                Debug.LogError("非开球状态,已经分球");
                EnterBallDif();
            }
            else
            {
                Debug.LogError("非开球状态,未分球");
                EnterBallUnDif();
            }
        }
    }
    private void EnterBallUnDif()
    {
        Debug.LogError("非开球状态,未分球");
        // Without groups, a potted 8 loses (3) and a potted white ball is a foul (2); otherwise
        // the pot is legal (0).
        if (Assets.Scripts.DB.PlayerData.Ins.CheckCurrentBalls(8))
        {
            Debug.LogError("开球状态,黑8进了,失败");
            _CurRoundResult = 3;
        }
        else if (Assets.Scripts.DB.PlayerData.Ins.CheckCurrentBalls(16))
        {
            Debug.LogError("开球状态,白球进了,犯规");
            _CurRoundResult = 2;
        }
        else
        {
            _CurRoundResult = 0;
        }
    }

    private void EnterBallDif()
    {
        Debug.LogError("已经分球");
        // Groups assigned. White ball and 8 together lose, and the white ball alone is a foul. The
        // 8 alone wins only if it was the first ball hit and the shooter's whole group is already
        // DownTable; otherwise it loses.
        if (Assets.Scripts.DB.PlayerData.Ins.CheckCurrentBalls(16) && Assets.Scripts.DB.PlayerData.Ins.CheckCurrentBalls(8))
        {
            Debug.LogError("白球黑八都进袋,失败");
            _CurRoundResult = 3;//宣布自己失败
        }
        else if (Assets.Scripts.DB.PlayerData.Ins.CheckCurrentBalls(16) && !Assets.Scripts.DB.PlayerData.Ins.CheckCurrentBalls(8))
        {
            Debug.LogError("白球进了,黑八没进,犯规");
            _CurRoundResult = 2;
        }
        else if (!Assets.Scripts.DB.PlayerData.Ins.CheckCurrentBalls(16) && Assets.Scripts.DB.PlayerData.Ins.CheckCurrentBalls(8))
        {
            //bug10862
            if (Assets.Scripts.DB.PlayerData.Ins.ShotBall == 6 && IsAllDownTable(6) && Assets.Scripts.DB.PlayerData.Ins.FirstShotBall == 8)
            {
                Debug.LogError("白球没进,黑八进了,并且自己其他球已经全部落袋,自己胜利");
                _CurRoundResult = 4;
            }
            else if (Assets.Scripts.DB.PlayerData.Ins.ShotBall == 7 && IsAllDownTable(7) && Assets.Scripts.DB.PlayerData.Ins.FirstShotBall == 8)
            {
                Debug.LogError("白球没进,黑八进了,并且自己其他球已经全部落袋,自己胜利");
                _CurRoundResult = 4;
            }
            else
            {
                Debug.LogError("白球没进,黑八进了,自己还有其他球,失败");
                _CurRoundResult = 3;
            }
        }
        else
        {
            Debug.LogError("白球黑八都没进");
            // Neither white nor 8 potted. A first contact on the 8 is legal only once the
            // shooter's group is cleared, and hitting the other group is a foul. Hitting the own
            // group scores 0 if an own-group ball went in and 1 otherwise; for example, with
            // ShotBall 6, first contact 3 and CurrentBalls {5} the result is 0, and with
            // CurrentBalls {12} it is 1.
            if (Assets.Scripts.DB.PlayerData.Ins.FirstShotBall == 8)
            {
                if (Assets.Scripts.DB.PlayerData.Ins.ShotBall == 6 && IsAllDownTable(6))
                {
                    _CurRoundResult = 1;
                }
                else if (Assets.Scripts.DB.PlayerData.Ins.ShotBall == 7 && IsAllDownTable(7))
                {
                    _CurRoundResult = 1;
                }
                else
                {
                    _CurRoundResult = 2;//撞击到了黑8,犯规
                }
            }
            else if (Assets.Scripts.DB.PlayerData.Ins.FirstShotBall > 8)//撞击到了大球
            {
                if (Assets.Scripts.DB.PlayerData.Ins.ShotBall == 7)
                {
                    if (IsCurrentBalls(7))
                    {
                        _CurRoundResult = 0;
                    }
                    else
                    {
                        _CurRoundResult = 1;
                    }

                }
                else
                {
                    _CurRoundResult = 2;//撞击到了大球,犯规
                }
            }
            else if (Assets.Scripts.DB.PlayerData.Ins.FirstShotBall < 8)//撞击到了小球
            {
                if (Assets.Scripts.DB.PlayerData.Ins.ShotBall == 6)
                {
                    if (IsCurrentBalls(6))
                    {
                        _CurRoundResult = 0;
                    }
                    else
                    {
                        _CurRoundResult = 1;
                    }

                }
                else
                {
                    _CurRoundResult = 2;//撞击到了小球,犯规
                }
            }

        }
    }

    private void StartEnterBall()
    {
        Debug.LogError("开球状态");
        // On the break a potted 8 loses and a potted white ball is a foul; any other pot is legal
        // and does not assign groups.
        if (Assets.Scripts.DB.PlayerData.Ins.CheckCurrentBalls(8))
        {
            Debug.LogError("开球状态,黑8进了,失败");
            _CurRoundResult = 3;
        }
        else if (Assets.Scripts.DB.PlayerData.Ins.CheckCurrentBalls(16))
        {
            Debug.LogError("开球状态,白球进了,犯规");
            _CurRoundResult = 2;
        }
        else
        {
            Debug.LogError("开球状态,正常进球,不区分颜色");
            _CurRoundResult = 0;//开球状态成功
        }

    }
    /// <summary>
    /// 是否是当前球
    /// </summary>
    /// <param name="type">6 为1到7 7 为9到15</param>
    /// <returns></returns>
    private bool IsCurrentBalls(int type)
    {
        // True when any ball of the group (6 for 1 to 7, 7 for 9 to 15) was potted during this
        // shot, as CheckCurrentBalls reports.
        List<int> list = type == 6 ? new List<int>() { 1, 2, 3, 4, 5, 6, 7 } : new List<int>() { 9, 10, 11, 12, 13, 14, 15 };

        for (int i = 0; i < list.Count; i++)
        {
            if (Assets.Scripts.DB.PlayerData.Ins.CheckCurrentBalls(list[i]))
            {
                return true;
            }
        }

        return false;
    }

    private bool IsAllDownTable(int type)
    {
        // True when every group ball found in Balls is DownTable. Numbers missing from Balls are
        // not checked, so an empty Balls list gives true.
        List<int> list = type == 6 ? new List<int>() { 1, 2, 3, 4, 5, 6, 7 } : new List<int>() { 9, 10, 11, 12, 13, 14, 15 };
        for (int i = 0; i < list.Count; i++)
        {
            for (int j = 0; j < Balls.Count; j++)
            {
                if (Balls[j].BallNum == list[i])
                {
                    if (Balls[j].State != Define.BallState.DownTable)
                    {
                        return false;
                    }
                }
            }
        }
        return true;
    }
    #endregion

}
