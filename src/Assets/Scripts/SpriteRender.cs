/*
 * Batches many textured quads into one mesh on this object's MeshFilter. Setup sizes fixed arrays
 * for a maximum number of quads and fills the index buffer once, since every quad uses the same
 * pattern. ClearSprites rewinds the write cursor, and each Add or Draw call writes the next four
 * vertices and marks the mesh dirty. LateUpdate uploads the arrays at most once per frame, so
 * callers rebuild their whole quad list after ClearSprites rather than editing single quads.
 */
using UnityEngine;

[@RequireComponent(typeof(MeshFilter))]
[@RequireComponent(typeof(MeshRenderer))]

public class SpriteRender : MonoBehaviour 
{
	private Mesh mesh;
	private Vector3[] vertices;
	private Vector2[] uv;
	private int[] triangles;
    private Color[] colors;
	
	/// <summary>
	/// Capacity in quads; 0 means Setup has not run yet.
	/// </summary>
	private int maximumSprites;
	private int activeSprites;
	private int nextVertex;
	private int nextIndex;
    private bool dirty;
    private bool calcNormals;
    private float halfPI = (float)(Mathf.PI * 0.5);
    private float oneAndHalfPI = (float)(Mathf.PI * 1.5);
    private float oneQuarterPI = (float)(Mathf.PI * 0.25);

    public enum EndCap { None, Point };

	/// <summary>
	/// The whole texture, returned by AnimatedAtlas when the grid size is invalid.
	/// </summary>
	protected Rect fullUV = new Rect(0, 0, 1, 1);

    /// <summary>
    /// Each quad takes four vertices and six indices, so maxSprites 10 gives 40 vertices and 60
    /// indices. Color storage exists only when colors is true; otherwise the Add methods skip color
    /// writes and LateUpdate leaves mesh colors alone.
    /// </summary>
    public void Setup(int maxSprites, bool normals = false, bool colors = false)
	{
		mesh = new Mesh();
        
		MeshFilter filter = GetComponent<MeshFilter>();
		if (filter) filter.mesh = mesh;
		maximumSprites = maxSprites;
		calcNormals = normals;
		vertices	= new Vector3[maxSprites * 4];
		uv			= new Vector2[maxSprites * 4];
		triangles	= new int[maxSprites * 6];
        if(colors)    
            this.colors = new Color[maxSprites * 4];
		
		int vertexIndex = 0;
		// Quad vertices are laid out as 0 bottom-left, 1 bottom-right, 2 top-left and 3 top-right.
		// Triangles (0,2,1) and (1,2,3) therefore wind clockwise seen from the negative z side,
		// which Unity treats as the front face. nextIndex serves only as a fill cursor here and
		// ends at triangles.Length.
		while(nextIndex < triangles.Length)
		{
			triangles[nextIndex + 0] = vertexIndex;
			triangles[nextIndex + 1] = vertexIndex + 2;
			triangles[nextIndex + 2] = vertexIndex + 1;
			triangles[nextIndex + 3] = vertexIndex + 1;
			triangles[nextIndex + 4] = vertexIndex + 2;
			triangles[nextIndex + 5] = vertexIndex + 3;		
			nextIndex += 6;
			vertexIndex += 4;
		}
	}

    /// <summary>
    /// Get a subrect of a texture atlas animation
    /// width and height are the width and height in terms of sprites (for a 128x128 texture containing 8x16 sprites, width = 8 and height = 16)
    /// </summary>
    public Rect AnimatedAtlas(int frame, ref Rect srcRect, int width, int height)
    {
        if (width <= 0 || height <= 0)
        {
            return fullUV;
        }

        float w = srcRect.width / width;
        float h = srcRect.height / height;

        // Frames run row by row: with 8 columns, frame 10 is row 1, column 2.
        int y = frame / width;
        int x = frame - y * width;

        float X = srcRect.xMin + x * w;
        // Rows count downward from v = 1. Example: a full srcRect with 8 by 16 sprites and frame
        // 10 gives w 0.125, h 0.0625 and the rect (0.25, 0.9375, 0.375, 0.875), in the corner-pair
        // form AddSprite reads.
        float Y = 1f - (srcRect.yMin + y * h);

        return new Rect(X, Y, X + w, Y - h);
    }
	
	/// <summary>
	/// Hook for subclasses: ClearSprites calls it while no capacity exists, so a subclass can call
	/// Setup lazily there.
	/// </summary>
	public virtual void SetupOnFirstUse()
	{
	}
	
	public void ClearSprites()
	{
        if (maximumSprites == 0)
        {
            SetupOnFirstUse();
        }
        
		// Only the counters are reset; stale vertices beyond the new cursor are zeroed by
		// LateUpdate.
		activeSprites	= 0;
        nextIndex       = 0;
		nextVertex      = 0;
        dirty           = true;
	}

    /// <summary>
    /// Adds an axis-aligned sprite (x1, y1) is the bottom left, (x2. y2) is the top right.
    /// </summary>
	public bool AddSprite(float x1, float y1, float x2, float y2, float z, ref Rect uv)
	{
        return AddSprite(x1, y1, x2, y2, z, ref uv, Color.white);
    }

    /// <summary>
    /// Adds an axis-aligned sprite (x1, y1) is the bottom left, (x2. y2) is the top right.
    /// </summary>
    public bool AddSprite(float x1, float y1, float x2, float y2, float z, ref Rect uv, Color c)
    {
        // When full, nothing is written and false is returned, so callers must check the result to
        // know the quad was dropped.
        if (activeSprites >= maximumSprites)
        {
            return false;
        }

        vertices[nextVertex].x = x1;
        vertices[nextVertex].y = y1;
        vertices[nextVertex].z = z;

        vertices[nextVertex + 1].x = x2;
        vertices[nextVertex + 1].y = y1;
        vertices[nextVertex + 1].z = z;

        vertices[nextVertex + 2].x = x1;
        vertices[nextVertex + 2].y = y2;
        vertices[nextVertex + 2].z = z;

        vertices[nextVertex + 3].x = x2;
        vertices[nextVertex + 3].y = y2;
        vertices[nextVertex + 3].z = z;

        // The rect's width and height fields are read as the right and top UV coordinates, not as
        // sizes.
        this.uv[nextVertex].x = uv.xMin;
        this.uv[nextVertex].y = uv.yMin;

        this.uv[nextVertex + 1].x = uv.width;
        this.uv[nextVertex + 1].y = uv.yMin;

        this.uv[nextVertex + 2].x = uv.xMin;
        this.uv[nextVertex + 2].y = uv.height;

        this.uv[nextVertex + 3].x = uv.width;
        this.uv[nextVertex + 3].y = uv.height;

        if (colors != null)
        {
            colors[nextVertex] = c;
            colors[nextVertex + 1] = c;
            colors[nextVertex + 2] = c;
            colors[nextVertex + 3] = c;
        }

        nextVertex += 4;
        ++activeSprites;
        dirty = true;
        return true;
    }
 	
	public bool AddSpriteRotated(float x, float y, float z, float radius, float rotation, ref Rect uv)
	{
        return AddSpriteRotated(x, y, z, radius, rotation, ref uv, Color.white);
	}

    public bool AddSpriteRotated(float x, float y, float z, float radius, float rotation, ref Rect uv, Color c)
    {
        if (activeSprites >= maximumSprites)
        {
            return false;
        }

        // The base angle becomes 1.25π. At rotation 0 this puts vertex 0 at 45°, 1 at 135°, 3 at
        // 225° and 2 at 315°, which is AddSprite's corner layout turned half a turn. Positive
        // rotation turns counter-clockwise. radius runs from centre to corner, so radius 1 gives a
        // square with sides of about 1.41.
        rotation += oneAndHalfPI - oneQuarterPI;

        vertices[nextVertex + 2].x = x + radius * Mathf.Cos(rotation + halfPI);
        vertices[nextVertex + 2].y = y + radius * Mathf.Sin(rotation + halfPI);
        vertices[nextVertex + 2].z = z;

        vertices[nextVertex + 0].x = x + radius * Mathf.Cos(rotation + Mathf.PI);
        vertices[nextVertex + 0].y = y + radius * Mathf.Sin(rotation + Mathf.PI);
        vertices[nextVertex + 0].z = z;

        vertices[nextVertex + 3].x = x + radius * Mathf.Cos(rotation);
        vertices[nextVertex + 3].y = y + radius * Mathf.Sin(rotation);
        vertices[nextVertex + 3].z = z;

        vertices[nextVertex + 1].x = x + radius * Mathf.Cos(rotation + oneAndHalfPI);
        vertices[nextVertex + 1].y = y + radius * Mathf.Sin(rotation + oneAndHalfPI);
        vertices[nextVertex + 1].z = z;

        this.uv[nextVertex + 0].x = uv.xMin;
        this.uv[nextVertex + 0].y = uv.yMin;

        this.uv[nextVertex + 1].x = uv.width;
        this.uv[nextVertex + 1].y = uv.yMin;

        this.uv[nextVertex + 2].x = uv.xMin;
        this.uv[nextVertex + 2].y = uv.height;

        this.uv[nextVertex + 3].x = uv.width;
        this.uv[nextVertex + 3].y = uv.height;

        if (colors != null)
        {
            colors[nextVertex] = c;
            colors[nextVertex + 1] = c;
            colors[nextVertex + 2] = c;
            colors[nextVertex + 3] = c;
        }

        nextVertex += 4;
		++activeSprites;
        dirty = true;
		return true;
	}

    public bool AddSpriteRotated(float x, float y, float z, float width, float height, float rotation, ref Rect uv, Color c)
    {
        if (activeSprites >= maximumSprites)
        {
            return false;
        }

        rotation += oneAndHalfPI - oneQuarterPI;

        // x uses width and y uses height, so at rotation 0 the quad spans about 1.41 × width by
        // 1.41 × height. At other angles with unequal sizes, the corners lie on an ellipse and the
        // quad becomes a parallelogram.
        vertices[nextVertex + 2].x = x + width * Mathf.Cos(rotation + halfPI);
        vertices[nextVertex + 2].y = y + height * Mathf.Sin(rotation + halfPI);
        vertices[nextVertex + 2].z = z;

        vertices[nextVertex + 0].x = x + width * Mathf.Cos(rotation + Mathf.PI);
        vertices[nextVertex + 0].y = y + height * Mathf.Sin(rotation + Mathf.PI);
        vertices[nextVertex + 0].z = z;

        vertices[nextVertex + 3].x = x + width * Mathf.Cos(rotation);
        vertices[nextVertex + 3].y = y + height * Mathf.Sin(rotation);
        vertices[nextVertex + 3].z = z;

        vertices[nextVertex + 1].x = x + width * Mathf.Cos(rotation + oneAndHalfPI);
        vertices[nextVertex + 1].y = y + height * Mathf.Sin(rotation + oneAndHalfPI);
        vertices[nextVertex + 1].z = z;

        this.uv[nextVertex + 0].x = uv.xMin;
        this.uv[nextVertex + 0].y = uv.yMin;

        this.uv[nextVertex + 1].x = uv.width;
        this.uv[nextVertex + 1].y = uv.yMin;

        this.uv[nextVertex + 2].x = uv.xMin;
        this.uv[nextVertex + 2].y = uv.height;

        this.uv[nextVertex + 3].x = uv.width;
        this.uv[nextVertex + 3].y = uv.height;

        if (colors != null)
        {
            colors[nextVertex] = c;
            colors[nextVertex + 1] = c;
            colors[nextVertex + 2] = c;
            colors[nextVertex + 3] = c;
        }

        nextVertex += 4;
        ++activeSprites;
        dirty = true;
        return true;
    }

    /// <summary>
    /// Draws a line from one point to the next, in whatever plane the points exist.
    /// </summary>
    /// <param name="start">world start</param>
    /// <param name="end">world end</param>
    public bool DrawLineSegment(Vector3 start, Vector3 end, float width, ref Rect uv)
    {
        return DrawLineSegment(start, end, width, ref uv, Color.white);
    }

    public bool DrawLineSegment(Vector3 start, Vector3 end, float width, ref Rect uv, Color c)
    {
        if (activeSprites >= maximumSprites)
        {
            return false;
        }
        // width is the full thickness; each edge sits half of it from the centre line.
        width /= 2;

        Vector3 direction = end - start;
        direction.Normalize();
        // The side vector is perpendicular to the segment in the plane normal to Vector3.forward.
        // For start (0,0,0), end (2,0,0) and width 1, the corners are (0,±0.5) and (2,±0.5). Equal
        // points normalize to zero and give a zero-width quad.
        Vector3 normal = Vector3.Cross(direction, Vector3.forward);
        Vector3 v1 = normal * -width;
        Vector3 v2 = normal * width;

        vertices[nextVertex + 0] = start + v1;
        vertices[nextVertex + 1] = start + v2;
        vertices[nextVertex + 2] = end + v1;
        vertices[nextVertex + 3] = end + v2;

        // u runs from the far value at the start to xMin at the end.
        this.uv[nextVertex + 2].x = uv.xMin;
        this.uv[nextVertex + 2].y = uv.yMin;

        this.uv[nextVertex + 0].x = uv.width; 
        this.uv[nextVertex + 0].y = uv.yMin;

        this.uv[nextVertex + 3].x = uv.xMin;
        this.uv[nextVertex + 3].y = uv.height;

        this.uv[nextVertex + 1].x = uv.width;
        this.uv[nextVertex + 1].y = uv.height;

        if (colors != null)
        {
            colors[nextVertex] = c;
            colors[nextVertex + 1] = c;
            colors[nextVertex + 2] = c;
            colors[nextVertex + 3] = c;
        }

        nextVertex += 4;
        ++activeSprites;
        dirty = true;
        return true;
    }

	public bool DrawLine(ref Vector3[] points, float width, ref Rect uv)
	{
        // Passing points.Length as end is clamped to the last index, so every point is used: n
        // points draw n-1 segments.
        return DrawLine(ref points, 0, points.Length, width, Vector3.back, ref uv, Color.white, EndCap.None);
	}

    public bool DrawLine(ref Vector3[] points, float width, ref Rect uv, Color c)
    {
        return DrawLine(ref points, 0, points.Length, width, Vector3.back, ref uv, c, EndCap.None);
    }

    public bool DrawLine(ref Vector3[] points, int start, int end, float width, ref Rect uv, Color c)
	{
        return DrawLine(ref points, start, end, width, Vector3.back, ref uv, c, EndCap.None);
	}

    public bool DrawLine(ref Vector3[] points, int start, int end, float width, Vector3 facing, ref Rect uv, Color c, EndCap cap)
	{
        // start and end are point indices, and end - start is the number of segments, one quad
        // each. The capacity check runs first, so an over-long line logs and draws nothing. Fewer
        // than two usable points return false.
        start = Mathf.Clamp(start, 0, points.Length - 1);
        end = Mathf.Clamp(end, 0, points.Length - 1);
		int length = end - start;
		if(activeSprites + length > maximumSprites)
        {
			Utils.LogError("not drawing. Length exceeded. Active: " + activeSprites + " Length: " + length + " Max: " + maximumSprites);
			
			return false;
		}
		
		if(length <= 0) return false;
		
		width /= 2;
		
		Vector3 direction = points[start + 1] - points[start];
		direction.Normalize();
		Vector3 normal = Vector3.Cross(direction, facing);
		Vector3 v1 = normal * width;
		Vector3 v2 = normal * -width;
		
		Vector3 v3 = points[start] + v1;
		Vector3 v4 = points[start] + v2;
		
		Vector3 tmpVector;
		float dot;
		Vector3 nextDirection = direction;
        Vector3 newV1, newV2;
		// Texture u is shared evenly per segment regardless of its length: u from 0 to 1 over 4
		// segments gives 0.25 each.
		float uvIncrement = (uv.xMax - uv.xMin) / (end - start);
		float tmpUVX = uv.xMin;
		
		for(int p = start; p < end; p++)
        {
			if(p < end - 1)
			{
				nextDirection = points[p + 2] - points[p + 1];
				nextDirection.Normalize();
			}
			else
			{
				nextDirection = direction;
			}
			
			// Each joint is offset along the bisector of the incoming and outgoing directions,
			// scaled by 1/cos of half the turn so both edges stay half a width from their
			// segments. A 90° turn gives 1/0.707 ≈ 1.41 × half-width. The last point reuses its
			// own direction, so its offset is exactly half-width. Near 180° turns the offset grows
			// without bound.
			tmpVector = nextDirection + direction;
			tmpVector.Normalize();
			normal = Vector3.Cross(tmpVector, facing);
			
			dot = width / Vector3.Dot(direction, tmpVector);
			direction = nextDirection;
			v1 = normal * dot;
			v2 = normal * -dot;
			
			newV1 = points[p + 1] + v1;
			newV2 = points[p + 1] + v2;

            // Point caps pinch the first quad's start pair and the last quad's end pair to their
            // midpoint, with v set to the middle of the rect.
            if (cap == EndCap.Point && p == start)
            {
                v3 = Vector3.Lerp(v3, v4, 0.5f);
                v4 = v3;
            }

            if (cap == EndCap.Point && p == end - 1)
            {
                newV1 = Vector3.Lerp(newV1, newV2, 0.5f);
                newV2 = newV1;
            }

			vertices[nextVertex + 0] = v3;
			vertices[nextVertex + 1] = v4;
			vertices[nextVertex + 2] = newV1;
			vertices[nextVertex + 3] = newV2;
			
			// The next quad starts from this quad's end pair, so segments share corners without
			// gaps.
			v3 = newV1;
			v4 = newV2;
						
			this.uv[nextVertex + 2].x = tmpUVX + uvIncrement;
			this.uv[nextVertex + 2].y = uv.yMin;
			
			this.uv[nextVertex + 0].x = tmpUVX;
			this.uv[nextVertex + 0].y = uv.yMin;
			
			this.uv[nextVertex + 3].x = tmpUVX + uvIncrement;
			this.uv[nextVertex + 3].y = uv.height;
			
			this.uv[nextVertex + 1].x = tmpUVX;
			this.uv[nextVertex + 1].y = uv.height;

            if (cap == EndCap.Point && p == start)
            {
                this.uv[nextVertex + 0].y = uv.yMin + uv.height / 2;
                this.uv[nextVertex + 1].y = this.uv[nextVertex + 0].y;
            }

            if (cap == EndCap.Point && p == end - 1)
            {
                this.uv[nextVertex + 2].y = uv.yMin + uv.height / 2;
                this.uv[nextVertex + 3].y = this.uv[nextVertex + 2].y;
            }
			

            if (colors != null)
            {
                colors[nextVertex] = c;
                colors[nextVertex + 1] = c;
                colors[nextVertex + 2] = c;
                colors[nextVertex + 3] = c;
            }
			
			tmpUVX += uvIncrement;
			
			nextVertex += 4;
			++activeSprites;
		}
        dirty = true;
		return true;
	}
	
	
	protected void LateUpdate()
	{
        // Skips frames with no change and components whose Setup never ran.
        if (!dirty || vertices == null)
        {
            return;
        }

		int maxVertex = maximumSprites * 6;
		maxVertex = maximumSprites * 4;
		// Vertices past the last written quad are zeroed, so quads left over from a longer earlier
		// list collapse to a point at the origin instead of drawing stale shapes. The index buffer
		// always covers full capacity.
		int unusedVertex = nextVertex;
		while(unusedVertex < maxVertex)
        {
			vertices[unusedVertex++] = Vector3.zero;
		}

		// Array sizes are fixed after Setup, so assigning vertices before triangles keeps every
		// index in range.
		mesh.vertices	= vertices;
		mesh.triangles	= triangles;
		mesh.uv			= uv;
		if(colors != null)
			mesh.colors	= colors;
		mesh.RecalculateBounds();
		
		if(calcNormals)
			mesh.RecalculateNormals();
		
		dirty = false;

	}
	
}
