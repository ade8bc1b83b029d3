/// <summary>
/// Kinds of cached item a Resolver reports.
/// </summary>
enum ItemKind {
	Record
}
