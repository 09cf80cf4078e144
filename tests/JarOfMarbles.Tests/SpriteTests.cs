using UnityEngine;
using Xunit;

// The sprite mesh that the effects, the nine-grid boxes and the progress bars build on.
public class SpriteTests : World
{
	// SpriteRender: a sprite added on a later frame, without clearing, joins those already drawn (issue #21, find 22)
	[Fact]
	public void SpriteRenderAddsToItsSpritesOnALaterFrame()
	{
		SpriteRender sprites = new GameObject("Sprites").AddComponent<SpriteRender>();
		sprites.Setup(3);
		Rect all = new Rect(0, 0, 1, 1);
		Assert.True(sprites.AddSprite(0, 0, 1, 1, 0, ref all));
		Engine.Frame();
		Assert.True(sprites.AddSprite(2, 0, 3, 1, 0, ref all));
		Engine.Frame();
		Mesh mesh = sprites.GetComponent<MeshFilter>().mesh;
		Assert.Equal(new Vector3(1, 1, 0), mesh.vertices[3]);
		Assert.Equal(new Vector3(3, 1, 0), mesh.vertices[7]);
		Assert.Equal(Vector3.zero, mesh.vertices[11]);	// the unused sprite collapsed
	}
}
