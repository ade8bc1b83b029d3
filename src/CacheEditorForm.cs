/// <summary>
/// Dialog whose handlers all pass their arguments to the interpreter by entry key, so behaviour
/// lives there and each method here only routes its call.
/// </summary>
public sealed partial class CacheEditorForm : System.Windows.Forms.Form {
	private int selectedRow;

	private int selectedColumn;

	private string tableName;

	private string fileName;

	private string messageText1;

	private string messageText2;

	private string messageText3;

	private string messageText4;

	private string messageText5;

	private string messageText6;

	private string messageText7;

	private string messageText8;

	private string messageText9;

	private bool isModified;

	private System.Windows.Forms.TextBox editTextBox;

	private System.Windows.Forms.ComboBox editComboBox;

	private string editText;

	private string originalText;

	private int limit;

	private System.ComponentModel.IContainer components;

	private System.Windows.Forms.TableLayoutPanel buttonPanel;

	private System.Windows.Forms.Button button1;

	private System.Windows.Forms.Button button2;

	private System.Windows.Forms.Button button3;

	private System.Windows.Forms.Button button4;

	private System.Windows.Forms.Button button5;

	private System.Windows.Forms.TableLayoutPanel headerPanel;

	private System.Windows.Forms.Label label1;

	private System.Windows.Forms.Label label2;

	private System.Windows.Forms.NumericUpDown numericUpDown1;

	private System.Windows.Forms.DataGridView dataGridView;

	private System.Windows.Forms.DataGridViewTextBoxColumn textColumn1;

	private System.Windows.Forms.DataGridViewTextBoxColumn textColumn2;

	private System.Windows.Forms.DataGridViewTextBoxColumn textColumn3;

	private System.Windows.Forms.DataGridViewComboBoxColumn comboColumn1;

	private System.Windows.Forms.DataGridViewComboBoxColumn comboColumn2;

	private System.Windows.Forms.DataGridViewComboBoxColumn comboColumn3;

	private System.Windows.Forms.DataGridViewComboBoxColumn comboColumn4;

	private System.Windows.Forms.DataGridViewComboBoxColumn comboColumn5;

	private System.Windows.Forms.DataGridViewComboBoxColumn comboColumn6;

	private System.Windows.Forms.DataGridViewComboBoxColumn comboColumn7;

	private System.Windows.Forms.DataGridViewComboBoxColumn comboColumn8;

	/// <summary>
	/// Texts and limit must be filled before InitializeComponent, since the interpreter may read
	/// them while building controls.
	/// </summary>
	public CacheEditorForm() {
		InitializeTexts(ref messageText1, ref messageText2, ref messageText3, ref messageText4, ref messageText5, ref messageText6, ref messageText7, ref messageText8, ref messageText9, ref limit);
		InitializeComponent();
	}

	private void OnFormLoad(object sender, System.EventArgs e) {
		Invoker invoker = ResourceLoader.CreateInvoker();
		System.IO.Stream stream = ResourceLoader.OpenResource();
		// A new invoker and resource stream are made on every call; nothing here caches or closes
		// them.
		invoker.Invoke(stream, "pK*B9NK'![", new object[] { this, sender, e });
	}

	private void LoadData() {
		Invoker invoker = ResourceLoader.CreateInvoker();
		System.IO.Stream stream = ResourceLoader.OpenResource();
		invoker.Invoke(stream, "IJAh`NK'![", new object[] { this });
	}

	private void ShowData() {
		Invoker invoker = ResourceLoader.CreateInvoker();
		System.IO.Stream stream = ResourceLoader.OpenResource();
		invoker.Invoke(stream, "]CCoBNK'![", new object[] { this });
	}

	private void FillOptions() {
		Invoker invoker = ResourceLoader.CreateInvoker();
		System.IO.Stream stream = ResourceLoader.OpenResource();
		invoker.Invoke(stream, "T^n,(NK'![", new object[] { this });
	}

	private void ApplyTexts() {
		Invoker invoker = ResourceLoader.CreateInvoker();
		System.IO.Stream stream = ResourceLoader.OpenResource();
		invoker.Invoke(stream, ">RldTNK'![", new object[] { this });
	}

	private void SaveData() {
		Invoker invoker = ResourceLoader.CreateInvoker();
		System.IO.Stream stream = ResourceLoader.OpenResource();
		invoker.Invoke(stream, "!XasKNK'![", new object[] { this });
	}

	/// <summary>
	/// The interpreter's result is cast to int, so a null or non-int return throws
	/// InvalidCastException here.
	/// </summary>
	private int MapIndex(int index) {
		return (int)ResourceLoader.CreateInvoker().InvokeWithResult(ResourceLoader.OpenResource(), "B5`fkNK'![", new object[] { this, index });
	}

	private void UpdateState() {
		Invoker invoker = ResourceLoader.CreateInvoker();
		System.IO.Stream stream = ResourceLoader.OpenResource();
		invoker.Invoke(stream, "9*L?:NK'![", new object[] { this });
	}

	private void ResetRows() {
		Invoker invoker = ResourceLoader.CreateInvoker();
		System.IO.Stream stream = ResourceLoader.OpenResource();
		invoker.Invoke(stream, "?NQ7KNK'![", new object[] { this });
	}

	private void CheckRows() {
		Invoker invoker = ResourceLoader.CreateInvoker();
		System.IO.Stream stream = ResourceLoader.OpenResource();
		invoker.Invoke(stream, "%k`m'NK'![", new object[] { this });
	}

	private void Button1Click(object sender, System.EventArgs e) {
		Invoker invoker = ResourceLoader.CreateInvoker();
		System.IO.Stream stream = ResourceLoader.OpenResource();
		invoker.Invoke(stream, "E`\\9^NK'![", new object[] { this, sender, e });
	}

	private void Button2Click(object sender, System.EventArgs e) {
		Invoker invoker = ResourceLoader.CreateInvoker();
		System.IO.Stream stream = ResourceLoader.OpenResource();
		invoker.Invoke(stream, "R8K!*NK'![", new object[] { this, sender, e });
	}

	private void Button3Click(object sender, System.EventArgs e) {
		Invoker invoker = ResourceLoader.CreateInvoker();
		System.IO.Stream stream = ResourceLoader.OpenResource();
		invoker.Invoke(stream, "jA:ktNK'![", new object[] { this, sender, e });
	}

	private void Button4Click(object sender, System.EventArgs e) {
		Invoker invoker = ResourceLoader.CreateInvoker();
		System.IO.Stream stream = ResourceLoader.OpenResource();
		invoker.Invoke(stream, "6W9#+NK'![", new object[] { this, sender, e });
	}

	private void Button5Click(object sender, System.EventArgs e) {
		Invoker invoker = ResourceLoader.CreateInvoker();
		System.IO.Stream stream = ResourceLoader.OpenResource();
		invoker.Invoke(stream, "W,7QUNK'![", new object[] { this, sender, e });
	}

	private void OnFormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e) {
		Invoker invoker = ResourceLoader.CreateInvoker();
		System.IO.Stream stream = ResourceLoader.OpenResource();
		invoker.Invoke(stream, "5&QCANK'![", new object[] { this, sender, e });
	}

	private void GridCellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e) {
		Invoker invoker = ResourceLoader.CreateInvoker();
		System.IO.Stream stream = ResourceLoader.OpenResource();
		invoker.Invoke(stream, "*GLOpNK'![", new object[] { this, sender, e });
	}

	private void GridDataError(object sender, System.Windows.Forms.DataGridViewDataErrorEventArgs e) {
		Invoker invoker = ResourceLoader.CreateInvoker();
		System.IO.Stream stream = ResourceLoader.OpenResource();
		invoker.Invoke(stream, "ApB>sNK'![", new object[] { this, sender, e });
	}

	/// <summary>
	/// The message goes in by value inside the args array and is copied back in the finally block,
	/// so changes the interpreter makes to it reach the caller even when the call throws.
	/// </summary>
	protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData) {
		object[] args = new object[] { this, msg, keyData };
		Invoker invoker = ResourceLoader.CreateInvoker();
		System.IO.Stream stream = ResourceLoader.OpenResource();
		try {
			// A null or non-bool result makes this cast throw instead of falling back to the base
			// key handling.
			return (bool)invoker.InvokeWithResult(stream, "MKY#@NK'![", args);
		} finally {
			msg = (System.Windows.Forms.Message)args[1];
		}
	}

	/// <summary>
	/// Same cast rule as MapIndex: any non-string result other than null throws.
	/// </summary>
	private string Translate(string text) {
		return (string)ResourceLoader.CreateInvoker().InvokeWithResult(ResourceLoader.OpenResource(), "J;]DJNK'![", new object[] { this, text });
	}

	private void SelectRow(int index) {
		Invoker invoker = ResourceLoader.CreateInvoker();
		System.IO.Stream stream = ResourceLoader.OpenResource();
		invoker.Invoke(stream, "H]*lENK'![", new object[] { this, index });
	}

	private void GridEditingControlShowing(object sender, System.Windows.Forms.DataGridViewEditingControlShowingEventArgs e) {
		Invoker invoker = ResourceLoader.CreateInvoker();
		System.IO.Stream stream = ResourceLoader.OpenResource();
		invoker.Invoke(stream, "q3I#$NK'![", new object[] { this, sender, e });
	}

	private void GridCellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e) {
		Invoker invoker = ResourceLoader.CreateInvoker();
		System.IO.Stream stream = ResourceLoader.OpenResource();
		invoker.Invoke(stream, "Ht\\P$NK'![", new object[] { this, sender, e });
	}

	private void GridCellValidating(object sender, System.Windows.Forms.DataGridViewCellValidatingEventArgs e) {
		Invoker invoker = ResourceLoader.CreateInvoker();
		System.IO.Stream stream = ResourceLoader.OpenResource();
		invoker.Invoke(stream, "[?HT2NK'![", new object[] { this, sender, e });
	}

	private void GridCellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e) {
		Invoker invoker = ResourceLoader.CreateInvoker();
		System.IO.Stream stream = ResourceLoader.OpenResource();
		invoker.Invoke(stream, "$Y>?ZNK'![", new object[] { this, sender, e });
	}

	private void UpdateRow(int index) {
		Invoker invoker = ResourceLoader.CreateInvoker();
		System.IO.Stream stream = ResourceLoader.OpenResource();
		invoker.Invoke(stream, "S!]1rNK'![", new object[] { this, index });
	}

	/// <summary>
	/// The base Dispose is not called here; releasing components rests wholly on the interpreter
	/// entry.
	/// </summary>
	protected override void Dispose(bool disposing) {
		Invoker invoker = ResourceLoader.CreateInvoker();
		System.IO.Stream stream = ResourceLoader.OpenResource();
		invoker.Invoke(stream, "]WR6TNK'![", new object[] { this, disposing });
	}

	private void ClearEditor() {
		Invoker invoker = ResourceLoader.CreateInvoker();
		System.IO.Stream stream = ResourceLoader.OpenResource();
		invoker.Invoke(stream, "'/tr4NK'![", new object[] { this });
	}

	/// <summary>
	/// ref values are copied into an array because they cannot be boxed by reference; the finally
	/// block writes the array back so the caller sees the interpreter's values even after an
	/// exception.
	/// </summary>
	private static void InitializeTexts(ref string text1, ref string text2, ref string text3, ref string text4, ref string text5, ref string text6, ref string text7, ref string text8, ref string text9, ref int count) {
		object[] args = new object[] { text1, text2, text3, text4, text5, text6, text7, text8, text9, count };
		Invoker invoker = ResourceLoader.CreateInvoker();
		System.IO.Stream stream = ResourceLoader.OpenResource();
		try {
			invoker.Invoke(stream, "nGeN0NK'![", args);
		} finally {
			text1 = (string)args[0];
			text2 = (string)args[1];
			text3 = (string)args[2];
			text4 = (string)args[3];
			text5 = (string)args[4];
			text6 = (string)args[5];
			text7 = (string)args[6];
			text8 = (string)args[7];
			text9 = (string)args[8];
			// Unboxing throws if the interpreter left a non-int or null in the last slot.
			count = (int)args[9];
		}
	}

	private void InitializeComponent() {
		Invoker invoker = ResourceLoader.CreateInvoker();
		System.IO.Stream stream = ResourceLoader.OpenResource();
		invoker.Invoke(stream, "7/i4-NK'![", new object[] { this });
	}
}
