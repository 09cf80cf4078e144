/*
 * Draws a horizontal progress bar as sprites over the 0 to 1 width of the object, rebuilding them
 * only when the progress value has changed. The Grow style builds the bar from a start cap, a
 * stretched middle and an end cap, each filled in turn. The Slider style uses one sprite whose
 * width follows progress. Update first calls the UpdateProgress hook, so a subclass can set
 * progress there, then rebuilds.
 */
using UnityEngine;

[AddComponentMenu("User Interfaces/Progress Bar")]
public class ProgressBarMesh : SpriteRender 
{
    public float progress = 0f;
    public Style style = Style.Grow;

    /// <summary>
    /// Starts at MaxValue, which a clamped progress can never equal, so the first
    /// RebuildMesh(false) always builds the bar.
    /// </summary>
    private float lastProgress = float.MaxValue;
    public float endPieceWidth = 0.1f; // how wide should the 'pointy' end of the bar be in world space
    public float endPieceUVWidth = 0.1f; // how wide should the 'pointy' end of the bar be in UV space
    
    private Rect[] rect = new Rect[3];

    public float Progress
    {
        get
        {
            return progress;
        }
        set
        {
            // Clamps to 0..1 and rebuilds right away; the rebuild is skipped if the clamped value
            // is unchanged.
            progress = Mathf.Min(1f, Mathf.Max(0f, value));
            RebuildMesh(false);
        }
    }
    
    public void RebuildMesh(bool forceRebuild)
    {
        if (forceRebuild || lastProgress != progress)
        {
            // Clamps again because the public field can be written directly, bypassing the setter.
            progress = Mathf.Min(1f, Mathf.Max(0f, progress));
            lastProgress = progress;
            ClearSprites();
            
            if (style == Style.Grow)
            {
                // Fills the start cap first: with endPieceWidth 0.1 and progress 0.05 this gives
                // 0.5, so the cap is drawn half as wide with half its UV width; any progress of
                // 0.1 or more clamps it to a full cap.
                float startProgress = progress / endPieceWidth;
                if (startProgress > 1f)
                {
                    startProgress = 1f;
                }
                
                Rect uvRect = new Rect(0f, 0f, endPieceUVWidth * startProgress, 1f);
                AddSprite(0f, -.5f, endPieceWidth * startProgress, .5f, 0f, ref uvRect);
                
                float middleLength = 1f - (endPieceWidth * 2f);
                
                // With endPieceWidth 0.1, progress 0.5 gives middleLength 0.8 and midProgress (0.5
                // - 0.1) / 0.8 = 0.5, so the middle runs from 0.1 to 0.5; at or below the cap
                // width it is zero or negative and no middle sprite is added.
                float midProgress = (progress - endPieceWidth) / middleLength;
                if (midProgress > 0)
                {
                    if (midProgress > 1f)
                    {
                        midProgress = 1f;
                    }
                    
                    Rect midRect = new Rect(endPieceUVWidth, 0f, endPieceUVWidth + (1f - endPieceUVWidth * 2f) * midProgress, 1f);
                    AddSprite(endPieceWidth, -.5f, endPieceWidth + (middleLength * midProgress), .5f, 0f, ref midRect);
                }
                
                // Stays negative until progress passes 0.9 (for a 0.1 cap), so the end cap appears
                // only in the final stretch of the bar.
                float endProgress = (progress - middleLength - endPieceWidth) / endPieceWidth;
                if (endProgress > 0f)
                {
                    if (endProgress > 1f)
                    {
                        endProgress = 1f;
                    }
                    
                    Rect endRect = new Rect(1f - endPieceUVWidth, 0f, 1f, 1f);
                    float endPos = 1f - endPieceWidth;
                    AddSprite(endPos, -.5f, endPos + (endPieceWidth * endProgress), .5f, 0f, ref endRect);
                }
            }

            if (style == Style.Slider)
            {
                // The bar spans 0 to progress, and its UV rectangle starts at 1 - progress.
                Rect rect = new Rect(1f - progress, 0f, 1f, 1f);
                AddSprite(0f, -.5f, progress, .5f, 0f, ref rect);
            }
        }
    }

    public virtual void UpdateProgress()
    {
    }
    
    private void Awake()
    {
        // need 3 sprite units to make the bar
        Setup(3, false, false);

        // build Rects that refer to the areas of texture that
        // should be used for each of the 3 segments of the bar
        rect[0] = new Rect(0f, 0f, endPieceWidth, 1f);
        rect[1] = new Rect(endPieceWidth, 0f, 1f - (endPieceWidth * 2f), 1f);
        rect[2] = new Rect(1f - endPieceWidth, 0f, endPieceWidth, 1f);
    }
    
    private void Update()
    {
        UpdateProgress();
        RebuildMesh(false);
    }
    
    public enum Style
    {
        Grow,
        Slider
    }
}
