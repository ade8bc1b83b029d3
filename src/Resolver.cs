/// <summary>
/// Something that can tell which kind of item it is.
/// </summary>
abstract class Resolver {
	public abstract ItemKind Resolve();
}
