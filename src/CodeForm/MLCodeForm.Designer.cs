namespace PelriRia.SharePoint.Explorer.CodeForm
{
	partial class MLCodeForm
	{

		#region " Windows Form Designer generated code "
		private System.Windows.Forms.ToolStrip toolStrip;
		private System.Windows.Forms.ToolStripButton runToolStripButton;
		private System.Windows.Forms.TextBox codeTextBox;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.runToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.codeTextBox = new System.Windows.Forms.TextBox();
			this.toolStrip.SuspendLayout();
			this.SuspendLayout();
			//
			//toolStrip
			//
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.runToolStripButton
			});
			this.toolStrip.Name = "toolStrip";
			//
			//runToolStripButton
			//
			this.runToolStripButton.Name = "runToolStripButton";
			this.runToolStripButton.Text = "&Run";
			this.runToolStripButton.Click += new System.EventHandler(this.runToolStripButton_Click);
			//
			//codeTextBox
			//
			this.codeTextBox.AcceptsReturn = true;
			this.codeTextBox.AcceptsTab = true;
			this.codeTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.codeTextBox.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9.75F);
			this.codeTextBox.Multiline = true;
			this.codeTextBox.Name = "codeTextBox";
			this.codeTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			//
			//MLCodeForm
			//
			this.ClientSize = new System.Drawing.Size(640, 480);
			this.Controls.Add(this.codeTextBox);
			this.Controls.Add(this.toolStrip);
			this.Name = "MLCodeForm";
			this.Text = "Code Window";
			this.Load += new System.EventHandler(this.MLCodeForm_Load);
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

	}
}
