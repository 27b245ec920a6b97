namespace PelriRia.SharePoint.Explorer.Information
{
	partial class MLAbout
	{

		#region " Windows Form Designer generated code "

		private System.Windows.Forms.Label productLabel;
		private System.Windows.Forms.Label versionLabel;
		private System.Windows.Forms.Button okButton;

		private void InitializeComponent()
		{
			this.productLabel = new System.Windows.Forms.Label();
			this.versionLabel = new System.Windows.Forms.Label();
			this.okButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			//
			//productLabel
			//
			this.productLabel.AutoSize = true;
			this.productLabel.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
			this.productLabel.Location = new System.Drawing.Point(12, 15);
			//
			//versionLabel
			//
			this.versionLabel.AutoSize = true;
			this.versionLabel.Location = new System.Drawing.Point(12, 40);
			//
			//okButton
			//
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point(197, 72);
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.Text = "OK";
			//
			//MLAbout
			//
			this.AcceptButton = this.okButton;
			this.CancelButton = this.okButton;
			this.ClientSize = new System.Drawing.Size(284, 107);
			this.Controls.Add(this.productLabel);
			this.Controls.Add(this.versionLabel);
			this.Controls.Add(this.okButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

	}
}
