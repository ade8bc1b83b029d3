/*
 * Checks that EntryMetrics constructors fill fields in declaration order with -1 meaning unset,
 * that a bool argument sets Rank, and that the Has checks treat 0 as set.
 */
using Xunit;

public class EntryMetricsTests {
	static int[] Fields(EntryMetrics metrics) {
		return new[] { metrics.Width, metrics.Height, metrics.Depth, metrics.Margin, metrics.Padding, metrics.OffsetX, metrics.OffsetY, metrics.Spacing, metrics.Gap, metrics.Rank };
	}

	[Fact]
	public void EachConstructorFillsItsFieldsInOrder() {
		// Reset leaves all ten fields at -1.
		Assert.Equal(new[] { -1, -1, -1, -1, -1, -1, -1, -1, -1, -1 }, Fields(new EntryMetrics()));
		Assert.Equal(new[] { 1, 2, 3, 4, -1, -1, -1, -1, -1, -1 }, Fields(new EntryMetrics(1, 2, 3, 4)));
		Assert.Equal(new[] { 1, 2, 3, 4, 5, -1, -1, -1, -1, -1 }, Fields(new EntryMetrics(1, 2, 3, 4, 5)));
		// The bool sets Rank to 1 and does not use an int slot, so the 5 that follows goes to
		// Padding.
		Assert.Equal(new[] { 1, 2, 3, 4, 5, -1, -1, -1, -1, 1 }, Fields(new EntryMetrics(1, 2, 3, 4, true, 5)));
		Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, -1, -1, -1, 0 }, Fields(new EntryMetrics(1, 2, 3, 4, false, 5, 6)));
		Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7, -1, -1, 1 }, Fields(new EntryMetrics(1, 2, 3, 4, true, 5, 6, 7)));
		Assert.Equal(255, EntryMetrics.DefaultLimit);
	}

	[Fact]
	public void ZeroCountsAsSetAndMinusOneNot() {
		// Zero counts as a value; Spacing and Gap are never filled by Initialize, so they stay -1.
		EntryMetrics metrics = new EntryMetrics(0, -1, 0, 0, false, 0, 0, 0);
		Assert.Equal(new[] { true, false, true, true, true, true, true, false, false, true }, new[] { metrics.HasWidth(), metrics.HasHeight(), metrics.HasDepth(), metrics.HasMargin(), metrics.HasPadding(), metrics.HasOffsetX(), metrics.HasOffsetY(), metrics.HasSpacing(), metrics.HasGap(), metrics.HasRank() });
	}

	[Fact]
	public void CacheRecordResolvesToRecord() {
		// Resolve must report Record even when Children is null.
		Resolver record = new CacheRecord { Children = null, Items = new CacheItem[0] };
		Assert.Equal(ItemKind.Record, record.Resolve());
	}
}
