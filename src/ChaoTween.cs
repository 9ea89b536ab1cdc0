/*
 * Moves this GameObject's local position in a straight line to ChaoPostation over ChaoFps frames
 * after Starta is called, then snaps to the target and removes the component.
 */
using UnityEngine;

public class ChaoTween : MonoBehaviour
{
    private float _stepX;
    private float _stepY;
    public Vector3 ChaoPostation;

    public int ChaoFps;
    private int _frame = 0;
    private bool _started;
    private Vector3 _startPosition;
    public void Starta()
    {
        _startPosition = gameObject.transform.localPosition;

        var x = ChaoPostation.x - _startPosition.x;

        var y = ChaoPostation.y - _startPosition.y;

        // Per-frame step: a 100-unit move with ChaoFps 10 gives 10 units per frame.
        _stepX = x / ChaoFps;

        _stepY = y / ChaoFps;

        _started = true;
    }

    void Update()
    {
        if (!_started)
        {
            return;
        }
        // Frames 0 to ChaoFps-2 place the object at start plus step times frame, with z set to 0.
        // With ChaoFps 10 the last interpolated point is 8 steps along, and the next frame snaps
        // to the target.
        if (_frame >= ChaoFps - 1)
        {
            gameObject.transform.localPosition = ChaoPostation;
            Destroy(gameObject.GetComponent<ChaoTween>());
            return;
        }

        gameObject.transform.localPosition = new Vector3(_startPosition.x + _stepX * _frame, _startPosition.y + _stepY * _frame);
        _frame++;
    }

}
