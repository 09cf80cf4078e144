/*
 * Blends a mesh between two source meshes that share vertex order. Start calls the
 * InitializeMeshes hook so a subclass can supply the meshes. It then builds a working mesh from
 * mesh A and hands it to the MeshFilter; until that setup finishes, MorphManual returns at once.
 * Update drives the blend from an Interval timer or from the inspector debug fields.
 */
using UnityEngine;
using GenericExtensions;
using static Timers;

public class MorphMesh : MonoBehaviour
{
    //
    // data members
    //

    public Mesh meshA;
    public Mesh meshB;

    public float debugT = 0;
    public bool debugMorph = false;

    int[] triangleList;

    Vector3[] meshAVertices;
    Vector3[] meshBVertices;

    Vector3[] morphVertices;
    Mesh morphMesh;

    bool isOkToMorph = false;

    private Timers.Interval timer;

    public virtual void InitializeMeshes()
    {

    }

    void Start()
    {
        InitializeMeshes();

        Utils.Assert(meshA != null, "Mesh A is expected to not be null");
        Utils.Assert(meshB != null, "Mesh B is expected to not be null");

        // If either mesh is missing, isOkToMorph stays false and every morph call returns at once.
        if (meshA == null || meshB == null) return;

        triangleList = meshA.triangles;

        // cache the vertices for performance.
        meshAVertices = meshA.vertices;
        meshBVertices = meshB.vertices;

        // MorphManual indexes mesh B with mesh A's vertex count, so B needs at least as many
        // vertices as A.
        Utils.Assert(meshAVertices.Length == meshBVertices.Length,
            "Mesh A and mesh B don't contain the same number of vertices");

        // allocate the storage for the morpher.
        morphVertices = new Vector3[meshAVertices.Length];

        // INSTANTIATE A MESH IN ORDER TO SET DEFAULT VALUES FOR VERTICES, UVS, BONEWEIGHTS AND TRIANGLES

        morphMesh = new Mesh();
        morphMesh.vertices = meshAVertices;
        morphMesh.uv = meshA.uv;
        morphMesh.uv1 = meshA.uv1;
        morphMesh.boneWeights = meshA.boneWeights;
        morphMesh.triangles = triangleList;
        morphMesh.RecalculateBounds();
        morphMesh.RecalculateNormals();

        Utils.Assert(GetComponent<MeshFilter>() != null,
            "How do you expect to render a morph without a mesh filter?");

        if (GetComponent<MeshFilter>())
        {
            GetComponent<MeshFilter>().mesh = morphMesh;
        }

        isOkToMorph = true;

    }

    public void MorphManual(float t, bool forward)
    {
        if (!isOkToMorph) return;

        int count = meshAVertices.Length;

        // Vector3.Lerp clamps t to 0..1. With t 0.25 forward, each vertex sits a quarter of the
        // way from A to B; forward false with the same t puts it three quarters of the way.
        if (forward)
        {
            for (int v = 0; v < count; ++v)
            {
                morphVertices[v] = Vector3.Lerp(meshAVertices[v], meshBVertices[v], t);
            }
        }
        else
        {
            for (int v = 0; v < count; ++v)
            {
                morphVertices[v] = Vector3.Lerp(meshBVertices[v], meshAVertices[v], t);
            }
        }

        morphMesh.vertices = morphVertices;
        morphMesh.triangles = triangleList;

        // Normals and bounds are recomputed so lighting and culling follow the new shape.
        morphMesh.RecalculateNormals();
        morphMesh.RecalculateBounds();

    }

    public void MorphAutomatic(Interval timer)
    {
        this.timer = timer;
    }

    public void StopMorphing()
    {
        timer = null;
    }


    void Update()
    {
        if (timer != null)
        {
            MorphManual(timer.T, true);
            // A looping timer keeps driving the morph until StopMorphing clears it.
            if (timer.IsDone && !timer.IsLooping)
            {
                timer = null;
            }
        }

        // This runs after the timer, so with debugMorph on, debugT decides the frame's final
        // shape.
        if (debugMorph)
        {
            debugT = Mathf.Clamp01(debugT);
            MorphManual(debugT, true);
        }
    }

}
