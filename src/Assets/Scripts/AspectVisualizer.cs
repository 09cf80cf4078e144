/*
 * Draws a red wire box in the scene view matching the area an orthographic camera shows at the
 * aspect ratio of the current ScreenManager display style.
 */
using UnityEngine;

public class AspectVisualizer : MonoBehaviour
{
    /// <summary>
    /// Portrait values invert the landscape ratios, e.g. 9/16 = 0.5625; unlisted styles get a
    /// square 1:1.
    /// </summary>
    float GetAspectFromStyle(ScreenManager.DisplayStyle style)
    {
        switch (style)
        {
            case ScreenManager.DisplayStyle.Landscape1610:
                return 1.6f;
            case ScreenManager.DisplayStyle.Landscape169:
                return 16f / 9f;
            case ScreenManager.DisplayStyle.Landscape32:
                return 1.5f;
            case ScreenManager.DisplayStyle.Landscape43:
                return 4f / 3f;
            case ScreenManager.DisplayStyle.Portrait1610:
                return 0.625f;
            case ScreenManager.DisplayStyle.Portrait169:
                return 0.5625f;
            case ScreenManager.DisplayStyle.Portrait32:
                return 0.6666667f;
            case ScreenManager.DisplayStyle.Portrait43:
                return 0.75f;
            default:
                return 1f;
        }
    }

    void OnDrawGizmos()
    {
        // Without a camera component it logs an error on every gizmo pass and draws nothing.
        if (camera == null)
        {
            Utils.LogError("Aspect Visualizer should be attached to a camera.");
            return;
        }

        Gizmos.color = Color.red;
        Vector3 size = new Vector3(1f, 1f, 1f);
        // Example: orthographicSize 5 gives height 10, and Landscape169 then gives a width of
        // about 17.78.
        size.y = camera.orthographicSize * 2f;
        size.x = size.y * GetAspectFromStyle(ScreenManager.GetDisplayStyle);
        Gizmos.DrawWireCube(transform.position, size);
    }
}
