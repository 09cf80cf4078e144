/*
 * Declares an empty internal marker class plus delegates for comparing list elements and handling
 * events.
 */
using UnityEngine;

internal class EmptyMarker {
	public EmptyMarker() {
	}
}

public delegate int CompareCallback(List.Element elem1, List.Element elem2);

public delegate void EventCallback(object data);
