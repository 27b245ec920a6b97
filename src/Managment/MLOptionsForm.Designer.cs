namespace PelriRia.SharePoint.Explorer.Managment
{
	partial class MLOptionsForm
	{

		#region " Windows Form Designer generated code "

		private System.Windows.Forms.Label languageLabel;
		private System.Windows.Forms.ComboBox languageBox;
		private System.Windows.Forms.CheckBox skipDefaultLoadingBox;
		private System.Windows.Forms.CheckBox wordWrapBox;
		private System.Windows.Forms.Label namespacesLabel;
		private System.Windows.Forms.TextBox namespacesBox;
		private System.Windows.Forms.Label referencesLabel;
		private System.Windows.Forms.TextBox referencesBox;
		private System.Windows.Forms.Label rulesLabel;
		private System.Windows.Forms.TextBox rulesBox;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;

		private void InitializeComponent()
		{
			this.languageLabel = new System.Windows.Forms.Label();
			this.languageBox = new System.Windows.Forms.ComboBox();
			this.skipDefaultLoadingBox = new System.Windows.Forms.CheckBox();
			this.wordWrapBox = new System.Windows.Forms.CheckBox();
			this.namespacesLabel = new System.Windows.Forms.Label();
			this.namespacesBox = new System.Windows.Forms.TextBox();
			this.referencesLabel = new System.Windows.Forms.Label();
			this.referencesBox = new System.Windows.Forms.TextBox();
			this.rulesLabel = new System.Windows.Forms.Label();
			this.rulesBox = new System.Windows.Forms.TextBox();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			//
			//languageLabel
			//
			this.languageLabel.AutoSize = true;
			this.languageLabel.Location = new System.Drawing.Point(12, 15);
			this.languageLabel.Text = "Code language:";
			//
			//languageBox
			//
			this.languageBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.languageBox.Items.AddRange(new object[] {
				"C#",
				"VB.NET"
			});
			this.languageBox.Location = new System.Drawing.Point(120, 12);
			this.languageBox.Size = new System.Drawing.Size(120, 21);
			//
			//skipDefaultLoadingBox
			//
			this.skipDefaultLoadingBox.AutoSize = true;
			this.skipDefaultLoadingBox.Location = new System.Drawing.Point(12, 42);
			this.skipDefaultLoadingBox.Text = "Do not open the Start Page at start";
			//
			//wordWrapBox
			//
			this.wordWrapBox.AutoSize = true;
			this.wordWrapBox.Location = new System.Drawing.Point(12, 66);
			this.wordWrapBox.Text = "Word wrap in code windows";
			//
			//namespacesLabel
			//
			this.namespacesLabel.AutoSize = true;
			this.namespacesLabel.Location = new System.Drawing.Point(12, 96);
			this.namespacesLabel.Text = "Namespaces (one a line):";
			//
			//namespacesBox
			//
			this.namespacesBox.Location = new System.Drawing.Point(12, 114);
			this.namespacesBox.AcceptsReturn = true;
			this.namespacesBox.Multiline = true;
			this.namespacesBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.namespacesBox.Size = new System.Drawing.Size(440, 80);
			this.namespacesBox.WordWrap = false;
			//
			//referencesLabel
			//
			this.referencesLabel.AutoSize = true;
			this.referencesLabel.Location = new System.Drawing.Point(12, 202);
			this.referencesLabel.Text = "References (one a line):";
			//
			//referencesBox
			//
			this.referencesBox.Location = new System.Drawing.Point(12, 220);
			this.referencesBox.AcceptsReturn = true;
			this.referencesBox.Multiline = true;
			this.referencesBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.referencesBox.Size = new System.Drawing.Size(440, 80);
			this.referencesBox.WordWrap = false;
			//
			//rulesLabel
			//
			this.rulesLabel.AutoSize = true;
			this.rulesLabel.Location = new System.Drawing.Point(12, 308);
			this.rulesLabel.Text = "Display rules, name;title;kind;hidden (one a line):";
			//
			//rulesBox
			//
			this.rulesBox.Location = new System.Drawing.Point(12, 326);
			this.rulesBox.AcceptsReturn = true;
			this.rulesBox.Multiline = true;
			this.rulesBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.rulesBox.Size = new System.Drawing.Size(440, 80);
			this.rulesBox.WordWrap = false;
			//
			//okButton
			//
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point(296, 418);
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			//
			//cancelButton
			//
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(377, 418);
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.Text = "Cancel";
			//
			//MLOptionsForm
			//
			this.AcceptButton = this.okButton;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(464, 453);
			this.Controls.Add(this.languageLabel);
			this.Controls.Add(this.languageBox);
			this.Controls.Add(this.skipDefaultLoadingBox);
			this.Controls.Add(this.wordWrapBox);
			this.Controls.Add(this.namespacesLabel);
			this.Controls.Add(this.namespacesBox);
			this.Controls.Add(this.referencesLabel);
			this.Controls.Add(this.referencesBox);
			this.Controls.Add(this.rulesLabel);
			this.Controls.Add(this.rulesBox);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Options";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

	}
}
