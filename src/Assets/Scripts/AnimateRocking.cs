using UnityEngine;

/* This script handles the animation of the rocking motion for marble species */
[ExecuteInEditMode]
public class AnimateRocking : MonoBehaviour
{
    public float			angle = 45.0f;
    public float			rate = 1.0f;
    public Vector3			axis = new Vector3(0, 0, 1);

    private Timers.LerpFloat	angleRock;
    // Use this for initialization
    void Start()
    {
        // Swings from -angle to +angle and back in a smooth ping-pong loop; Update reads Position
        // every frame.
        angleRock = new Timers.LerpFloat(-angle, angle, rate);
        angleRock.SetTimerDirection(Timers.TimeDirection.LoopPingPong);
        angleRock.SetInterpolationStyle(Timers.InterpolationStyle.SmoothWaveNormalized);
        angleRock.StartTimer();
        // Sets the pose at once so the first rendered frame already matches the rocking angle.
        gameObject.transform.rotation = Quaternion.AngleAxis(angleRock.Position, axis);

    }

    // Update is called once per frame
    void Update()
    {
        // Skips frames where Start has not yet created the timer.
        if (angleRock == null)
            return;
        gameObject.transform.rotation = Quaternion.AngleAxis(angleRock.Position, axis);
    }
}
