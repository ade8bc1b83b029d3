/// <summary>
/// Hands the callers an Invoker and the stream they pass on to it.
/// </summary>
static class ResourceLoader {
	public static Invoker CreateInvoker() {
		return new Invoker();
	}

	/// <summary>
	/// The entries are compiled into the program, so there is no resource to read: the plainest
	/// stream stands in, and the Invoker never reads it.
	/// </summary>
	public static System.IO.Stream OpenResource() {
		return System.IO.Stream.Null;
	}
}
