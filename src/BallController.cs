/*
 * Holds the state of one ball: a planar position and velocity, spin, and a fall timer. The planar
 * position maps to local x and z in SetPos, and GetdownY turns downtime into a drop distance. The
 * movement flags test velocity and spin for non-zero components; ClearFlag and Start zero both.
 */
using System;
using UnityEngine;

public class BallController : MonoBehaviour
{
    public Define.BallState State = Define.BallState.Normal;
    public Define.BallType Type = Define.BallType.TrueBall;
    public int BallNum;

    public Vector3 Forward;

    public Vector3 Spin;

    public Vector2 position;

    public float positionY;

    public Vector2 velocity;
    public float downtime;

    //下落值
    public float GetdownY
    {
        get
        {
           // Free-fall distance g·t²/2: a downtime of 2 gives 2 times GRAVITATIONAL_FORCE.
           return this.downtime * this.downtime * Define.GRAVITATIONAL_FORCE / 2;

        }
    }

    public GameObject Ball;
    public GameObject BallEffect;
    public GameObject JinDaiEffect;

    /// <summary>
    /// An argument of -1 keeps the current height; any other value sets y. position.y is written to
    /// local z.
    /// </summary>
    public void SetPos(float yy = -1)
    {
        if (yy == -1)
        {
            this.transform.localPosition = new Vector3(this.position.x, this.transform.localPosition.y, this.position.y);
        }
        else
        {
            this.transform.localPosition = new Vector3(this.position.x, yy, this.position.y);

        }

    }

    public bool IsMoving
    {
        get
        {
            // Only velocity counts here; IsMovingorSpining below also counts spin.
            return this.velocity.magnitude != 0f;
        }
    }

    public bool IsSpining
    {
        get
        {
            return this.Spin.x != 0f || this.Spin.y != 0f || this.Spin.z != 0f;
        }
    }

    public bool IsMovingorSpining
    {
        get
        {
            return this.velocity.x != 0f || this.velocity.y != 0f || this.Spin.x != 0f || this.Spin.y != 0f || this.Spin.z != 0f;
        }
    }

    /// <summary>
    /// Replaces the velocity with a unit vector at angle degrees, with y negated, so any previous
    /// speed is discarded. For example, 90 gives (0, -1).
    /// </summary>
    public void RotateVelocity(float angle)
    {
        int xSign = 1;
        int ySign = -1;
        float sin = Mathf.Sin(0.017452778f * angle);
        float cos = Mathf.Cos(0.017452778f * angle);
        this.velocity.x = xSign * cos;
        this.velocity.y = ySign * sin;
    }

    public void ClearFlag()
    {
        this.velocity = Vector2.zero;
        this.Spin = Vector3.zero;
    }

    private void Start()
    {
        this.Forward = this.transform.forward;
        this.Spin = Vector3.zero;
        this.velocity = Vector2.zero;
    }
}
