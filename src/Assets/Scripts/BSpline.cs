/*
 * Samples a B-spline through a set of control points into an array of curve points, then answers
 * length, point and mesh queries from that array. InsertPoints rebuilds the integer knot vector
 * for the given point count and fills Curve by calling SplinePoint, which sums the control points
 * weighted by the recursive SplineBlend basis; ComputeLength then caches the polyline length.
 * GetPoint and NormalizeSpline read the samples through a cached InterpVector3Array, and
 * NormalizeSpline replaces Curve with fewer, roughly evenly spaced points. Queries read whatever
 * Curve holds, so InsertPoints fills it first.
 */
using UnityEngine;
using System;

/* This class handles the generation of BSpline's for path generation */
public class BSpline
{
    /// <summary>
    /// Caps the control point count: Knots is sized Degree + MaxPoints + 1 and InsertPoints writes
    /// indices up to count - 1 + Degree, so passing more than MaxPoints + 1 points throws
    /// IndexOutOfRangeException.
    /// </summary>
    const int MaxPoints = 20;

    const int SplineSeekX = 0;
    const int SplineSeekY = 0;
    const int SplineSeekZ = 0;

    /// <summary>
    /// Number of samples in Curve; NormalizeSpline lowers it to the new point count so
    /// ComputeLength loops over the real array size.
    /// </summary>
    int Resolution = 200;
    /// <summary>
    /// Passed to SplineBlend as t, where t == 1 is the piecewise-constant step, so this counts
    /// recursion levels: 3 gives quadratic pieces.
    /// </summary>
    int Degree = 3;
    Vector3[] Curve;
    int[] Knots;
    float                       fLength;

    public BSpline(int nDegrees, int Res)
    {
        Degree = nDegrees;
        Resolution = Res;
        Curve = new Vector3[Resolution];
        Knots = new int[Degree + MaxPoints + 1];

        // Builds a clamped knot vector for MaxPoints + 1 points: Degree zeros, then a rising run,
        // then a flat top. With Degree 3 this is 0,0,0,1,2,...,18,19,19,19 (24 entries).
        // InsertPoints overwrites the front of it for the real count.
        for( int i = 0; i <= MaxPoints + Degree; i ++)
        {
            if( i < Degree)
                Knots[i] = 0;
            else if( i <= MaxPoints)
                Knots[i] = i - Degree + 1;
            else
                Knots[i] = MaxPoints - Degree + 2;
        }

    }
    
    /// <summary>
    /// Cached by ComputeLength; reads 0 until InsertPoints has run.
    /// </summary>
    public float Length
    {
        get
        {
            return fLength;
        }
    }
    
    /// <summary>
    /// Sums the straight segment lengths between consecutive samples, so it approximates arc length
    /// and gets closer to it as Resolution rises.
    /// </summary>
    void ComputeLength()
    {
        fLength         = 0.0f;
        for(int i = 1; i < Resolution; i ++)
        {
            Vector3         v = Curve[i-1] - Curve[i];
            fLength        += Vector3.Magnitude(v);
        }
    }
    
    /// <summary>
    /// Returns the number of sampled curve points, not the size of Knots; GetKnot likewise returns
    /// a sample point.
    /// </summary>
    public int          NumKnots
    {
        get
        {
            return Curve.Length;
        }
    }
    
    public Vector3      GetKnot(int index)
    {
        return Curve[index];
    }
    
    /// <summary>
    /// Built once on first use from the Curve array in place at that time; NormalizeSpline clears
    /// it when it swaps in a new array so the next access wraps the new one.
    /// </summary>
    InterpVector3Array  interpArray;
    public InterpVector3Array GetInterpArray
    {
        get
        {
            if(interpArray == null)
            {
                interpArray     = new InterpVector3Array(Curve);
            }

            return interpArray;
        }
    }
    
    /// <summary>
    /// Fills Curve from the first nCount entries of v, so v must hold at least that many points.
    /// </summary>
    public void InsertPoints(ref Vector3[] v, int nCount)
    {
        // From here nCount is the last control index n. For 4 points and Degree 3 the knots become
        // 0,0,0,1,2,2,2 and the parameter runs from 0 to 2.
        nCount--;
        for( int i = 0; i <= nCount + Degree; i ++)
            Knots[i] = i < Degree ? 0 : (i <= nCount ? i - Degree + 1 : nCount - Degree + 2);
        
        double v1, v2, increment;
        v1 = 0.0f;
        v2 = nCount - Degree + 2;
        // Spreads Resolution - 1 evenly spaced parameters over that range; with Resolution 200 and
        // the range 0..2 the step is 2/199.
        increment = (v2 - v1) / (Resolution - 1);
                
        for( int i = 0; i < Resolution - 1; i ++)
        {
            Curve[i] = SplinePoint(nCount, Degree, v1, ref v );
            v1 += increment;
        }
        // The last sample is copied from the last control point instead of evaluated, because at v
        // equal to the final knot every step basis fails its half-open test and SplinePoint would
        // return the origin.
        Curve[Resolution-1] = v[nCount];
        
        // Must follow every change to Curve, since Length only returns this cached value.
        ComputeLength();
    }
    // Calculate the basis function for the curve evaluation 
    double SplineBlend( int k, int t, double v)
    {

        
        // Cox–de Boor recursion. The base level is 1 only on the half-open span from Knots[k] up
        // to Knots[k+1], so any v lies in at most one non-empty span.
        if( t == 1 )
        {
            if((Knots[k] <= v) && (v < Knots[k+1]))
                return 1.0f;
            else
                return 0.0f;
        }
        // Repeated knots make a denominator zero; these branches drop the term whose span has zero
        // width instead of dividing by it, and return 0 when both spans are empty.
        if( Knots[k+t-1] == Knots[k] && Knots[k+t] == Knots[k+1])
            return 0.0f;
        if(Knots[k+t-1] == Knots[k])
            return (Knots[k+t] - v) / (Knots[k+t] - Knots[k+1]) * SplineBlend(k+1,t-1,v);
        if (Knots[k+t] == Knots[k+1])
            return (v - Knots[k]) / (Knots[k+t-1] - Knots[k]) * SplineBlend(k,t-1,v);
        // Each call recurses twice, so one basis value costs about 2^(t-1) base evaluations, and
        // SplinePoint repeats that for every control point at every sample.
        return (v - Knots[k]) / (Knots[k+t-1] - Knots[k]) * SplineBlend(k,t-1,v) + (Knots[k+t] - v) / (Knots[k+t] - Knots[k+1]) * SplineBlend(k+1, t-1,v);
    }
    //--------------------------------------------------
    // Find a point on the spline                     --
    // n       - number of control points -1          --
    // t       - curve degree                         --
    // v       - parameter ranging from 0 -> n- t + 2 --
    //--------------------------------------------------
    Vector3 SplinePoint(int n, int t, double v, ref Vector3[] control)
    {
        // Weighted sum of the control points using the basis values at v; control is only read.
        Vector3     p = Vector3.zero;
        int i;

        for( i = 0; i <= n; i++ )
        {
            double s = SplineBlend(i, t, v );
            p.x = (float)(control[i].x * s) + p.x;
            p.y = (float)(control[i].y * s) + p.y;
            p.z = (float)(control[i].z * s) + p.z;
        }

        return p;
    }
    
    /// <summary>
    /// Goes through the cached interpolator, so it samples the stored Curve points rather than
    /// re-evaluating the spline.
    /// </summary>
    public Vector3      GetPoint(float fT)
    {
        return GetInterpArray.GetValue(fT);
    }
    
    /// <summary>
    /// Walks the curve in small parameter steps and keeps a point each time the straight distance
    /// from the last kept point reaches Length / newCurveLength, giving roughly even spacing along
    /// the path.
    /// </summary>
    public void NormalizeSpline(int newCurveLength)
    {
        float           splineLength = 0.0f;
        Vector3         lastPoint = Curve[0];

        // Find the length of the bspline
        splineLength = Length;
        
        // Compute the step size for arc-length parameterization
        float           epsilon = 1.0f / ((float)newCurveLength * 2);
        float           epsilon_next = 1.0f / ((float)Curve.Length * 4);
       
        // The step is the larger of 1/(2*newCurveLength) and 1/(4*Curve.Length). Resampling 200
        // samples to 50 gives 0.01 and 0.00125, so the walk uses 0.01, about 100 steps over 0..1.
        if(epsilon_next < epsilon)
            epsilon_next = epsilon;
        
        float           curT = 0.0f;
        int             newPoints = 0;
       
        float           distForNextPoint = splineLength / (float)(newCurveLength);
        Vector3[]       newKnots = new Vector3[newCurveLength];
        lastPoint           = Curve[0];
        while(newPoints < newCurveLength && curT < 1.0f)
        {
            Vector3             point1;
            
            point1              = GetPoint( curT);
            Vector3             v = lastPoint - point1;
            // What gets stored is the previous anchor, not point1, so the first entry is Curve[0];
            // point1 then becomes the new anchor.
            if(v.magnitude >= distForNextPoint)
            {
                newKnots[newPoints] = lastPoint;
                newPoints           = newPoints + 1;
                lastPoint           = point1;
            }
            curT                += epsilon_next;
        }
        // The loop can end with its last anchor unstored and the curve end unreached, so each is
        // appended while room remains; the result may still hold fewer than newCurveLength points.
        if( newPoints < newCurveLength)
        {
            newKnots[newPoints] = lastPoint;
            newPoints           = newPoints + 1;
        }
        if(newPoints < newCurveLength)
        {
            newKnots[newPoints] = Curve[Curve.Length-1];
            newPoints           = newPoints + 1;
        }
        
        Curve           = new Vector3[newPoints];
        for( int i = 0; i < newPoints; i ++)
            Curve[i]    = newKnots[i];
        
        // The cached interpolator still wraps the old array, so it is dropped and rebuilt from the
        // new Curve on next use.
        interpArray     = null;
        Resolution      = newPoints;
        
        ComputeLength();
    }
    
    /// <summary>
    /// Builds a flat strip along the curve from parameter start to end, fStep apart, with two
    /// vertices per step offset by width to either side. It logs an error on every call pointing
    /// callers to SpriteRender::DrawLine.
    /// </summary>
    public Mesh BuildMesh(float fStep, float width, Vector3 facingDir, float start = 0.0f, float end = 1.0f, bool normalizeUV = true, float uOffset = 0.0f, float vOffset = 0.0f)
    {
        Utils.LogError("Calling BSpline::BuildMesh. Don't do this! Use SpriteRender::DrawLine");
        Mesh    newMesh = new Mesh();
        float   width_1 = 1.0f;
        float   t = 0;

        bool    end_loop = false;
        
        t = Mathf.Clamp01(start);
        // width_1 is reused: first the span end - start for sizing, later the clamped end as the
        // loop limit.
        width_1 = end - start;
        
        // Calculate the UV mapping depending on StartT and EndT ( we'll assume that each edge is the same length
        // Each step is the same distance
        float uvBegin = 0.0f;
        float uvEnd   = 1.0f;
        
        if(!normalizeUV)
        {
            uvBegin = start;
            uvEnd   = end;
        }
        
        // One vertex pair per step plus two extra pairs: start 0, end 1 and fStep 0.1 give (10 +
        // 2) * 2 = 24 vertices.
        int     vertexCount = (int)((width_1 / fStep + 2.0f) * 2.0f);
        float   t_distance  = (end - start) / fStep;
        
        
        // U advance per step; normalized over ten steps each pair moves U by 0.1. With normalizeUV
        // false, U runs from start to end instead of 0 to 1.
        float   uv_width    = (uvEnd - uvBegin) / t_distance;
        // needs to be a c# array
        Utils.Log("build mesh in " + vertexCount + " segments from " + start + " to " + end );
        Vector3[]   verts       = new Vector3[vertexCount];
        Vector2[]   uvs         = new Vector2[vertexCount];
        int[]       triangles   = new int   [vertexCount * 6];
        
        int     vertexPos   = 0;
        int     triPos      = 0;

        Vector3 lastPoint       = GetPoint(t);
        Vector3 lastDir         = Vector3.up;
        
        width_1         = Mathf.Clamp01(end);

        uvBegin += uOffset;
        // Runs one pass past the end: the pass that begins at or beyond the limit sets end_loop,
        // and the loop stops after it.
        while( t < width_1 || !end_loop)
        {
            // Always add the end
            if(t >= width_1)
                end_loop = true;
            
            
            // Now for this loop just get each coordinate and add a quad
            t         += fStep;
            Vector3 point1 = GetPoint(t);
            // On that closing pass point1 is extrapolated one unit along the last direction so the
            // final pair keeps the strip's heading; if start is already at or past end, the only
            // pass uses Vector3.up.
            if(end_loop)
            {
                point1      = lastPoint + lastDir;
            }
            
            lastDir     = Vector3.Normalize(point1 - lastPoint);
            Utils.Log("T: " + t + " UV: " + uvBegin);
            // The side offset is perpendicular to both the travel direction and facingDir, so the
            // strip lies flat facing facingDir.
            Vector3 tangent = Vector3.Cross(lastDir, facingDir);
            verts[vertexPos].x  = lastPoint.x + (tangent.x * width);
            verts[vertexPos].y  = lastPoint.y + (tangent.y * width);
            verts[vertexPos].z  = lastPoint.z + (tangent.z * width);
            uvs[vertexPos].x    = uvBegin;
            uvs[vertexPos].y    = 0.0f + vOffset;
            
            vertexPos ++;
            
            verts[vertexPos].x  = lastPoint.x + (-tangent.x * width);
            verts[vertexPos].y  = lastPoint.y + (-tangent.y * width);
            verts[vertexPos].z  = lastPoint.z + (-tangent.z * width);
            uvs[vertexPos].x    = uvBegin;
            uvs[vertexPos].y    = 1.0f + vOffset;
            vertexPos++;
            
            // From the second pair on, two triangles join the previous pair (vertexPos - 4 and -
            // 3) to the current pair (- 2 and - 1).
            if( vertexPos > 2)
            {
                triangles[triPos    ] = vertexPos - 4;
                triangles[triPos + 1] = vertexPos - 3;
                triangles[triPos + 2] = vertexPos - 1;
            
                triangles[triPos + 3] = vertexPos - 4;
                triangles[triPos + 4] = vertexPos - 1;
                triangles[triPos + 5] = vertexPos - 2;
                
                triPos         += 6;
            }
            lastPoint               = point1;
            uvBegin                += uv_width;
        }
        
        newMesh.vertices            = verts;
        newMesh.uv                  = uvs;
        
        newMesh.triangles           = triangles;
        
        // Bounds and normals are recomputed only after triangles are set, since both depend on the
        // final geometry.
        newMesh.RecalculateBounds();
        newMesh.RecalculateNormals();
        
        return newMesh;
    }
}
