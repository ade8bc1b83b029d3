/*
 * Implements the cache editor: a DataTable read from an XML file is bound to a grid of three text
 * and eight choice columns, edited there, checked against a length limit and written back. On
 * load, ApplyTexts, LoadData, FillOptions, ShowData and UpdateState run in that order, and
 * UpdateState enables the buttons from the shared isModified flag and selectedRow. An edit passes
 * through EditingControlShowing, CellValidating and CellEndEdit, which share originalText and the
 * editor fields until ClearEditor empties them. The table's accepted state, set on load and on
 * save, is what Reset goes back to.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

/// <summary>
/// The form's entries, which the Invoker runs for the routing methods: args[0] is the form, the
/// rest are the routing method's own arguments.
/// </summary>
public sealed partial class CacheEditorForm {
	/// <summary>
	/// The cache file's table, read by LoadData and shown in the grid.
	/// </summary>
	private DataTable table;

	internal static object InitializeTextsEntry(object[] args) {
		// The nine texts and the default limit are written into the caller's array from index 0,
		// so that array needs at least ten slots and the values are read back out of it.
		new object[] { "Cache editor", "Length limit:", "Add", "Delete", "Reset", "Save", "Close", "A text is longer than the length limit.", "Save the changes?", EntryMetrics.DefaultLimit }.CopyTo(args, 0);
		return null;
	}

	internal object InitializeComponentEntry(object[] args) {
		components = new Container();
		headerPanel = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 3 };
		// The spinner starts at the limit field, so limit must be set before this runs.
		headerPanel.Controls.AddRange(new Control[] { label1 = new Label { AutoSize = true, Anchor = AnchorStyles.Left }, numericUpDown1 = new NumericUpDown { Maximum = int.MaxValue, Value = limit }, label2 = new Label { AutoSize = true, Anchor = AnchorStyles.Left } });
		dataGridView = new DataGridView { Dock = DockStyle.Fill, AutoGenerateColumns = false, AllowUserToAddRows = false };
		dataGridView.Columns.AddRange(new DataGridViewColumn[] {
			textColumn1 = new DataGridViewTextBoxColumn(), textColumn2 = new DataGridViewTextBoxColumn(), textColumn3 = new DataGridViewTextBoxColumn(),
			comboColumn1 = new DataGridViewComboBoxColumn(), comboColumn2 = new DataGridViewComboBoxColumn(), comboColumn3 = new DataGridViewComboBoxColumn(), comboColumn4 = new DataGridViewComboBoxColumn(),
			comboColumn5 = new DataGridViewComboBoxColumn(), comboColumn6 = new DataGridViewComboBoxColumn(), comboColumn7 = new DataGridViewComboBoxColumn(), comboColumn8 = new DataGridViewComboBoxColumn() });
		foreach (DataGridViewColumn column in dataGridView.Columns) {
			// One name serves as Name, HeaderText and DataPropertyName, so the grid binds to table
			// columns of the same name; for example, index 2 gives textColumn3 and index 4 gives
			// comboColumn2.
			column.Name = column.HeaderText = column.DataPropertyName = column.Index < 3 ? "textColumn" + (column.Index + 1) : "comboColumn" + (column.Index - 2);
		}
		dataGridView.CellClick += GridCellClick;
		dataGridView.DataError += GridDataError;
		dataGridView.EditingControlShowing += GridEditingControlShowing;
		dataGridView.CellEndEdit += GridCellEndEdit;
		dataGridView.CellValidating += GridCellValidating;
		dataGridView.CellValueChanged += GridCellValueChanged;
		buttonPanel = new TableLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, ColumnCount = 5 };
		buttonPanel.Controls.AddRange(new Control[] { button1 = new Button(), button2 = new Button(), button3 = new Button(), button4 = new Button(), button5 = new Button() });
		button1.Click += Button1Click;
		button2.Click += Button2Click;
		button3.Click += Button3Click;
		button4.Click += Button4Click;
		button5.Click += Button5Click;
		ClientSize = new Size(900, 450);
		// The grid is added first, so it sits at the front of the z-order and is docked last,
		// filling whatever the top and bottom panels leave.
		Controls.AddRange(new Control[] { dataGridView, headerPanel, buttonPanel });
		Load += OnFormLoad;
		FormClosed += OnFormClosed;
		return null;
	}

	/// <summary>
	/// LoadData must come before FillOptions and ShowData, which read and bind the table, and
	/// UpdateState comes last so the buttons reflect the loaded state.
	/// </summary>
	internal object OnFormLoadEntry(object[] args) {
		ApplyTexts();
		LoadData();
		FillOptions();
		ShowData();
		UpdateState();
		return null;
	}

	internal object ApplyTextsEntry(object[] args) {
		Text = Translate(messageText1);
		label1.Text = Translate(messageText2);
		button1.Text = Translate(messageText3);
		button2.Text = Translate(messageText4);
		button3.Text = Translate(messageText5);
		button4.Text = Translate(messageText6);
		button5.Text = Translate(messageText7);
		return null;
	}

	/// <summary>
	/// The program ships one language, so a text is shown as it is.
	/// </summary>
	internal object TranslateEntry(object[] args) {
		return args[1];
	}

	/// <summary>
	/// Reads the cache file named on the command line, else cache.xml in the working folder; a file
	/// not there yet gives an empty table with a string column for each grid column.
	/// </summary>
	internal object LoadDataEntry(object[] args) {
		// With no argument the file is cache.xml, so the table is named cache.
		fileName = Program.Arguments.Length > 0 ? Program.Arguments[0] : "cache.xml";
		tableName = Path.GetFileNameWithoutExtension(fileName);
		table = new DataTable(tableName);
		if (File.Exists(fileName)) {
			table.ReadXml(fileName);
		} else {
			// This reads the grid's columns, so InitializeComponent must already have run.
			foreach (DataGridViewColumn column in dataGridView.Columns) {
				table.Columns.Add(column.DataPropertyName);
			}
		}
		// Mono's ReadXml leaves the rows as added; accepted, they are what Reset goes back to.
		table.AcceptChanges();
		// This makes a freshly opened file count as unchanged, which keeps Reset and Save
		// disabled.
		isModified = false;
		return null;
	}

	internal object FillOptionsEntry(object[] args) {
		foreach (DataGridViewComboBoxColumn column in dataGridView.Columns.OfType<DataGridViewComboBoxColumn>()) {
			column.Items.Clear();
			// Each choice column lists the distinct non-null values its own table column holds, in
			// row order; rows holding red and then blue in comboColumn1 give the items red, blue,
			// and a column with no values gets an empty list.
			column.Items.AddRange(table.Rows.Cast<DataRow>().Select(row => row[column.DataPropertyName]).Where(value => value != DBNull.Value).Distinct().ToArray());
		}
		return null;
	}

	internal object ShowDataEntry(object[] args) {
		dataGridView.DataSource = table;
		// For a table named cache with two rows, the label reads "cache: 2".
		label2.Text = tableName + ": " + table.Rows.Count;
		return null;
	}

	internal object SaveDataEntry(object[] args) {
		// The schema is written with the rows so that ReadXml on the next start rebuilds the same
		// columns.
		table.WriteXml(fileName, XmlWriteMode.WriteSchema);
		// The saved state becomes the new point that Reset returns to.
		table.AcceptChanges();
		isModified = false;
		return null;
	}

	internal object MapIndexEntry(object[] args) {
		// Sorting, and deleted rows that stay in the table, make grid and table positions differ,
		// so the grid row's bound DataRow is looked up in table.Rows to get the table index.
		return table.Rows.IndexOf(((DataRowView)dataGridView.Rows[(int)args[1]].DataBoundItem).Row);
	}

	internal object UpdateStateEntry(object[] args) {
		button3.Enabled = button4.Enabled = isModified;
		// Delete is enabled only while selectedRow lies within the grid's rows; -1, or an index
		// past the end after a deletion, disables it.
		button2.Enabled = selectedRow >= 0 && selectedRow < dataGridView.Rows.Count;
		return null;
	}

	internal object ResetRowsEntry(object[] args) {
		// This drops added rows, restores deleted ones and undoes edits made since the last
		// AcceptChanges in LoadData or SaveData; the caller rebinds the grid.
		table.RejectChanges();
		isModified = false;
		return null;
	}

	internal object CheckRowsEntry(object[] args) {
		foreach (DataGridViewRow row in dataGridView.Rows) {
			// Only text cells are measured, and every row's ErrorText is overwritten, either with
			// the message or with an empty string; with a limit of 0, any row holding a non-empty
			// text is flagged.
			row.ErrorText = row.Cells.OfType<DataGridViewTextBoxCell>().Any(cell => Convert.ToString(cell.Value).Length > numericUpDown1.Value) ? Translate(messageText8) : "";
		}
		return null;
	}

	internal object Button1ClickEntry(object[] args) {
		DataRow row = table.Rows.Add();
		// The new row is found through its bound DataRow, because in a sorted grid it need not be
		// the last row.
		int index = dataGridView.Rows.Cast<DataGridViewRow>().First(gridRow => ((DataRowView)gridRow.DataBoundItem).Row == row).Index;
		dataGridView.CurrentCell = dataGridView.Rows[index].Cells[0];
		UpdateRow(index);
		SelectRow(index);
		return null;
	}

	internal object Button2ClickEntry(object[] args) {
		// MapIndex converts the selected grid row into the table row to delete.
		table.Rows[MapIndex(selectedRow)].Delete();
		isModified = true;
		UpdateState();
		return null;
	}

	internal object Button3ClickEntry(object[] args) {
		ResetRows();
		ShowData();
		UpdateState();
		return null;
	}

	internal object Button4ClickEntry(object[] args) {
		CheckRows();
		// CheckRows has just rewritten every row's ErrorText, so only texts over the limit can
		// block the save here.
		if (dataGridView.Rows.Cast<DataGridViewRow>().All(row => string.IsNullOrEmpty(row.ErrorText))) {
			SaveData();
		}
		UpdateState();
		return null;
	}

	internal object Button5ClickEntry(object[] args) {
		Close();
		return null;
	}

	internal object OnFormClosedEntry(object[] args) {
		// Asks only when there are unsaved changes; a Yes answer saves the table.
		if (isModified && MessageBox.Show(Translate(messageText9), Text, MessageBoxButtons.YesNo) == DialogResult.Yes) {
			SaveData();
		}
		return null;
	}

	internal object GridCellClickEntry(object[] args) {
		DataGridViewCellEventArgs e = (DataGridViewCellEventArgs)args[2];
		selectedColumn = e.ColumnIndex;
		// A header click gives row index -1, which leaves Delete disabled.
		SelectRow(e.RowIndex);
		return null;
	}

	internal object GridDataErrorEntry(object[] args) {
		DataGridViewDataErrorEventArgs e = (DataGridViewDataErrorEventArgs)args[2];
		// The exception's message is shown on the row, and clearing ThrowException keeps the grid
		// from raising it.
		dataGridView.Rows[e.RowIndex].ErrorText = e.Exception.Message;
		e.ThrowException = false;
		return null;
	}

	/// <summary>
	/// Ctrl+S saves and Escape closes unless a cell is being edited; any other key goes to the base
	/// handling, whose message is written back to args[1].
	/// </summary>
	internal object ProcessCmdKeyEntry(object[] args) {
		Keys keyData = (Keys)args[2];
		if (keyData == (Keys.Control | Keys.S)) {
			Button4Click(this, EventArgs.Empty);
			return true;
		}
		// While a cell is being edited, Escape goes to the base handling so the grid can end the
		// edit instead of the form closing.
		if (keyData == Keys.Escape && !dataGridView.IsCurrentCellInEditMode) {
			Button5Click(this, EventArgs.Empty);
			return true;
		}
		Message msg = (Message)args[1];
		bool handled = base.ProcessCmdKey(ref msg, keyData);
		// The message is passed by reference, so the possibly changed copy is stored back for the
		// caller to read.
		args[1] = msg;
		return handled;
	}

	internal object SelectRowEntry(object[] args) {
		selectedRow = (int)args[1];
		UpdateState();
		return null;
	}

	internal object GridEditingControlShowingEntry(object[] args) {
		Control control = ((DataGridViewEditingControlShowingEventArgs)args[2]).Control;
		editTextBox = control as TextBox;
		editComboBox = control as ComboBox;
		// Exactly one of the two editor fields is non-null, depending on the column type; the
		// value as it stood before the edit is kept as a string for CellEndEdit to compare.
		originalText = Convert.ToString(dataGridView.CurrentCell.Value);
		return null;
	}

	internal object GridCellEndEditEntry(object[] args) {
		DataGridViewCellEventArgs e = (DataGridViewCellEventArgs)args[2];
		editText = Convert.ToString(dataGridView[e.ColumnIndex, e.RowIndex].Value);
		// The old and new values are compared as strings, so an edit that leaves the text
		// unchanged does not mark the table modified.
		if (editText != originalText) {
			UpdateRow(e.RowIndex);
		}
		ClearEditor();
		return null;
	}

	internal object GridCellValidatingEntry(object[] args) {
		DataGridViewCellValidatingEventArgs e = (DataGridViewCellValidatingEventArgs)args[2];
		// Only text columns are limited, and FormattedValue is the text still in the editor; with
		// a limit of 3, "longer" (6 characters) is refused and the editor stays open.
		if (dataGridView.Columns[e.ColumnIndex] is DataGridViewTextBoxColumn && Convert.ToString(e.FormattedValue).Length > numericUpDown1.Value) {
			e.Cancel = true;
			dataGridView.Rows[e.RowIndex].ErrorText = Translate(messageText8);
		}
		return null;
	}

	internal object GridCellValueChangedEntry(object[] args) {
		UpdateState();
		return null;
	}

	internal object UpdateRowEntry(object[] args) {
		isModified = true;
		// The row's error is cleared because its value has just been accepted.
		dataGridView.Rows[(int)args[1]].ErrorText = "";
		UpdateState();
		return null;
	}

	internal object DisposeEntry(object[] args) {
		// The components container is disposed only on an explicit dispose, not during
		// finalization.
		if ((bool)args[1] && components != null) {
			components.Dispose();
		}
		base.Dispose((bool)args[1]);
		return null;
	}

	internal object ClearEditorEntry(object[] args) {
		// All four are reset so the next edit cannot see the previous cell's values.
		editTextBox = null;
		editComboBox = null;
		editText = null;
		originalText = null;
		return null;
	}
}
