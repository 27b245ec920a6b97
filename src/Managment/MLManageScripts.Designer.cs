namespace PelriRia.SharePoint.Explorer.Managment
{
	partial class MLManageScripts
	{

		#region " Windows Form Designer generated code "

		private System.Windows.Forms.Label startupLabel;
		private System.Windows.Forms.ListBox startupList;
		private System.Windows.Forms.Button toStartupButton;
		private System.Windows.Forms.Button toStoredButton;
		private System.Windows.Forms.Label storedLabel;
		private System.Windows.Forms.ListBox storedList;
		private System.Windows.Forms.Button addButton;
		private System.Windows.Forms.Button removeButton;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;

		private void InitializeComponent()
		{
			this.startupLabel = new System.Windows.Forms.Label();
			this.startupList = new System.Windows.Forms.ListBox();
			this.toStartupButton = new System.Windows.Forms.Button();
			this.toStoredButton = new System.Windows.Forms.Button();
			this.storedLabel = new System.Windows.Forms.Label();
			this.storedList = new System.Windows.Forms.ListBox();
			this.addButton = new System.Windows.Forms.Button();
			this.removeButton = new System.Windows.Forms.Button();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			//
			//startupLabel
			//
			this.startupLabel.AutoSize = true;
			this.startupLabel.Location = new System.Drawing.Point(12, 9);
			this.startupLabel.Text = "Startup scripts:";
			//
			//startupList
			//
			this.startupList.HorizontalScrollbar = true;
			this.startupList.Location = new System.Drawing.Point(12, 28);
			this.startupList.Size = new System.Drawing.Size(240, 200);
			this.startupList.SelectedIndexChanged += new System.EventHandler(this.list_SelectedIndexChanged);
			//
			//toStartupButton
			//
			this.toStartupButton.Location = new System.Drawing.Point(260, 90);
			this.toStartupButton.Size = new System.Drawing.Size(32, 23);
			this.toStartupButton.Text = "<";
			this.toStartupButton.Click += new System.EventHandler(this.toStartupButton_Click);
			//
			//toStoredButton
			//
			this.toStoredButton.Location = new System.Drawing.Point(260, 120);
			this.toStoredButton.Size = new System.Drawing.Size(32, 23);
			this.toStoredButton.Text = ">";
			this.toStoredButton.Click += new System.EventHandler(this.toStoredButton_Click);
			//
			//storedLabel
			//
			this.storedLabel.AutoSize = true;
			this.storedLabel.Location = new System.Drawing.Point(300, 9);
			this.storedLabel.Text = "Stored scripts:";
			//
			//storedList
			//
			this.storedList.HorizontalScrollbar = true;
			this.storedList.Location = new System.Drawing.Point(300, 28);
			this.storedList.Size = new System.Drawing.Size(240, 200);
			this.storedList.SelectedIndexChanged += new System.EventHandler(this.list_SelectedIndexChanged);
			//
			//addButton
			//
			this.addButton.Location = new System.Drawing.Point(12, 240);
			this.addButton.Size = new System.Drawing.Size(75, 23);
			this.addButton.Text = "&Add...";
			this.addButton.Click += new System.EventHandler(this.addButton_Click);
			//
			//removeButton
			//
			this.removeButton.Location = new System.Drawing.Point(93, 240);
			this.removeButton.Size = new System.Drawing.Size(75, 23);
			this.removeButton.Text = "&Remove";
			this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
			//
			//okButton
			//
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point(384, 240);
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			//
			//cancelButton
			//
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(465, 240);
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.Text = "Cancel";
			//
			//MLManageScripts
			//
			this.AcceptButton = this.okButton;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(552, 275);
			this.Controls.Add(this.startupLabel);
			this.Controls.Add(this.startupList);
			this.Controls.Add(this.toStartupButton);
			this.Controls.Add(this.toStoredButton);
			this.Controls.Add(this.storedLabel);
			this.Controls.Add(this.storedList);
			this.Controls.Add(this.addButton);
			this.Controls.Add(this.removeButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Manage Scripts";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

	}
}
