using UnityEngine;

/// <summary>
/// Moves the object from its current local position to ChaoPostation over ChaoFps frames, then
/// removes itself.
/// </summary>
public class ChaoTween : MonoBehaviour
{
    private float _postationX;
    private float _postationY;
    public Vector3 ChaoPostation;

    public int ChaoFps;
    private int _fps = 0;
    private bool _yesOrNo;
    private Vector3 ObjTransForm;
    public void Starta()
    {
        ObjTransForm = gameObject.transform.localPosition;

        var x = ChaoPostation.x - ObjTransForm.x;

        var y = ChaoPostation.y - ObjTransForm.y;

        // Example: 100 units over 10 frames gives 10 per frame; ChaoFps of 0 makes the step
        // infinite or NaN.
        _postationX = x / ChaoFps;

        _postationY = y / ChaoFps;

        _yesOrNo = true;
    }

    void Update()
    {
        if (!_yesOrNo)
        {
            return;
        }
        // The last frame snaps exactly to the target, so rounding in the steps cannot leave it
        // short.
        if (_fps >= ChaoFps - 1)
        {
            gameObject.transform.localPosition = ChaoPostation;
            Destroy(gameObject.GetComponent<ChaoTween>());
            return;
        }

        // Z is dropped to 0 while moving, though the final snap keeps ChaoPostation's z.
        gameObject.transform.localPosition = new Vector3(ObjTransForm.x + _postationX * _fps, ObjTransForm.y + _postationY * _fps);
        _fps++;
    }

}
