/*
 * Keeps a NineGridBox sized to the rendered bounds of its LocalizeText plus 0.5 on each axis,
 * refreshing on Start, every Update and after SetText.
 */
using UnityEngine;


[RequireComponent(typeof(MeshFilter))]
[RequireComponent(typeof(MeshRenderer))]
[RequireComponent(typeof(NineGridBox))]

public class Tooltip : MonoBehaviour {
    
    public LocalizeText     text;
    public NineGridBox      box;

    public void SetText(string id, string context) {
        text.SetTextID(id, context);
        UpdateBounds();
        text.SetTextID(id, context);
    }

    /// <summary>
    /// Resizes the box so that it fits around the rendered bounds of the text.
    /// </summary>
    void UpdateBounds() {
        if (text == null) {
            return;
        }
        box = GetComponent<NineGridBox>();
        Mesh mesh = text.gameObject.GetComponent<MeshFilter>().mesh;
        // Mesh bounds are recalculated before the renderer bounds are read.
        mesh.RecalculateBounds();

        // Text 3 units wide gives a box 3.5 wide.
        box.Width = text.renderer.bounds.size.x + 0.5f;
        box.Height = text.renderer.bounds.size.y + 0.5f;
    }

    void Start() {
        UpdateBounds();
    }

    void Update() {
        UpdateBounds();
    }
}
