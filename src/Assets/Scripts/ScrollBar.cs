/*
 * Provides a slider whose value T runs from 0 to 1 along one axis. Start loads T from GameState
 * for the music, sound FX or drop speed setting. Each Update turns a mouse drag into T, clamps it,
 * places the button child, and lets attached handlers rewrite T while dragging. It then writes T
 * back to GameState and hides the bar when the matching sound is disabled.
 */
using UnityEngine;

public class ScrollBar : MonoBehaviour
{

    public enum Direction
    {
        Horizontal,
        Vertical
    }

    public enum ScrollState
    {
        Default,
        Music,
        SoundFX,
        DropSpeed,
        Resolution
    }

    /// <summary>
    /// Handlers get the clamped value and return the value to keep. With several handlers attached,
    /// only the last handler's return value is stored.
    /// </summary>
    public delegate float ScrollUpdate(float t);
    public event ScrollUpdate scrollEvents; //< Use this to attach delegates

    public float T;
    /// <summary>
    /// Button travel in local units: T 0..1 maps to -Scale/2..Scale/2 on x and mirrored on y. With
    /// the default .04 and T .75, x is .01 and y is -.01.
    /// </summary>
    public float Scale = .04f;
    public GameObject ScrollButton;
    public ScrollState action;
    public bool Visible = true;
    public bool Dragging;
    public Vector3 position;
    /// <summary>
    /// World mouse coordinates that map to T 0 and T 1. For example, Min 2, Max 6 and the mouse at
    /// 5 give T .75.
    /// </summary>
    public float MouseMin;
    public float MouseMax;

    public Direction dir = Direction.Vertical;
    
    public void SetVisibility(bool state)
    {
        Visible = state;
    }

    //< returns the current value of scroll bar
    public float GetScrollValue()
    {
        return T;
    }

    public bool IsDragging()
    {
        return Dragging;
    }
    
    //< Sometimes, triggers must set the scroll value of a linked object.
    public void SetScrollValue(float newT)
    {
        // External setters get the same clamp and handler pass as a drag.
        if (newT < 0) newT = 0;
        if (newT > 1) newT = 1;
        T = newT;
        if (scrollEvents != null)
        {
            T = scrollEvents(T);
        }
    }

    void Start()
    {

        if (action == ScrollState.Music)
        {
            T = GameState.Instance.GetMusicVolume();
        }
        if (action == ScrollState.SoundFX)
        {
            T = GameState.Instance.GetFXVolume();
        }
        if (action == ScrollState.DropSpeed)
        {
            T = GameState.Instance.GetGameSpeed();
        }

        position = transform.localPosition;
    }

    void Update()
    {

        // Snapshot so GameState is only written for music and FX when the value actually changed
        // this frame.
        float lastT = T;
        // calculate scroll button coords
        if (Utils.IsMousePressed())
        {
            // Dragging begins only on a press over the button, then stays on while the mouse is
            // held, even if the pointer leaves it.
            if (Utils.IsMouseOverObject(ScrollButton))
                Dragging = true;
            if (Dragging)
            {
                Vector3 pos = Utils.MouseWorldPos();

                float range = MouseMax - MouseMin;

                if (dir == Direction.Vertical)
                    T = (pos.y - MouseMin) / range;
                else
                    T = (pos.x - MouseMin) / range;
            }

        }
        else
            Dragging = false;


        // The button position comes from the clamped T before handlers run this frame.
        Vector3 sbp = ScrollButton ? ScrollButton.transform.localPosition : Vector3.zero;

        if (T < 0) T = 0;
        if (T > 1) T = 1;

        if (dir == Direction.Vertical)
            sbp.y = -(T * Scale - (Scale / 2));
        else
            sbp.x = (T * Scale - (Scale / 2));


        if (Dragging && scrollEvents != null)
        {
            T = scrollEvents(T);
        }

        if (action == ScrollState.DropSpeed)
        {
            // Drop speed is pushed every frame, changed or not.
            GameState.Instance.SetGameSpeed(T);
        }

        if (action == ScrollState.Music)
        {
            if (GameState.Instance.IsMusicEnabled() && lastT != T)
            {
                GameState.Instance.SetMusicState(true, T);
            }

            // Visibility follows the enabled flag, so disabling music hides its slider.
            SetVisibility(GameState.Instance.IsMusicEnabled());

        }

        if (action == ScrollState.SoundFX)
        {
            if (GameState.Instance.IsSoundFXEnabled() && lastT != T)
            {
                GameState.Instance.SetSoundFXState(true, T);
            }

            SetVisibility(GameState.Instance.IsSoundFXEnabled());
        }


        if (Visible)
        {
            transform.localPosition = position;
            sbp.z = -1;
        }
        else
        {
            // Hiding moves the bar 100 units up and pushes the button back to z -100 rather than
            // deactivating it.
            transform.localPosition = Vector3.up * 100;
            sbp.z = -100;
        }

        if (ScrollButton)
        {
            ScrollButton.transform.localPosition = sbp;
        }


    }
}
