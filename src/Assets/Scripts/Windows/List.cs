using System;

/// <summary>
/// A linked list of elements kept in insertion order. Key elements carry a name and a
/// piece of data, so the list doubles as a small name -> value map (see Database).
/// </summary>
public class List {
	public delegate void EnumCallback(Element elem);

	public class Element {
		internal Element next;
		internal Element prev;
	}

	public class KeyElement : Element {
		private string name;
		private object data;

		public KeyElement(string name) {
			this.name = name;
		}

		public string Name {
			get {
				return name;
			}
			set {
				name = value;
			}
		}

		public object Data {
			get {
				return data;
			}
			set {
				data = value;
			}
		}
	}

	private Element head;
	private Element tail;
	private int count;

	// enumeration state: before the first element until NextEnumeration is called
	private Element current;
	private bool enumerating;

	private KeyElement[] keyArray;

	public List() {
	}

	public int Count {
		get {
			return count;
		}
	}

	public void InsertHead(Element elem) {
		elem.prev = null;
		elem.next = head;
		if (head != null) {
			head.prev = elem;
		} else {
			tail = elem;
		}
		head = elem;
		count++;
		keyArray = null;
	}

	public void InsertTail(Element elem) {
		elem.next = null;
		elem.prev = tail;
		if (tail != null) {
			tail.next = elem;
		} else {
			head = elem;
		}
		tail = elem;
		count++;
		keyArray = null;
	}

	public void InsertBefore(Element existing, Element elem) {
		if (existing == null) {
			InsertTail(elem);
			return;
		}
		if (existing == head) {
			InsertHead(elem);
			return;
		}
		elem.next = existing;
		elem.prev = existing.prev;
		existing.prev.next = elem;
		existing.prev = elem;
		count++;
		keyArray = null;
	}

	public void Remove(Element elem) {
		for (Element e = head; e != null; e = e.next) {
			if (e != elem) {
				continue;
			}
			if (e.prev != null) {
				e.prev.next = e.next;
			} else {
				head = e.next;
			}
			if (e.next != null) {
				e.next.prev = e.prev;
			} else {
				tail = e.prev;
			}
			if (current == e) {
				current = e.prev;
				if (current == null) {
					enumerating = false;
				}
			}
			e.next = null;
			e.prev = null;
			count--;
			keyArray = null;
			return;
		}
	}

	public KeyElement FindElement(string name) {
		for (Element e = head; e != null; e = e.next) {
			KeyElement key = e as KeyElement;
			if (key != null && key.Name == name) {
				return key;
			}
		}
		return null;
	}

	/// <summary>
	/// Set the data of the named element, adding the element at the tail when there is none.
	/// </summary>
	public void SetData(string name, object data) {
		KeyElement key = FindElement(name);
		if (key == null) {
			key = new KeyElement(name);
			InsertTail(key);
		}
		key.Data = data;
	}

	public bool GetData(string name, out object data) {
		KeyElement key = FindElement(name);
		if (key == null) {
			data = null;
			return false;
		}
		data = key.Data;
		return true;
	}

	/// <summary>
	/// All the elements in order, in an array of the most derived type that they share,
	/// so a list of LeaderboardItems gives a LeaderboardItem[].
	/// </summary>
	public Element[] GetElementArray() {
		Type type = null;
		for (Element e = head; e != null; e = e.next) {
			Type t = e.GetType();
			if (type == null) {
				type = t;
			}
			while (!type.IsAssignableFrom(t)) {
				type = type.BaseType;
			}
		}
		Element[] array = (Element[])Array.CreateInstance(type ?? typeof(Element), count);
		int i = 0;
		for (Element e = head; e != null; e = e.next) {
			array[i++] = e;
		}
		return array;
	}

	/// <summary>
	/// The key elements in order (the array is kept until the list changes).
	/// </summary>
	public KeyElement[] GetKeyElementArray() {
		if (keyArray == null) {
			int n = 0;
			for (Element e = head; e != null; e = e.next) {
				if (e is KeyElement) {
					n++;
				}
			}
			keyArray = new KeyElement[n];
			n = 0;
			for (Element e = head; e != null; e = e.next) {
				KeyElement key = e as KeyElement;
				if (key != null) {
					keyArray[n++] = key;
				}
			}
		}
		return keyArray;
	}

	/// <summary>
	/// Start an enumeration before the first element. Returns false when the list is empty.
	/// </summary>
	public bool ResetEnumeration() {
		current = null;
		enumerating = false;
		return head != null;
	}

	/// <summary>
	/// Move to the next element. Returns false at the end of the list.
	/// </summary>
	public bool NextEnumeration() {
		if (!enumerating) {
			current = head;
			enumerating = true;
		} else if (current != null) {
			current = current.next;
		}
		return current != null;
	}

	public Element GetCurrentEnumeration() {
		return current;
	}

	public void EnumerateWithCallback(EnumCallback callback) {
		Element e = head;
		while (e != null) {
			Element next = e.next;
			callback(e);
			e = next;
		}
	}
}
