/// <summary>
/// Plain holder for a cached record's state; Resolve reports it as a record kind, and no setter
/// checks its value, so null arrays and null items stay as set.
/// </summary>
sealed class CacheRecord : Resolver {
	private bool isLocked;

	private bool isVisible;

	private CacheItem owner;

	private string title;

	private CacheItem[] children;

	private CacheItem[] items;

	private CacheItem parent;

	public bool IsLocked {
		get { return isLocked; }
		set { isLocked = value; }
	}

	public bool IsVisible {
		get { return isVisible; }
		set { isVisible = value; }
	}

	public CacheItem Owner {
		get { return owner; }
		set { owner = value; }
	}

	public string Title {
		get { return title; }
		set { title = value; }
	}

	public CacheItem[] Children {
		get { return children; }
		set { children = value; }
	}

	public CacheItem[] Items {
		get { return items; }
		set { items = value; }
	}

	public CacheItem Parent {
		get { return parent; }
		set { parent = value; }
	}

	/// <summary>
	/// Always returns ItemKind.Record, whatever the fields hold.
	/// </summary>
	public override ItemKind Resolve() {
		return ItemKind.Record;
	}
}
