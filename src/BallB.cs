/*
 * Flies this object from its start toward target along an arc that lasts duration seconds, then
 * calls doneCall. Start fixes a constant horizontal speed, an initial upward speed and a pitch,
 * and Update adds both motions each frame.
 */
using System;
using UnityEngine;

public class BallB : MonoBehaviour
{
    public Action doneCall;

    public Vector3 target;
    public float duration = 1f;
    public const float g = 15.8f;//看起来最接近地面重力的值

    float speed;
    float verticalSpeed;
    Vector3 moveDirection;

    float angle;
    float time;

    float useTime;
    void Start()
    {
        //水平速度
        var distance = Vector3.Distance(this.transform.position, this.target);
        speed = distance / duration;

        //留作垂直速度
        float halfDur = duration / 2;
        // An upward speed of g times half the duration makes the rise and the fall each take half
        // the flight. For example, distance 10 and duration 1 give speed 10, verticalSpeed 7.9 and
        // a pitch of about 38 degrees.
        verticalSpeed = g * halfDur;

        float temp = verticalSpeed / speed;

        const double RAD2DEG = 180 / Math.PI;
        double angle = RAD2DEG * System.Math.Atan(temp); //atan 返回 弧度值，然后乘以RAD2DEG 求出角度

        this.angle = (float)angle;

        this.transform.eulerAngles = new Vector3(-this.angle, this.transform.eulerAngles.y, this.transform.eulerAngles.z);

        this.moveDirection = this.target - this.transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        if (useTime == 0)
        {
            useTime = Time.time;
        }
        else
        {
            // Once the elapsed time is within one frame of duration, doneCall runs, so it must be
            // assigned before then.
            if (Time.time - useTime >= duration - Time.deltaTime)
            {
                doneCall();
                return;
            }
        }

        time += Time.deltaTime;
        //运动时间累计
        float verticalSpeed = (this.verticalSpeed - g * time);

        // moveDirection was fixed in Start, so the horizontal path keeps heading for the target's
        // position at that time.
        this.transform.Translate(this.moveDirection.normalized * this.speed * Time.deltaTime, Space.World);
        this.transform.Translate(Vector3.up * verticalSpeed * Time.deltaTime, Space.World);
    }
}
