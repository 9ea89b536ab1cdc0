using UnityEngine;

/// <summary>
/// Base class for screens opened by UIManager. Awake caches the TBViewModel on the same object, and
/// Show stores the open parameter. Start calls InitUI once and then RefreshUI, and each later
/// enable calls RefreshUI again. Close hands this screen's UIKey back to UIManager.
/// </summary>
public abstract class TBUI : MonoBehaviour
{
    public abstract UIKeys UIKey { get;  }
    [HideInInspector]
    public TBViewModel VM;
    public abstract void InitUI();
    public abstract void RefreshUI();
    
    public object Param;
    public bool _isInit = false;
    protected void Awake()
    {
        VM = GetComponent<TBViewModel>();
        _isInit = false;
    }
    public void Show(object param)
    {
        Param = param;
    }
    protected void Start()
    {
        InitUI();
        _isInit = true;
        RefreshUI();
    }

    protected void OnEnable()
    {
        if (_isInit)
        {
            RefreshUI();
        }
    }
    public void Close()
    {
        UIManager.Ins.Close(UIKey);
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
