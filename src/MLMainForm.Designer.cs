namespace PelriRia.SharePoint.Explorer
{
	partial class MLMainForm
	{

		#region " Windows Form Designer generated code "
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if ((components != null)) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private System.Windows.Forms.MenuStrip menuStrip;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem windowsToolStripMenuItem;
		public System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;

		private System.Windows.Forms.ToolStripMenuItem codeWindowToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem clearAllChecksToolStripMenuItem;
		private System.Windows.Forms.ToolStrip toolStrip;
		private System.Windows.Forms.ToolStripButton toolStripButtonNewCodeWindow;
		private System.Windows.Forms.ToolStripButton toolStripButtonClearAllChecks;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem contentsToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem tileHorizontallyToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem tileVerticalToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem startupScriptsToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem manageToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem manageToolStripMenuItem1;
		public Docking.DockPanel dockPanel;
		private System.Windows.Forms.ToolStripMenuItem lockLayoutsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem tileHorizontallyToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem tileVerticalToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem lockLayoutsToolStripMenuItem1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem closeAllToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem closeAllToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem closeAllButThisToolStripMenuItem1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		public System.Windows.Forms.ToolStripButton Async;
		public System.Windows.Forms.ToolStripButton Abort;
		public System.Windows.Forms.ToolStripMenuItem asyncModeToolStripMenuItem;
		public System.Windows.Forms.ToolStripMenuItem abortToolStripMenuItem;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MLMainForm));
			Docking.DockPanelSkin dockPanelSkin1 = new Docking.DockPanelSkin();
			Docking.AutoHideStripSkin autoHideStripSkin1 = new Docking.AutoHideStripSkin();
			Docking.DockPanelGradient dockPanelGradient1 = new Docking.DockPanelGradient();
			Docking.TabGradient tabGradient1 = new Docking.TabGradient();
			Docking.DockPaneStripSkin dockPaneStripSkin1 = new Docking.DockPaneStripSkin();
			Docking.DockPaneStripGradient dockPaneStripGradient1 = new Docking.DockPaneStripGradient();
			Docking.TabGradient tabGradient2 = new Docking.TabGradient();
			Docking.DockPanelGradient dockPanelGradient2 = new Docking.DockPanelGradient();
			Docking.TabGradient tabGradient3 = new Docking.TabGradient();
			Docking.DockPaneStripToolWindowGradient dockPaneStripToolWindowGradient1 = new Docking.DockPaneStripToolWindowGradient();
			Docking.TabGradient tabGradient4 = new Docking.TabGradient();
			Docking.TabGradient tabGradient5 = new Docking.TabGradient();
			Docking.DockPanelGradient dockPanelGradient3 = new Docking.DockPanelGradient();
			Docking.TabGradient tabGradient6 = new Docking.TabGradient();
			Docking.TabGradient tabGradient7 = new Docking.TabGradient();
			this.menuStrip = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.startupScriptsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.manageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.codeWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.clearAllChecksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.asyncModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.abortToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.windowsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tileHorizontallyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tileVerticalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.lockLayoutsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.closeAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.contentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.toolStripButtonNewCodeWindow = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonClearAllChecks = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.manageToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.Async = new System.Windows.Forms.ToolStripButton();
			this.Abort = new System.Windows.Forms.ToolStripButton();
			this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tileHorizontallyToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.tileVerticalToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.lockLayoutsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.closeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.closeAllToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.closeAllButThisToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.dockPanel = new Docking.DockPanel();
            this.menuStrip.SuspendLayout();
			this.toolStrip.SuspendLayout();
			this.contextMenuStrip.SuspendLayout();
			this.SuspendLayout();
			//
			//menuStrip
			//
			this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.fileToolStripMenuItem,
				this.toolsToolStripMenuItem,
				this.windowsToolStripMenuItem,
				this.helpToolStripMenuItem
			});
			this.menuStrip.Location = new System.Drawing.Point(0, 0);
			this.menuStrip.MdiWindowListItem = this.windowsToolStripMenuItem;
			this.menuStrip.Name = "menuStrip";
			this.menuStrip.Size = new System.Drawing.Size(817, 24);
			this.menuStrip.TabIndex = 1;
			this.menuStrip.Text = "menuStrip";
			//
			//fileToolStripMenuItem
			//
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.startupScriptsToolStripMenuItem,
				this.optionsToolStripMenuItem,
				this.toolStripSeparator2,
				this.closeToolStripMenuItem
			});
			this.fileToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Insert;
			this.fileToolStripMenuItem.MergeIndex = 0;
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
			this.fileToolStripMenuItem.Text = "&File";
			//
			//startupScriptsToolStripMenuItem
			//
            this.startupScriptsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripSeparator3,
				this.manageToolStripMenuItem
			});
			this.startupScriptsToolStripMenuItem.Name = "startupScriptsToolStripMenuItem";
			this.startupScriptsToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
			this.startupScriptsToolStripMenuItem.Text = "S&tored Scripts";
			this.startupScriptsToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.startupScriptsToolStripMenuItem_DropDownItemClicked);
			this.startupScriptsToolStripMenuItem.DropDownOpening += new System.EventHandler(this.startupScriptsToolStripMenuItem_DropDownOpening);
			//
			//toolStripSeparator3
			//
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(123, 6);
			//
			//manageToolStripMenuItem
			//
			this.manageToolStripMenuItem.Name = "manageToolStripMenuItem";
			this.manageToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
			this.manageToolStripMenuItem.Text = "&Manage...";
			this.manageToolStripMenuItem.Click += new System.EventHandler(this.manageToolStripMenuItem_Click);
			//
			//optionsToolStripMenuItem
			//
			this.optionsToolStripMenuItem.Image = Properties.Resources.Configure;
			this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
			this.optionsToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
			this.optionsToolStripMenuItem.Text = "&Options...";
			this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
			//
			//toolStripSeparator2
			//
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(143, 6);
			//
			//closeToolStripMenuItem
			//
			this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
			this.closeToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
			this.closeToolStripMenuItem.Text = "&Close";
			this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
			//
			//toolsToolStripMenuItem
			//
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.codeWindowToolStripMenuItem,
				this.clearAllChecksToolStripMenuItem,
				this.asyncModeToolStripMenuItem,
				this.abortToolStripMenuItem
			});
			this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
			this.toolsToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
			this.toolsToolStripMenuItem.Text = "&Tools";
			//
			//codeWindowToolStripMenuItem
			//
			this.codeWindowToolStripMenuItem.Name = "codeWindowToolStripMenuItem";
			this.codeWindowToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control)));
			this.codeWindowToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
			this.codeWindowToolStripMenuItem.Text = "&New Code Window";
			this.codeWindowToolStripMenuItem.Click += new System.EventHandler(this.codeWindowToolStripMenuItem_Click);
			//
			//clearAllChecksToolStripMenuItem
			//
			this.clearAllChecksToolStripMenuItem.Image = Properties.Resources.Unchecked;
			this.clearAllChecksToolStripMenuItem.Name = "clearAllChecksToolStripMenuItem";
			this.clearAllChecksToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
			this.clearAllChecksToolStripMenuItem.Text = "&Clear All Checks";
			this.clearAllChecksToolStripMenuItem.Click += new System.EventHandler(this.clearAllChecksToolStripMenuItem_Click);
			//
			//asyncModeToolStripMenuItem
			//
			this.asyncModeToolStripMenuItem.CheckOnClick = true;
			this.asyncModeToolStripMenuItem.Name = "asyncModeToolStripMenuItem";
			this.asyncModeToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
			this.asyncModeToolStripMenuItem.Text = "Async Mode";
			this.asyncModeToolStripMenuItem.Click += new System.EventHandler(this.Async_Click);
			//
			//abortToolStripMenuItem
			//
			this.abortToolStripMenuItem.Enabled = false;
			this.abortToolStripMenuItem.Name = "abortToolStripMenuItem";
			this.abortToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Control)));
			this.abortToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
			this.abortToolStripMenuItem.Text = "Abort";
			this.abortToolStripMenuItem.Click += new System.EventHandler(this.Abort_Click);
			//
			//windowsToolStripMenuItem
			//
            this.windowsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.tileHorizontallyToolStripMenuItem,
				this.tileVerticalToolStripMenuItem,
				this.lockLayoutsToolStripMenuItem,
				this.closeAllToolStripMenuItem
			});
			this.windowsToolStripMenuItem.Name = "windowsToolStripMenuItem";
			this.windowsToolStripMenuItem.Size = new System.Drawing.Size(68, 20);
			this.windowsToolStripMenuItem.Text = "&Windows";
			//
			//tileHorizontallyToolStripMenuItem
			//
			this.tileHorizontallyToolStripMenuItem.Name = "tileHorizontallyToolStripMenuItem";
			this.tileHorizontallyToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
			this.tileHorizontallyToolStripMenuItem.Text = "Tile &Horizontal";
			this.tileHorizontallyToolStripMenuItem.Click += new System.EventHandler(this.tileHorizontally);
			//
			//tileVerticalToolStripMenuItem
			//
			this.tileVerticalToolStripMenuItem.Name = "tileVerticalToolStripMenuItem";
			this.tileVerticalToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
			this.tileVerticalToolStripMenuItem.Text = "Tile &Vertical";
			this.tileVerticalToolStripMenuItem.Click += new System.EventHandler(this.tileVertically);
			//
			//lockLayoutsToolStripMenuItem
			//
			this.lockLayoutsToolStripMenuItem.Name = "lockLayoutsToolStripMenuItem";
			this.lockLayoutsToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
			this.lockLayoutsToolStripMenuItem.Text = "&Lock Layout";
			this.lockLayoutsToolStripMenuItem.Click += new System.EventHandler(this.lockLayouts);
			//
			//closeAllToolStripMenuItem
			//
			this.closeAllToolStripMenuItem.Name = "closeAllToolStripMenuItem";
			this.closeAllToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
			this.closeAllToolStripMenuItem.Text = "&Close All";
			this.closeAllToolStripMenuItem.Click += new System.EventHandler(this.closeAllItem_Click);
			//
			//helpToolStripMenuItem
			//
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.contentsToolStripMenuItem,
				this.toolStripSeparator1,
				this.aboutToolStripMenuItem
			});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
			this.helpToolStripMenuItem.Text = "&Help";
			//
			//contentsToolStripMenuItem
			//
			this.contentsToolStripMenuItem.Image = Properties.Resources.HelpIcon;
			this.contentsToolStripMenuItem.Name = "contentsToolStripMenuItem";
			this.contentsToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
			this.contentsToolStripMenuItem.Text = "&Contents";
			this.contentsToolStripMenuItem.Click += new System.EventHandler(this.ShowHelp);
			//
			//toolStripSeparator1
			//
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(119, 6);
			//
			//aboutToolStripMenuItem
			//
			this.aboutToolStripMenuItem.Image = Properties.Resources.InfoIcon;
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
			this.aboutToolStripMenuItem.Text = "&About";
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
			//
			//toolStrip
			//
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripButtonNewCodeWindow,
				this.toolStripButtonClearAllChecks,
				this.toolStripSeparator4,
				this.toolStripDropDownButton1,
				this.toolStripSeparator7,
				this.Async,
				this.Abort
			});
			this.toolStrip.Location = new System.Drawing.Point(0, 24);
			this.toolStrip.Name = "toolStrip";
			this.toolStrip.Size = new System.Drawing.Size(817, 25);
			this.toolStrip.TabIndex = 3;
			this.toolStrip.Text = "toolStrip";
			//
			//toolStripButtonNewCodeWindow
			//
			this.toolStripButtonNewCodeWindow.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonNewCodeWindow.Name = "toolStripButtonNewCodeWindow";
			this.toolStripButtonNewCodeWindow.Size = new System.Drawing.Size(113, 22);
			this.toolStripButtonNewCodeWindow.Text = "New Code Window";
			this.toolStripButtonNewCodeWindow.Click += new System.EventHandler(this.codeWindowToolStripMenuItem_Click);
			//
			//toolStripButtonClearAllChecks
			//
			this.toolStripButtonClearAllChecks.Image = Properties.Resources.Unchecked;
			this.toolStripButtonClearAllChecks.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonClearAllChecks.Name = "toolStripButtonClearAllChecks";
			this.toolStripButtonClearAllChecks.Size = new System.Drawing.Size(112, 22);
			this.toolStripButtonClearAllChecks.Text = "Clear All Checks";
			this.toolStripButtonClearAllChecks.Click += new System.EventHandler(this.clearAllChecksToolStripMenuItem_Click);
			//
			//toolStripSeparator4
			//
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
			//
			//toolStripDropDownButton1
			//
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripSeparator5,
				this.manageToolStripMenuItem1
			});
			this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
			this.toolStripDropDownButton1.Size = new System.Drawing.Size(92, 22);
			this.toolStripDropDownButton1.Text = "Stored Scripts";
			this.toolStripDropDownButton1.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.startupScriptsToolStripMenuItem_DropDownItemClicked);
			this.toolStripDropDownButton1.DropDownOpening += new System.EventHandler(this.startupScriptsToolStripMenuItem_DropDownOpening);
			//
			//toolStripSeparator5
			//
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(123, 6);
			//
			//manageToolStripMenuItem1
			//
			this.manageToolStripMenuItem1.Name = "manageToolStripMenuItem1";
			this.manageToolStripMenuItem1.Size = new System.Drawing.Size(126, 22);
			this.manageToolStripMenuItem1.Text = "&Manage...";
			this.manageToolStripMenuItem1.Click += new System.EventHandler(this.manageToolStripMenuItem_Click);
			//
			//toolStripSeparator7
			//
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
			//
			//Async
			//
			this.Async.CheckOnClick = true;
			this.Async.Image = Properties.Resources.Enabled;
			this.Async.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.Async.Name = "Async";
			this.Async.Size = new System.Drawing.Size(93, 22);
			this.Async.Text = "Async Mode";
			this.Async.Click += new System.EventHandler(this.Async_Click);
			//
			//Abort
			//
			this.Abort.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.Abort.Enabled = false;
			this.Abort.Image = (System.Drawing.Image)(resources.GetObject("Abort.Image"));
			this.Abort.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.Abort.Name = "Abort";
			this.Abort.Size = new System.Drawing.Size(41, 22);
			this.Abort.Text = "Abort";
			this.Abort.Click += new System.EventHandler(this.Abort_Click);
			//
			//contextMenuStrip
			//
			this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.tileHorizontallyToolStripMenuItem1,
				this.tileVerticalToolStripMenuItem1,
				this.lockLayoutsToolStripMenuItem1,
				this.toolStripSeparator6,
				this.closeToolStripMenuItem1,
				this.closeAllToolStripMenuItem1,
				this.closeAllButThisToolStripMenuItem1
			});
			this.contextMenuStrip.Name = "contextMenuStrip1";
			this.contextMenuStrip.Size = new System.Drawing.Size(167, 142);
			//
			//tileHorizontallyToolStripMenuItem1
			//
			this.tileHorizontallyToolStripMenuItem1.Name = "tileHorizontallyToolStripMenuItem1";
			this.tileHorizontallyToolStripMenuItem1.Size = new System.Drawing.Size(166, 22);
			this.tileHorizontallyToolStripMenuItem1.Text = "Tile Horizontal";
			this.tileHorizontallyToolStripMenuItem1.Click += new System.EventHandler(this.tileHorizontally);
			//
			//tileVerticalToolStripMenuItem1
			//
			this.tileVerticalToolStripMenuItem1.Name = "tileVerticalToolStripMenuItem1";
			this.tileVerticalToolStripMenuItem1.Size = new System.Drawing.Size(166, 22);
			this.tileVerticalToolStripMenuItem1.Text = "Tile Vertical";
			this.tileVerticalToolStripMenuItem1.Click += new System.EventHandler(this.tileVertically);
			//
			//lockLayoutsToolStripMenuItem1
			//
			this.lockLayoutsToolStripMenuItem1.Name = "lockLayoutsToolStripMenuItem1";
			this.lockLayoutsToolStripMenuItem1.Size = new System.Drawing.Size(166, 22);
			this.lockLayoutsToolStripMenuItem1.Text = "Lock Layout";
			this.lockLayoutsToolStripMenuItem1.Click += new System.EventHandler(this.lockLayouts);
			//
			//toolStripSeparator6
			//
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(163, 6);
			//
			//closeToolStripMenuItem1
			//
			this.closeToolStripMenuItem1.Image = Properties.Resources.Canceled;
			this.closeToolStripMenuItem1.Name = "closeToolStripMenuItem1";
			this.closeToolStripMenuItem1.Size = new System.Drawing.Size(166, 22);
			this.closeToolStripMenuItem1.Text = "Close";
			this.closeToolStripMenuItem1.Click += new System.EventHandler(this.closeToolStripMenuItem1_Click);
			//
			//closeAllToolStripMenuItem1
			//
			this.closeAllToolStripMenuItem1.Name = "closeAllToolStripMenuItem1";
			this.closeAllToolStripMenuItem1.Size = new System.Drawing.Size(166, 22);
			this.closeAllToolStripMenuItem1.Text = "Close All";
			this.closeAllToolStripMenuItem1.Click += new System.EventHandler(this.closeAllItem_Click);
			//
			//closeAllButThisToolStripMenuItem1
			//
			this.closeAllButThisToolStripMenuItem1.Name = "closeAllButThisToolStripMenuItem1";
			this.closeAllButThisToolStripMenuItem1.Size = new System.Drawing.Size(166, 22);
			this.closeAllButThisToolStripMenuItem1.Text = "Close All But This";
			this.closeAllButThisToolStripMenuItem1.Click += new System.EventHandler(this.closeAllButThisItem_Click);
			//
			//dockPanel
			//
			this.dockPanel.ActiveAutoHideContent = null;
			this.dockPanel.ContextMenuStrip = this.contextMenuStrip;
			this.dockPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dockPanel.DockBackColor = System.Drawing.SystemColors.AppWorkspace;
			this.dockPanel.Location = new System.Drawing.Point(0, 49);
			this.dockPanel.Name = "dockPanel";
			//
			//dockPanelGradient1
			//
			dockPanelGradient1.EndColor = System.Drawing.SystemColors.ControlLight;
			dockPanelGradient1.StartColor = System.Drawing.SystemColors.ControlLight;
			autoHideStripSkin1.DockStripGradient = dockPanelGradient1;
			//
			//tabGradient1
			//
			tabGradient1.EndColor = System.Drawing.SystemColors.Control;
			tabGradient1.StartColor = System.Drawing.SystemColors.Control;
			tabGradient1.TextColor = System.Drawing.SystemColors.ControlDarkDark;
			autoHideStripSkin1.TabGradient = tabGradient1;
			dockPanelSkin1.AutoHideStripSkin = autoHideStripSkin1;
			//
			//tabGradient2
			//
			tabGradient2.EndColor = System.Drawing.SystemColors.ControlLightLight;
			tabGradient2.StartColor = System.Drawing.SystemColors.ControlLightLight;
			tabGradient2.TextColor = System.Drawing.SystemColors.ControlText;
			dockPaneStripGradient1.ActiveTabGradient = tabGradient2;
			//
			//dockPanelGradient2
			//
			dockPanelGradient2.EndColor = System.Drawing.SystemColors.Control;
			dockPanelGradient2.StartColor = System.Drawing.SystemColors.Control;
			dockPaneStripGradient1.DockStripGradient = dockPanelGradient2;
			//
			//tabGradient3
			//
			tabGradient3.EndColor = System.Drawing.SystemColors.ControlLight;
			tabGradient3.StartColor = System.Drawing.SystemColors.ControlLight;
			tabGradient3.TextColor = System.Drawing.SystemColors.ControlText;
			dockPaneStripGradient1.InactiveTabGradient = tabGradient3;
			dockPaneStripSkin1.DocumentGradient = dockPaneStripGradient1;
			//
			//tabGradient4
			//
			tabGradient4.EndColor = System.Drawing.SystemColors.ActiveCaption;
			tabGradient4.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			tabGradient4.StartColor = System.Drawing.SystemColors.GradientActiveCaption;
			tabGradient4.TextColor = System.Drawing.SystemColors.ActiveCaptionText;
			dockPaneStripToolWindowGradient1.ActiveCaptionGradient = tabGradient4;
			//
			//tabGradient5
			//
			tabGradient5.EndColor = System.Drawing.SystemColors.Control;
			tabGradient5.StartColor = System.Drawing.SystemColors.Control;
			tabGradient5.TextColor = System.Drawing.SystemColors.ControlText;
			dockPaneStripToolWindowGradient1.ActiveTabGradient = tabGradient5;
			//
			//dockPanelGradient3
			//
			dockPanelGradient3.EndColor = System.Drawing.SystemColors.ControlLight;
			dockPanelGradient3.StartColor = System.Drawing.SystemColors.ControlLight;
			dockPaneStripToolWindowGradient1.DockStripGradient = dockPanelGradient3;
			//
			//tabGradient6
			//
			tabGradient6.EndColor = System.Drawing.SystemColors.GradientInactiveCaption;
			tabGradient6.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			tabGradient6.StartColor = System.Drawing.SystemColors.GradientInactiveCaption;
			tabGradient6.TextColor = System.Drawing.SystemColors.ControlText;
			dockPaneStripToolWindowGradient1.InactiveCaptionGradient = tabGradient6;
			//
			//tabGradient7
			//
			tabGradient7.EndColor = System.Drawing.Color.Transparent;
			tabGradient7.StartColor = System.Drawing.Color.Transparent;
			tabGradient7.TextColor = System.Drawing.SystemColors.ControlDarkDark;
			dockPaneStripToolWindowGradient1.InactiveTabGradient = tabGradient7;
			dockPaneStripSkin1.ToolWindowGradient = dockPaneStripToolWindowGradient1;
			dockPanelSkin1.DockPaneStripSkin = dockPaneStripSkin1;
			this.dockPanel.Skin = dockPanelSkin1;
			this.dockPanel.Size = new System.Drawing.Size(817, 487);
			this.dockPanel.TabIndex = 5;
			//
			//MLMainForm
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(817, 536);
			this.Controls.Add(this.dockPanel);
			this.Controls.Add(this.toolStrip);
			this.Controls.Add(this.menuStrip);
			this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			this.IsMdiContainer = true;
			this.MainMenuStrip = this.menuStrip;
			this.MinimumSize = new System.Drawing.Size(640, 480);
			this.Name = "MLMainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.WindowsDefaultBounds;
			this.Text = "Contoso Explorer for SharePoint";
			this.Shown += new System.EventHandler(this.MLMainForm_Shown);
            this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.contextMenuStrip.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
