/// <summary>
/// Layout values for one entry; a negative field means "not set", which the Has methods test.
/// </summary>
sealed partial class EntryMetrics {
	public static int DefaultLimit;

	private int width;

	private int height;

	private int depth;

	private int margin;

	private int padding;

	private int offsetX;

	private int offsetY;

	private int spacing;

	private int gap;

	private int rank;

	/// <summary>
	/// Each constructor hands its arguments to a matching Initialize overload, which passes them on
	/// to the interpreter.
	/// </summary>
	public EntryMetrics() {
		Initialize();
	}

	public EntryMetrics(int first, int second, int third, int fourth) {
		Initialize(first, second, third, fourth);
	}

	public EntryMetrics(int first, int second, int third, int fourth, int fifth) {
		Initialize(first, second, third, fourth, fifth);
	}

	/// <summary>
	/// The flag comes after the fourth int here but is passed to Initialize after the third, so the
	/// argument order differs between constructor and overload.
	/// </summary>
	public EntryMetrics(int first, int second, int third, int fourth, bool flag, int fifth) {
		Initialize(first, second, third, flag, fourth, fifth);
	}

	public EntryMetrics(int first, int second, int third, int fourth, bool flag, int fifth, int sixth) {
		Initialize(first, second, third, flag, fourth, fifth, sixth);
	}

	/// <summary>
	/// Unlike the six- and seven-argument forms, this one keeps the flag after the fourth int in
	/// Initialize.
	/// </summary>
	public EntryMetrics(int first, int second, int third, int fourth, bool flag, int fifth, int sixth, int seventh) {
		Initialize(first, second, third, fourth, flag, fifth, sixth, seventh);
	}

	/// <summary>
	/// Runs once before first use of the type; DefaultLimit gets its value only through this
	/// interpreter call.
	/// </summary>
	static EntryMetrics() {
		Invoker invoker = ResourceLoader.CreateInvoker();
		System.IO.Stream stream = ResourceLoader.OpenResource();
		invoker.Invoke(stream, "&Nu)6NK'![", null);
	}

	public int Width {
		get { return width; }
		set { width = value; }
	}

	public int Height {
		get { return height; }
		set { height = value; }
	}

	public int Depth {
		get { return depth; }
		set { depth = value; }
	}

	public int Margin {
		get { return margin; }
		set { margin = value; }
	}

	public int Padding {
		get { return padding; }
		set { padding = value; }
	}

	public int OffsetX {
		get { return offsetX; }
		set { offsetX = value; }
	}

	public int OffsetY {
		get { return offsetY; }
		set { offsetY = value; }
	}

	public int Spacing {
		get { return spacing; }
		set { spacing = value; }
	}

	public int Gap {
		get { return gap; }
		set { gap = value; }
	}

	public int Rank {
		get { return rank; }
		set { rank = value; }
	}

	/// <summary>
	/// Zero counts as set; only values below zero read as absent, e.g. Width = -1 gives false,
	/// Width = 0 gives true.
	/// </summary>
	public bool HasWidth() {
		return Width >= 0;
	}

	public bool HasHeight() {
		return Height >= 0;
	}

	public bool HasDepth() {
		return Depth >= 0;
	}

	public bool HasMargin() {
		return Margin >= 0;
	}

	public bool HasPadding() {
		return Padding >= 0;
	}

	public bool HasOffsetX() {
		return OffsetX >= 0;
	}

	public bool HasOffsetY() {
		return OffsetY >= 0;
	}

	public bool HasSpacing() {
		return Spacing >= 0;
	}

	public bool HasGap() {
		return Gap >= 0;
	}

	public bool HasRank() {
		return Rank >= 0;
	}

	private void Reset() {
		Invoker invoker = ResourceLoader.CreateInvoker();
		System.IO.Stream stream = ResourceLoader.OpenResource();
		invoker.Invoke(stream, "s!E\\cNK'![", new object[] { this });
	}

	private void Initialize() {
		Invoker invoker = ResourceLoader.CreateInvoker();
		System.IO.Stream stream = ResourceLoader.OpenResource();
		invoker.Invoke(stream, "7OO.UNK'![", new object[] { this });
	}

	private void Initialize(int first, int second, int third, int fourth) {
		Invoker invoker = ResourceLoader.CreateInvoker();
		System.IO.Stream stream = ResourceLoader.OpenResource();
		invoker.Invoke(stream, "e00d3NK'![", new object[] { this, first, second, third, fourth });
	}

	private void Initialize(int first, int second, int third, int fourth, int fifth) {
		Invoker invoker = ResourceLoader.CreateInvoker();
		System.IO.Stream stream = ResourceLoader.OpenResource();
		invoker.Invoke(stream, "I3FQ1NK'![", new object[] { this, first, second, third, fourth, fifth });
	}

	private void Initialize(int first, int second, int third, bool flag, int fourth, int fifth) {
		Invoker invoker = ResourceLoader.CreateInvoker();
		System.IO.Stream stream = ResourceLoader.OpenResource();
		invoker.Invoke(stream, "/Kg\"5NK'![", new object[] { this, first, second, third, flag, fourth, fifth });
	}

	private void Initialize(int first, int second, int third, bool flag, int fourth, int fifth, int sixth) {
		Invoker invoker = ResourceLoader.CreateInvoker();
		System.IO.Stream stream = ResourceLoader.OpenResource();
		invoker.Invoke(stream, "nfs*SNK'![", new object[] { this, first, second, third, flag, fourth, fifth, sixth });
	}

	private void Initialize(int first, int second, int third, int fourth, bool flag, int fifth, int sixth, int seventh) {
		Invoker invoker = ResourceLoader.CreateInvoker();
		System.IO.Stream stream = ResourceLoader.OpenResource();
		invoker.Invoke(stream, "qBClZNK'![", new object[] { this, first, second, third, fourth, flag, fifth, sixth, seventh });
	}
}
