/// <summary>
/// An item a CacheRecord refers to (owner, parent, children, items); nothing reads into it.
/// </summary>
sealed class CacheItem {
}
