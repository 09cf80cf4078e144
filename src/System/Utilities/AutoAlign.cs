/*
 * Lays out a list of renderable game objects as a row, a column growing up or down, or a wrapped
 * grid, positioned around an anchor object. AlignItems drives it all: it filters the list into
 * activeObjects and runs LayoutObjects once without moving anything, to measure the total size and
 * the first item's pivot-to-edge offset. It then shifts the start point by the chosen anchors and
 * runs LayoutObjects again to place the objects. GetObjectSize supplies each item's world bounds,
 * including its children and the minimum size. Update realigns every frame, including in the
 * editor, so this component keeps rewriting the listed objects' positions.
 */
using System;
using UnityEngine;

/// <summary>
/// This object can automatically re-arrange it's children, or a list of child objects into a nice row or column.
/// The dimensions of the container area can be set in the editor.
/// </summary>
[ExecuteInEditMode]
public class AutoAlign : MonoBehaviour
{
	public enum Alignment
	{
		Horizontal, // Align objects in a row
		VerticalUp, // Tack things vertically starting at the pivot and working up
		VerticalDown, // Tack things vertically starting at the pivot and working down
		BoxDown, // Fill a box from top left to bottom right
		BoxUp, // Fill a box from bottom left to top right 
	}
	
	public enum Spacing
	{
		FixedWidth, // Each item takes up the same amount of space all the time
		FixedSpacing, // Puts space between the items
		Absolute, // Puts absolute space between the item edges with no padding
	}
	
	public enum HAnchor
	{
		Left,
		Right,
		Center,
	}
	
	public enum VAnchor
	{
		Top,
		Bottom,
		Center,
	}
	
	/// <summary>
	/// Chooses the layout shape; only BoxDown and BoxUp wrap to a new row after numItemsWide items.
	/// </summary>
	public Alignment align;
	/// <summary>
	/// FixedSpacing adds spaceX and spaceY between items, FixedWidth adds no gap at all, and
	/// Absolute only changes the vertical steps.
	/// </summary>
	public Spacing space = Spacing.FixedSpacing;
	public HAnchor horizontalAnchor = HAnchor.Center;
	public VAnchor verticalAnchor = VAnchor.Center;
	/// <summary>
	/// width and height only size the editor gizmo box, drawn at twice this height; the layout
	/// itself ignores them.
	/// </summary>
	public float width = 1.0f;
	public float spaceX = 0.5f;
	public float spaceY = 0.5f;
	public float height = 1.0f;
	/// <summary>
	/// Any item narrower or shorter than these is grown to include a box of this size centred on
	/// its pivot.
	/// </summary>
	public float minWidth;
	public float minHeight;
	/// <summary>
	/// Added to the anchor's z, so every placed item sits at that depth relative to the anchor.
	/// </summary>
	public float zOffset = -0.1f;
	public int numItemsWide = 3;
	public GameObject[] gameObjects;
	/// <summary>
	/// Rebuilt from gameObjects on each alignment; only these entries are measured and placed.
	/// </summary>
	public GameObject[] activeObjects;
	public GameObject alignObject;
	/// <summary>
	/// Both bounds are set at the end of AlignItems to the union of the anchor position and every
	/// placed item's bounds.
	/// </summary>
	private Bounds layoutBounds = new Bounds( Vector3.zero, Vector3.zero );
	private Bounds renderBounds = new Bounds( Vector3.zero, Vector3.zero );
	
	public Bounds LayoutBounds { get { return layoutBounds; } }
	public GameObject AlignmentObject {
		get { return alignObject; }
		set { alignObject = value; }
	}
	
	public Bounds RenderBounds { get { return renderBounds; } }
	
	/// <summary>
	/// Copies the non-null, active entries that have a renderer into activeObjects in their
	/// original order, using a counting pass to size the array; a null gameObjects leaves
	/// activeObjects null.
	/// </summary>
	void BuildActiveObjectList()
	{
		activeObjects = null;
		if( gameObjects == null ) {
			return;
		}
		int n = 0;
		for( int i = 0; i < gameObjects.Length; i++ ) {
			if( gameObjects[i] != null && gameObjects[i].active && gameObjects[i].renderer != null ) {
				n++;
			}
		}
		if( activeObjects != null && activeObjects.Length == n ) {
			return;
		}
		activeObjects = new GameObject[n];
		int j = 0;
		for( int i = 0; i < gameObjects.Length; i++ ) {
			if( gameObjects[i] != null && gameObjects[i].active && gameObjects[i].renderer != null ) {
				activeObjects[j] = gameObjects[i];
				j++;
			}
		}
	}
	
	Bounds GetObjectSize( GameObject obj, bool children )
	{
		Bounds wsBounds;
		try {
			// Items tagged NoAlign contribute only their pivot point, so they take up no space of
			// their own; if the tag check throws, the item is measured as if untagged.
			if( obj.renderer != null && !obj.CompareTag( "NoAlign" ) ) {
				wsBounds = obj.renderer.bounds;
			} else {
				wsBounds = new Bounds( obj.transform.position, Vector3.zero );
			}
		} catch ( Exception ) {
			if( obj.renderer != null ) {
				wsBounds = obj.renderer.bounds;
			} else {
				wsBounds = new Bounds( obj.transform.position, Vector3.zero );
			}
		}
		
		// Recurses through every descendant, so each child's own minimum-size padding is merged in
		// as well.
		if( children ) {
			for( int i = 0; i < obj.transform.childCount; i++ ) {
				Bounds childBounds = GetObjectSize( obj.transform.GetChild( i ).gameObject, children );
				wsBounds.Encapsulate( childBounds );
			}
		}
		
		// Example: with minWidth 2, a 0.5-wide item centred on its pivot at x=0 ends up with
		// bounds from -1 to 1 in x.
		if( wsBounds.size.x < minWidth || wsBounds.size.y < minHeight ) {
			Bounds minBounds = new Bounds( obj.transform.position, new Vector3( minWidth, minHeight, 0 ) );
			wsBounds.Encapsulate( minBounds );
		}
		
		return wsBounds;
	}
	
	/// <summary>
	/// Walks activeObjects in order, advancing a cursor from pos by each item's bounds, and returns
	/// the covered extent measured from the origin, so the size is only an extent when pos is zero.
	/// With placeObjects false nothing moves and current positions are read; with it true each
	/// pivot is set to the cursor before its bounds are read. activeObjects must be non-null.
	/// </summary>
	Vector3 LayoutObjects( Vector3 pos, bool placeObjects, ref Vector3 offset )
	{
		float incrementX = pos.x;
		float incrementY = pos.y;
		Vector3 size = Vector3.zero;
		int numPerLine = 0;
		float maxHeight = 0;
		// Start at float.MinValue so the Mathf.Max calls in the column cases take the first item's
		// value; rows and boxes overwrite them from item 0.
		offset.x = float.MinValue;
		offset.y = float.MinValue;
		for( int i = 0; i < activeObjects.Length; i++ ) {
			if( placeObjects ) {
				// The cursor sets the item's pivot, not its edge; the offset from the measuring
				// pass is what lines the edges up with the anchor.
				activeObjects[i].transform.position = new Vector3( incrementX, incrementY, pos.z + zOffset );
			}
			Vector3 objPos = activeObjects[i].transform.position;
			Bounds objBounds = GetObjectSize( activeObjects[i], true );
			if( align == Alignment.Horizontal || align == Alignment.BoxUp || align == Alignment.BoxDown ) {
				if( i == 0 ) {
					// Save off the first offset so we can keep the first child in the same spot
					offset.x = objPos.x - objBounds.min.x;
					// BoxUp grows upward, so its y offset is the pivot's height above the bottom
					// edge; the other row layouts store bottom edge minus pivot.
					if( align == Alignment.BoxUp ) {
						offset.y = objPos.y - objBounds.min.y;
					} else {
						offset.y = objBounds.min.y - objPos.y;
					}
				}
				// Example with FixedSpacing and spaceX 0.5: items 1 and 2 wide starting at x=0 get
				// pivots at 0 and 1.5, and size.x ends at 3.5, excluding the trailing gap.
				incrementX += objBounds.size.x;
				numPerLine++;
				
				// maxHeight is the tallest item so far across all rows and is never reset, so each
				// row step uses the tallest item to date.
				maxHeight = Mathf.Max( maxHeight, objBounds.size.y );
				if( align == Alignment.Horizontal ) {
					size.y = maxHeight;
				}
				
				size.x = Mathf.Max( size.x, incrementX );
				
				if( space == Spacing.FixedSpacing ) {
					incrementX += spaceX;
				}
				
				// Wrap after numItemsWide items: x returns to the start and the cursor drops by
				// maxHeight; size.y tracks the distance below zero.
				if( align == Alignment.BoxDown && numPerLine >= numItemsWide ) {
					numPerLine = 0;
					incrementX = pos.x;
					incrementY -= ( maxHeight );
					size.y = Mathf.Max( size.y, Mathf.Abs( incrementY ) );
					if( space == Spacing.FixedSpacing ) {
						incrementY -= spaceY;
					}
					// With Absolute the net drop becomes the height of the item that ended the row
					// instead of maxHeight.
					if( space == Spacing.Absolute ) {
						incrementY += maxHeight;
						incrementY -= objBounds.size.y;
					}
				}
				
				// Mirror of the BoxDown wrap moving upward; here Absolute adds both spaceY and the
				// last item's height on top of maxHeight.
				if( align == Alignment.BoxUp && numPerLine >= numItemsWide ) {
					numPerLine = 0;
					incrementX = pos.x;
					incrementY += ( maxHeight );
					size.y = Mathf.Max( size.y, incrementY );
					if( space == Spacing.FixedSpacing ) {
						incrementY += spaceY;
					}
					if( space == Spacing.Absolute ) {
						incrementY += spaceY;
					}
					if( space == Spacing.Absolute ) {
						incrementY += objBounds.size.y;
					}
				}
			}
			
			// Columns move the cursor by each item's height and keep the widest item as size.x;
			// offset takes the largest pivot-to-edge distance over all items.
			if( align == Alignment.VerticalUp ) {
				incrementY += objBounds.size.y;
				size.y = Mathf.Max( size.y, incrementY );
				size.x = Mathf.Max( size.x, objBounds.size.x );
				offset.x = Mathf.Max( offset.x, objPos.x - objBounds.min.x );
				offset.y = Mathf.Max( offset.y, objPos.y - objBounds.min.y );
				
				if( space == Spacing.FixedSpacing ) {
					incrementY += spaceY;
				}
				
				// Absolute adds the item's height a second time, leaving a gap equal to that
				// item's height.
				if( space == Spacing.Absolute ) {
					incrementY += objBounds.size.y;
				}
			}
			
			if( align == Alignment.VerticalDown ) {
				incrementY -= objBounds.size.y;
				size.y = Mathf.Max( size.y, Mathf.Abs( incrementY ) );
				size.x = Mathf.Max( size.x, objBounds.size.x );
				offset.x = Mathf.Max( offset.x, objPos.x - objBounds.min.x );
				offset.y = Mathf.Max( offset.y, objBounds.min.y - objPos.y );
				
				if( space == Spacing.FixedSpacing ) {
					incrementY -= spaceY;
				}
				
				if( space == Spacing.Absolute ) {
					incrementY -= objBounds.size.y;
				}
			}
		}
		
		// the last row, when it is not full
		if( align == Alignment.BoxDown && numPerLine > 0 ) {
			// incrementY still marks where the unfinished row starts, so its extent is that point
			// plus maxHeight in the direction of growth.
			size.y = Mathf.Max( size.y, Mathf.Abs( incrementY - maxHeight ) );
		}
		if( align == Alignment.BoxUp && numPerLine > 0 ) {
			size.y = Mathf.Max( size.y, incrementY + maxHeight );
		}
		
		return size;
	}
	
	/// <summary>
	/// Align all the game objects in the current list
	/// </summary>
	public void AlignItems()
	{
		// A null list leaves positions and both bounds untouched.
		if( gameObjects == null ) {
			return;
		}
		if( alignObject == null ) {
			alignObject = gameObject;
		}
		BuildActiveObjectList();
		Vector3 offset = Vector3.zero;
		// Measuring pass from the origin: nothing moves, and size and offset come out relative to
		// zero.
		Vector3 size = LayoutObjects( Vector3.zero, false, ref offset );
		Vector3 pos = alignObject.transform.position;
		// Example: an anchor at x=10 and a row measured 4 wide start at x=8 for Center and 6 for
		// Right, and stay at 10 for Left, before the offset is added.
		if( horizontalAnchor == HAnchor.Center ) {
			pos.x -= size.x / 2f;
		}
		if( horizontalAnchor == HAnchor.Right ) {
			pos.x -= size.x;
		}
		// Upward layouts (BoxUp, VerticalUp) start at the anchor for Bottom and drop by half or
		// all of size.y for Center and Top; every other layout rises by size.y or half of it for
		// Bottom and Center and stays put for Top.
		if( verticalAnchor == VAnchor.Bottom ) {
			if( align == Alignment.BoxUp || align == Alignment.VerticalUp ) {
				pos.y = pos.y;
			} else {
				pos.y += size.y;
			}
		}
		if( verticalAnchor == VAnchor.Center ) {
			if( align == Alignment.BoxUp || align == Alignment.VerticalUp ) {
				pos.y -= size.y / 2f;
			} else {
				pos.y += size.y / 2f;
			}
		}
		if( verticalAnchor == VAnchor.Top ) {
			if( align == Alignment.BoxUp || align == Alignment.VerticalUp ) {
				pos.y -= size.y;
			}
		}
		// Turns the pivot start into an edge start, so the first item's edge (the largest overhang
		// for columns) lands on the anchored point.
		pos += offset;
		
		size = LayoutObjects( pos, true, ref offset );
		// Bounds are measured after placement and start from the anchor position, so the anchor
		// always lies inside them.
		renderBounds = new Bounds( alignObject.transform.position, Vector3.zero );
		foreach( var obj in activeObjects ) {
			renderBounds.Encapsulate( GetObjectSize( obj, true ) );
		}
		layoutBounds = renderBounds;
	}
	
	/// <summary>
	/// Sets all the children GameObjects to be the align objects and aligns them. 
	/// </summary>
	public void AlignChildren()
	{
		// alignObject must already be set, since this method does not default it; the list becomes
		// its direct children in transform order.
		gameObjects = new GameObject[alignObject.transform.GetChildCount()];
		for( int i = 0; i < alignObject.transform.GetChildCount(); i++ ) {
			gameObjects[i] = alignObject.transform.GetChild( i ).gameObject;
		}
		AlignItems();
		gameObject.active = true;
	}
	
	/// <summary>
	/// For dynamic lists where some entries in the list might be nil
	/// </summary>
	public void AlignDyanmicObjects( ref GameObject[] objList )
	{
		// Drop nil entries, and configure the gameObject list
		int count = 0;
		// objList is read but never reassigned, so the caller's array keeps its null entries;
		// inactive or renderer-less objects are filtered later in AlignItems.
		for( int i = 0; i < objList.Length; i++ ) {
			if( objList[i] != null ) {
				count++;
			}
		}
		gameObjects = new GameObject[count];
		int j = 0;
		for( int i = 0; i < objList.Length; i++ ) {
			if( objList[i] != null ) {
				gameObjects[j++] = objList[i];
			}
		}
		AlignItems();
		gameObject.active = true;
	}
	
	/// <summary>
	/// Clearing gameObjects makes the per-frame AlignItems return early, so the objects keep their
	/// last placement.
	/// </summary>
	public void StopDynamicAlignment()
	{
		gameObjects = null;
		activeObjects = null;
	}
	
	void Start()
	{
		if( alignObject == null ) {
			alignObject = gameObject;
		}
		AlignItems();
	}
	
	void Update()
	{
		// Runs every frame, so a position set on a listed object elsewhere is overwritten on the
		// next frame.
		AlignItems();
	}
	
	/// <summary>
	/// Draws the configured box at the anchor, red boxes around each eligible item, a blue box of
	/// the measured layout size centred on the anchor, and the last computed layout bounds in
	/// green.
	/// </summary>
	void OnDrawGizmosSelected()
	{
		if( alignObject == null ) {
			alignObject = gameObject;
		}
		Gizmos.DrawWireCube( alignObject.transform.position, new Vector3( width, height * 2, 1.0f ) );
		if( gameObjects != null ) {
			for( int i = 0; i < gameObjects.Length; i++ ) {
				if( gameObjects[i] == null || !gameObjects[i].active || gameObjects[i].renderer == null ) {
					continue;
				}
				Bounds size = GetObjectSize( gameObjects[i], true );
				Gizmos.color = Color.red;
				Gizmos.DrawWireCube( size.center, size.size );
			}
		}
		Vector3 offset = Vector3.zero;
		// The measuring pass moves nothing and reuses the activeObjects from the last alignment.
		Vector3 layoutSize = activeObjects != null ? LayoutObjects( Vector3.zero, false, ref offset ) : Vector3.zero;
		Gizmos.color = Color.blue;
		Gizmos.DrawWireCube( alignObject.transform.position, layoutSize );
		Gizmos.color = Color.green;
		Gizmos.DrawWireCube( LayoutBounds.center, LayoutBounds.size );
	}
}
