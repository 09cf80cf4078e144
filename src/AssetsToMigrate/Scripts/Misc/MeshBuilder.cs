/*
 * Base type whose GetMesh property returns null unless a subclass overrides it.
 */
using UnityEngine;
using GenericExtensions;

public class MeshBuilder
{
    //
    // Accessors
    //

    public virtual Mesh GetMesh
    {
        get { return null; }
    }

}
