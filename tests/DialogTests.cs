/*
 * Exercises the editor through real form instances: each test sets Program.Arguments, opens a form
 * on a temporary XML file or an empty folder, and drives the grid and buttons. Private fields are
 * read by reflection, and grid events the tests cannot trigger by input are raised through the
 * grid's protected On methods. Files are checked on disk by opening a second form on the same
 * file.
 */
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class DialogTests {
	/// <summary>
	/// Show raises Load, so the whole load sequence has run by the time the form is returned.
	/// </summary>
	static CacheEditorForm Open(params string[] arguments) {
		Program.Arguments = arguments;
		CacheEditorForm form = new CacheEditorForm();
		form.Show();
		return form;
	}

	/// <summary>
	/// Looks only at fields declared on the runtime type, which works because CacheEditorForm is
	/// sealed.
	/// </summary>
	static T Field<T>(object owner, string name) {
		return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
	}

	/// <summary>
	/// Two rows fill the first four columns and leave the other seven empty; the first column holds
	/// b then a, so sorting reverses the rows.
	/// </summary>
	static string Sample() {
		string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
		DataTable table = new DataTable(Path.GetFileNameWithoutExtension(file));
		foreach (string name in new[] { "textColumn1", "textColumn2", "textColumn3", "comboColumn1", "comboColumn2", "comboColumn3", "comboColumn4", "comboColumn5", "comboColumn6", "comboColumn7", "comboColumn8" }) {
			table.Columns.Add(name);
		}
		table.Rows.Add("b", "x", "y", "red");
		table.Rows.Add("a", "x", "y", "blue");
		table.WriteXml(file, XmlWriteMode.WriteSchema);
		return file;
	}

	[Fact]
	public void OpensOnCacheFile() {
		string file = Sample();
		CacheEditorForm form = Open(file);
		DataGridView grid = Field<DataGridView>(form, "dataGridView");
		Assert.Equal(2, grid.Rows.Count);
		Assert.Equal("b", grid[0, 0].Value);
		Assert.Equal(new object[] { "red", "blue" }, Field<DataGridViewComboBoxColumn>(form, "comboColumn1").Items.Cast<object>());
		Assert.Equal(Path.GetFileNameWithoutExtension(file) + ": 2", Field<Label>(form, "label2").Text);
		form.Dispose();
	}

	[Fact]
	public void AbsentCacheXmlGivesEmptyTable() {
		// A fresh empty working folder makes cache.xml absent, so the table is named cache and
		// gets the grid's 11 columns.
		Directory.SetCurrentDirectory(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName);
		CacheEditorForm form = Open();
		DataTable table = (DataTable)Field<DataGridView>(form, "dataGridView").DataSource;
		Assert.Equal("cache", table.TableName);
		Assert.Equal(0, table.Rows.Count);
		Assert.Equal(11, table.Columns.Count);
		form.Dispose();
	}

	/// <summary>
	/// The grid needs focus and a current cell before BeginEdit, which raises
	/// EditingControlShowing.
	/// </summary>
	static DataGridView Edit(CacheEditorForm form, int column, int row) {
		DataGridView grid = Field<DataGridView>(form, "dataGridView");
		grid.Focus();
		grid.CurrentCell = grid[column, row];
		Assert.True(grid.BeginEdit(false));
		return grid;
	}

	[Fact]
	public void TextWithinLimitIsKept() {
		CacheEditorForm form = Open(Sample());
		DataGridView grid = Edit(form, 1, 0);
		Assert.NotNull(Field<TextBox>(form, "editTextBox"));
		Assert.Equal("x", Field<string>(form, "originalText"));
		grid.EditingControl.Text = "new";
		Assert.True(grid.EndEdit());
		Assert.Equal("new", grid[1, 0].Value);
		Assert.True(Field<bool>(form, "isModified"));
		Assert.True(Field<Button>(form, "button4").Enabled);
		Assert.Null(Field<TextBox>(form, "editTextBox"));
		Assert.Null(Field<string>(form, "originalText"));
		form.Dispose();
	}

	[Fact]
	public void TextOverLimitIsRefused() {
		CacheEditorForm form = Open(Sample());
		// With a limit of 3, the 6-character "longer" fails validation, so EndEdit returns false.
		Field<NumericUpDown>(form, "numericUpDown1").Value = 3;
		DataGridView grid = Edit(form, 1, 0);
		grid.EditingControl.Text = "longer";
		Assert.False(grid.EndEdit());
		Assert.Equal(Field<string>(form, "messageText8"), grid.Rows[0].ErrorText);
		// Cancelling the edit restores the stored value x.
		grid.CancelEdit();
		Assert.Equal("x", grid[1, 0].Value);
		form.Dispose();
	}

	/// <summary>
	/// The grid's protected On methods raise its events directly, without mouse or keyboard input.
	/// </summary>
	static void Raise(DataGridView grid, string name, params object[] args) {
		typeof(DataGridView).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, args);
	}

	static bool Key(CacheEditorForm form, Keys keys) {
		// ProcessCmdKey is protected, so it is reached by reflection with an empty Message.
		return (bool)typeof(CacheEditorForm).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { new Message(), keys });
	}

	[Fact]
	public void ClickSelectsRow() {
		CacheEditorForm form = Open(Sample());
		// Clicking column 2 of row 1 must select row 1, store column 2 and enable Delete.
		Raise(Field<DataGridView>(form, "dataGridView"), "OnCellClick", new DataGridViewCellEventArgs(2, 1));
		Assert.Equal(1, Field<int>(form, "selectedRow"));
		Assert.Equal(2, Field<int>(form, "selectedColumn"));
		Assert.True(Field<Button>(form, "button2").Enabled);
		form.Dispose();
	}

	[Fact]
	public void ChoiceIsPickedFromList() {
		CacheEditorForm form = Open(Sample());
		DataGridView grid = Edit(form, 3, 0);
		Assert.NotNull(Field<ComboBox>(form, "editComboBox"));
		((ComboBox)grid.EditingControl).SelectedItem = "blue";
		Assert.True(grid.EndEdit());
		Assert.Equal("blue", grid[3, 0].Value);
		Assert.True(Field<bool>(form, "isModified"));
		form.Dispose();
	}

	[Fact]
	public void UnlistedChoiceIsReportedOnRow() {
		CacheEditorForm form = Open(Sample());
		DataGridView grid = Field<DataGridView>(form, "dataGridView");
		// ThrowException starts as true so the assertion can show that the handler turned it off.
		DataGridViewDataErrorEventArgs e = new DataGridViewDataErrorEventArgs(new System.ArgumentException("not listed"), 4, 1, DataGridViewDataErrorContexts.Formatting) { ThrowException = true };
		Raise(grid, "OnDataError", false, e);
		Assert.Equal("not listed", grid.Rows[1].ErrorText);
		Assert.False(e.ThrowException);
		form.Dispose();
	}

	[Fact]
	public void AddSelectsNewEmptyRow() {
		CacheEditorForm form = Open(Sample());
		DataGridView grid = Field<DataGridView>(form, "dataGridView");
		Field<Button>(form, "button1").PerformClick();
		Assert.Equal(3, grid.Rows.Count);
		Assert.Equal(2, Field<int>(form, "selectedRow"));
		Assert.Equal(2, grid.CurrentCell.RowIndex);
		Assert.True(Field<bool>(form, "isModified"));
		form.Dispose();
	}

	[Fact]
	public void DeleteRemovesRowShownSelectedInSortedGrid() {
		CacheEditorForm form = Open(Sample());
		DataGridView grid = Field<DataGridView>(form, "dataGridView");
		// Once sorted ascending, grid row 0 shows a, which is table row 1; deleting must remove a
		// and leave b.
		grid.Sort(grid.Columns[0], ListSortDirection.Ascending);
		Raise(grid, "OnCellClick", new DataGridViewCellEventArgs(0, 0));
		Field<Button>(form, "button2").PerformClick();
		Assert.Equal(1, grid.Rows.Count);
		Assert.Equal("b", grid[0, 0].Value);
		form.Dispose();
	}

	[Fact]
	public void ResetBringsBackLoadedRows() {
		CacheEditorForm form = Open(Sample());
		DataGridView grid = Field<DataGridView>(form, "dataGridView");
		Field<Button>(form, "button2").PerformClick();
		// Reset restores the deleted row and disables itself again.
		Field<Button>(form, "button3").PerformClick();
		Assert.Equal(2, grid.Rows.Count);
		Assert.False(Field<bool>(form, "isModified"));
		Assert.False(Field<Button>(form, "button3").Enabled);
		form.Dispose();
	}

	static int RowsOnNextStart(string file) {
		CacheEditorForm form = Open(file);
		int count = Field<DataGridView>(form, "dataGridView").Rows.Count;
		form.Dispose();
		return count;
	}

	[Fact]
	public void SaveWritesEditedRowsForNextStart() {
		string file = Sample();
		CacheEditorForm form = Open(file);
		DataGridView grid = Edit(form, 0, 1);
		grid.EditingControl.Text = "saved";
		grid.EndEdit();
		Field<Button>(form, "button4").PerformClick();
		Assert.False(Field<bool>(form, "isModified"));
		form.Dispose();
		form = Open(file);
		Assert.Equal("saved", Field<DataGridView>(form, "dataGridView")[0, 1].Value);
		form.Dispose();
	}

	[Fact]
	public void CtrlSSavesOnlyWhenNoTextIsOverLimit() {
		string file = Sample();
		CacheEditorForm form = Open(file);
		Field<Button>(form, "button2").PerformClick();
		// With a limit of 0, the remaining row's one-letter texts exceed the limit, so Ctrl+S is
		// handled but nothing is written.
		Field<NumericUpDown>(form, "numericUpDown1").Value = 0;
		Assert.True(Key(form, Keys.Control | Keys.S));
		Assert.Equal(Field<string>(form, "messageText8"), Field<DataGridView>(form, "dataGridView").Rows[0].ErrorText);
		// A second form reads what is on disk, so the file still holds both rows.
		Assert.Equal(2, RowsOnNextStart(file));
		// With a limit of 1, every sample text (a single letter) fits and the save goes through.
		Field<NumericUpDown>(form, "numericUpDown1").Value = 1;
		Key(form, Keys.Control | Keys.S);
		Assert.Equal(1, RowsOnNextStart(file));
		form.Dispose();
	}

	[Fact]
	public void EscapeClosesAndSavesOnYesWhileModified() {
		string file = Sample();
		CacheEditorForm form = Open(file);
		Edit(form, 0, 0);
		// With a cell in edit mode, Escape goes to the base handling and does not close the form.
		Assert.False(Key(form, Keys.Escape));
		Field<DataGridView>(form, "dataGridView").CancelEdit();
		Field<Button>(form, "button2").PerformClick();
		Timer answer = new Timer { Interval = 200, Enabled = true };
		// The tick runs while the save question is open and sets Yes on the last entry of
		// Application.OpenForms.
		answer.Tick += (sender, e) => Application.OpenForms.Cast<Form>().Last().DialogResult = DialogResult.Yes;
		Assert.True(Key(form, Keys.Escape));
		answer.Dispose();
		// Closing disposed the form, and with it the grid.
		Assert.True(Field<DataGridView>(form, "dataGridView").IsDisposed);
		Assert.Equal(1, RowsOnNextStart(file));
	}
}
