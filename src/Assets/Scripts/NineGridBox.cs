/*
 * Builds a resizable bordered box from nine quads through SpriteRender: fixed-size corners, edges
 * that stretch along one axis and a center that stretches along both. BuildBox runs from Start and
 * from every Update, also in edit mode. It rebuilds only when a size, border or pad field differs
 * from the values it last built with, and the Width, Height and CreateBox setters force a rebuild.
 * SpriteRender's LateUpdate then uploads the quads.
 */
using UnityEngine;

using GenericExtensions;

[ExecuteInEditMode()]
[AddComponentMenu("User Interfaces/Nine Grid Box")]
public class NineGridBox : SpriteRender 
{
    /// <summary>
    /// borderSizeX/Y are in local units; borderSizeU/V are the matching fractions of the texture
    /// that each border takes.
    /// </summary>
    public float borderSizeX = 0.1f;
    public float borderSizeY = 0.1f;
    public float borderSizeU = 0.1f;
    public float borderSizeV = 0.1f;
    public float padU = 0;
    public float padV = 0;
	
	public float width = 1;
	public float height = 1;
	
	bool isSetup = false;

	/// <summary>
	/// These start at float.MaxValue so the first BuildBox call always sees a change.
	/// </summary>
	float lastW = float.MaxValue;
	float lastH = float.MaxValue;
    float lastBX = float.MaxValue;
    float lastBY = float.MaxValue;
    float lastBU = float.MaxValue;
    float lastBV = float.MaxValue;
    float lastPadU = float.MaxValue;
    float lastPadV = float.MaxValue;


	// methods ///////////////////////////////////////////

    void BuildBox()
    {
        if (lastW == width && lastH == height && lastBX == borderSizeX &&
            lastBY == borderSizeY && lastBV == borderSizeV &&
            lastBU == borderSizeU && lastPadU == padU &&
            lastPadV == padV)
        {
            return;
        }
        if (!isSetup)
        {
            // This reserves room for ten quads, though nine are used.
            Setup(10);
            isSetup = true;
        }

        lastW = width;
        lastH = height;
        lastBX = borderSizeX;
        lastBY = borderSizeY;
        lastPadU = padU;
        lastPadV = padV;

        lastBU = borderSizeU;
        lastBV = borderSizeV;

        float halfW = width / 2f;
        float halfH = height / 2f;

        // Each rect holds (u1, v1, u2, v2), the corners that SpriteRender.AddSprite reads from its
        // x, y, width and height fields. Index order matches the quads below, top row first, left
        // to right.
        Rect[] borderUVs = new Rect[9];
        borderUVs[0] = new Rect(0f, 1f - borderSizeV, borderSizeU, 1f);
        borderUVs[1] = new Rect(borderSizeU, 1f - borderSizeV, 1f - borderSizeU, 1f);
        borderUVs[2] = new Rect(1f - borderSizeU, 1f - borderSizeV, 1f, 1f);
        borderUVs[3] = new Rect(0f, borderSizeV, borderSizeU, 1f - borderSizeV);
        borderUVs[4] = new Rect(borderSizeU, borderSizeV, 1f - borderSizeU, 1f - borderSizeV);
        borderUVs[5] = new Rect(1f - borderSizeU, borderSizeV, 1f, 1f - borderSizeV);
        borderUVs[6] = new Rect(0f, 0f, borderSizeU, borderSizeV);
        borderUVs[7] = new Rect(borderSizeU, 0f, 1f - borderSizeU, borderSizeV);
        borderUVs[8] = new Rect(1f - borderSizeU, 0f, 1f, borderSizeV);

        // The quad list is rebuilt from empty on each change.
        ClearSprites();

        // draw the boxy boy. Order of sprites is important!
        AddSprite(-halfW,                   halfH - borderSizeY,        -halfW + borderSizeX,   halfH,                  0, ref borderUVs[0]);
        AddSprite(-halfW+borderSizeX,                   halfH - borderSizeY,        halfW - borderSizeX, halfH,                 0, ref borderUVs[1]);
        AddSprite(halfW - borderSizeX,                   halfH - borderSizeY,        halfW,                  halfH,                  0, ref borderUVs[2]);

        AddSprite(-halfW,                   -halfH + borderSizeY,       -halfW + borderSizeX,      halfH - borderSizeY,        0, ref borderUVs[3]);
        AddSprite(-halfW + borderSizeX,     -halfH + borderSizeY,       halfW - borderSizeX,              halfH - borderSizeY,        0, ref borderUVs[4]);
        AddSprite(halfW - borderSizeX,     -halfH + borderSizeY,       halfW,                          halfH - borderSizeY,        0, ref borderUVs[5]);

        AddSprite(-halfW,                   -halfH,                     -halfW + borderSizeX,      -halfH + borderSizeY,       0, ref borderUVs[6]);
        AddSprite(-halfW + borderSizeX,     -halfH,                     halfW - borderSizeX,              -halfH + borderSizeY,       0, ref borderUVs[7]);
        AddSprite(halfW - borderSizeX,     -halfH,                     halfW,                          -halfH + borderSizeY,       0, ref borderUVs[8]);
    }

    //
    // accessors
    //
		
	public float Width
	{
		get { return width; }
		set 
		{ 
			width = value;
			// Forces a rebuild even if the value is unchanged.
			lastW = float.MaxValue;
			BuildBox();
		}
	}
		
	public float Height
	{
		get { return height; }
		set 
		{ 
			height = value;
			lastH = float.MaxValue;
			BuildBox();
		}
	}

	
    /// <summary>
    /// Creates a box mesh.
    /// Both x and y border will be set to the same value.
    /// </summary>
    /// <param name="w">complete width of the NGB</param>
    /// <param name="h">complete height of the NGB</param>
    /// <param name="b">border size</param>
    public void CreateBox(float w, float h, float b)
	{
		lastW = float.MaxValue;
		lastH = float.MaxValue;
		width = w;
		height = h;
		borderSizeX = b;
		borderSizeY = b;
		BuildBox();
		
	}
	
	void Start () 
	{
		BuildBox();
	}
	
	// Update is called once per frame
	void Update () 
	{
		BuildBox();
	}
}
