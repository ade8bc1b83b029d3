using System;
using System.Linq;

/// <summary>
/// EntryMetrics' entries, which the Invoker runs: args[0] is the instance, then the caller's own
/// arguments.
/// </summary>
sealed partial class EntryMetrics {
	internal static object StaticEntry(object[] args) {
		DefaultLimit = 255;
		return null;
	}

	internal object ResetEntry(object[] args) {
		width = height = depth = margin = padding = offsetX = offsetY = spacing = gap = rank = -1;
		return null;
	}

	/// <summary>
	/// Serves every Initialize overload: Reset, then the ints fill Width, Height, Depth, Margin,
	/// Padding, OffsetX and OffsetY in order, and the flag sets Rank to 1 or 0.
	/// </summary>
	internal object InitializeEntry(object[] args) {
		Reset();
		Action<int>[] fields = { value => width = value, value => height = value, value => depth = value, value => margin = value, value => padding = value, value => offsetX = value, value => offsetY = value };
		int next = 0;
		foreach (object argument in args.Skip(1)) {
			if (argument is bool) {
				rank = (bool)argument ? 1 : 0;
			} else {
				fields[next++]((int)argument);
			}
		}
		return null;
	}
}
