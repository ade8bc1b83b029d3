/// <summary>
/// Mutable integer box; callers share one instance to see each other's updates.
/// </summary>
sealed class Tally {
	private int value;

	public int Value {
		get { return value; }
		set { this.value = value; }
	}
}
