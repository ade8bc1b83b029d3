/*
 * Dispatches calls by key: each caller passes a key and an argument array, and the dictionary
 * picks the delegate to run. Instance entries take their target from args[0], cast to the form or
 * to EntryMetrics, while the two static entries receive the array unchanged. Results go back to
 * the caller only through InvokeWithResult.
 */
using System;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// Runs the program's entries. One table leads each caller's key to its entry; the entries sit
/// beside the classes they serve (CacheEditorForm.Entries.cs, EntryMetrics.Entries.cs) and are
/// compiled in, so the stream is not read.
/// </summary>
sealed class Invoker {
	/// <summary>
	/// Six different keys lead to the same InitializeEntry, which works out from the arguments'
	/// count and types which fields to fill.
	/// </summary>
	private static readonly Dictionary<string, Func<object[], object>> entries = new Dictionary<string, Func<object[], object>> {
		{ "pK*B9NK'![", a => Form(a).OnFormLoadEntry(a) },
		{ "IJAh`NK'![", a => Form(a).LoadDataEntry(a) },
		{ "]CCoBNK'![", a => Form(a).ShowDataEntry(a) },
		{ "T^n,(NK'![", a => Form(a).FillOptionsEntry(a) },
		{ ">RldTNK'![", a => Form(a).ApplyTextsEntry(a) },
		{ "!XasKNK'![", a => Form(a).SaveDataEntry(a) },
		{ "B5`fkNK'![", a => Form(a).MapIndexEntry(a) },
		{ "9*L?:NK'![", a => Form(a).UpdateStateEntry(a) },
		{ "?NQ7KNK'![", a => Form(a).ResetRowsEntry(a) },
		{ "%k`m'NK'![", a => Form(a).CheckRowsEntry(a) },
		{ "E`\\9^NK'![", a => Form(a).Button1ClickEntry(a) },
		{ "R8K!*NK'![", a => Form(a).Button2ClickEntry(a) },
		{ "jA:ktNK'![", a => Form(a).Button3ClickEntry(a) },
		{ "6W9#+NK'![", a => Form(a).Button4ClickEntry(a) },
		{ "W,7QUNK'![", a => Form(a).Button5ClickEntry(a) },
		{ "5&QCANK'![", a => Form(a).OnFormClosedEntry(a) },
		{ "*GLOpNK'![", a => Form(a).GridCellClickEntry(a) },
		{ "ApB>sNK'![", a => Form(a).GridDataErrorEntry(a) },
		{ "MKY#@NK'![", a => Form(a).ProcessCmdKeyEntry(a) },
		{ "J;]DJNK'![", a => Form(a).TranslateEntry(a) },
		{ "H]*lENK'![", a => Form(a).SelectRowEntry(a) },
		{ "q3I#$NK'![", a => Form(a).GridEditingControlShowingEntry(a) },
		{ "Ht\\P$NK'![", a => Form(a).GridCellEndEditEntry(a) },
		{ "[?HT2NK'![", a => Form(a).GridCellValidatingEntry(a) },
		{ "$Y>?ZNK'![", a => Form(a).GridCellValueChangedEntry(a) },
		{ "S!]1rNK'![", a => Form(a).UpdateRowEntry(a) },
		{ "]WR6TNK'![", a => Form(a).DisposeEntry(a) },
		{ "'/tr4NK'![", a => Form(a).ClearEditorEntry(a) },
		{ "nGeN0NK'![", CacheEditorForm.InitializeTextsEntry },
		{ "7/i4-NK'![", a => Form(a).InitializeComponentEntry(a) },
		{ "&Nu)6NK'![", EntryMetrics.StaticEntry },
		{ "s!E\\cNK'![", a => Metrics(a).ResetEntry(a) },
		{ "7OO.UNK'![", a => Metrics(a).InitializeEntry(a) },
		{ "e00d3NK'![", a => Metrics(a).InitializeEntry(a) },
		{ "I3FQ1NK'![", a => Metrics(a).InitializeEntry(a) },
		{ "/Kg\"5NK'![", a => Metrics(a).InitializeEntry(a) },
		{ "nfs*SNK'![", a => Metrics(a).InitializeEntry(a) },
		{ "qBClZNK'![", a => Metrics(a).InitializeEntry(a) },
	};

	/// <summary>
	/// The entry's return value is discarded; a key that is not in the dictionary throws
	/// KeyNotFoundException from the indexer.
	/// </summary>
	public void Invoke(Stream stream, string key, object[] args) {
		entries[key](args);
	}

	/// <summary>
	/// Same lookup as Invoke, but the entry's result is returned, as MapIndex, Translate and
	/// ProcessCmdKey need.
	/// </summary>
	public object InvokeWithResult(Stream stream, string key, object[] args) {
		return entries[key](args);
	}

	/// <summary>
	/// A wrong type in args[0] throws InvalidCastException here, before the entry runs.
	/// </summary>
	private static CacheEditorForm Form(object[] args) {
		return (CacheEditorForm)args[0];
	}

	/// <summary>
	/// Like Form, but for EntryMetrics instances.
	/// </summary>
	private static EntryMetrics Metrics(object[] args) {
		return (EntryMetrics)args[0];
	}
}
