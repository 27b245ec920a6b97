/*
 * Hosts the main window: a docking panel of object-browser and code windows, plus menus and a
 * toolbar for stored scripts, async mode, abort and layout. Once the form is shown, it imports
 * settings on the first start, then loads a default browser and runs the startup scripts, either
 * on the UI thread or through a BackgroundWorker, depending on the UseAsyncMethod setting. Stored
 * scripts run through ExecuteStoredScript, which wraps a script's return value in a new
 * MLObjectBrowser, and ShowMDIChild then docks it. The persisted Properties.Settings.Default
 * values are shared state: handlers read them and several methods change and save them. Exceptions
 * that reach the UI become browser windows through DisplayException.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Microsoft.SharePoint.Administration;
using System.DirectoryServices;

using PelriRia.SharePoint.Explorer.Information;
using PelriRia.SharePoint.Explorer.Utilities;
using PelriRia.SharePoint.Explorer.Utilities.ScriptRunner;
using PelriRia.SharePoint.Explorer.CodeForm;
using PelriRia.SharePoint.Explorer.Docking;
using PelriRia.SharePoint.Explorer.ObjectBrowser;
using PelriRia.SharePoint.Explorer.Managment;

namespace PelriRia.SharePoint.Explorer
{
	public partial class MLMainForm : Form
	{
		/// <summary>
		/// Set only by ChooseButtonIcon from the CodeLanguage setting, and handed to each new code
		/// window.
		/// </summary>
		private CodeLanguage codeLanguage;

		#region "Form Events"

		public MLMainForm() 
		{
			InitializeComponent();

			// The toolbar button and the Tools menu item both mirror the same setting, so both
			// start from the saved value.
			Async.Checked = Properties.Settings.Default.UseAsyncMethod;
			asyncModeToolStripMenuItem.Checked = Properties.Settings.Default.UseAsyncMethod;
			if (Async.Checked) {
				Async.Image = Properties.Resources.Enabled;
			} else {
				Async.Image = Properties.Resources.CancelIcon;
			}
			// Must run after InitializeComponent, because it sets images on designer-created items
			// and fills codeLanguage before any code window can open.
			ChooseButtonIcon();

			dockPanel.ActiveDocumentChanged += dockPanel_ActiveDocumentChanged;
		}

		protected override void OnClosing(CancelEventArgs e) 
		{
			// Detaches the handler before base closing runs, so document changes during shutdown
			// no longer rewrite the title.
			dockPanel.ActiveDocumentChanged -= dockPanel_ActiveDocumentChanged;

			base.OnClosing(e);
		}

		private void dockPanel_ActiveDocumentChanged(object sender, EventArgs e) 
		{
			// With no documents the title goes back to the bare product name; otherwise it
			// becomes, for example, "ProductName :: Start Page".
			if (dockPanel.DocumentsCount > 0) {
				// Any exception while reading the active tab text is swallowed and the previous
				// title stays.
				try {
					this.Text = Properties.Resources.ProductName + " :: " + dockPanel.ActiveDocument.DockHandler.TabText;
				} catch {
				}
			} else {
				this.Text = Properties.Resources.ProductName;
			}
		}

		private void closeToolStripMenuItem_Click(object sender, EventArgs e) 
		{
			Application.Exit();
		}

		private void codeWindowToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Gathers the checked objects from every open browser, keyed by generated variable
			// names, so the new code window gets them as parameters.
			Dictionary<string, object> allCheckedObjects = CreateCodeParameters();
			MLCodeForm newForm = new MLCodeForm();
			newForm.CodeLanguage = codeLanguage;
			newForm.ParametersObject = allCheckedObjects;
			newForm.MainForm = this;
			ShowMDIChild(newForm);
		}

		private void clearAllChecksToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Only MLObjectBrowser children are touched; code windows and other MDI children are
			// skipped.
			foreach (Form form in MdiChildren) {
				if (form is MLObjectBrowser) {
					MLObjectBrowser browser = form as MLObjectBrowser;
					browser.UncheckAll();
				}
			}
		}

		private void ShowHelp(object sender, EventArgs e)
		{
			MLHtmlHelper.ShowTopic(this, "explorer", 101);
		}

		private void aboutToolStripMenuItem_Click(object sender, EventArgs e) 
		{
			MLAbout aboutForm = new MLAbout();
			aboutForm.ShowDialog();
		}

		private void MLMainForm_Shown(object sender, EventArgs e) 
		{
			// Paints the window before first-start import or startup scripts, which can take time.
			this.Refresh();
			bool firstLoadSucceded = false;
			if (Properties.Settings.Default.firstStart) {
				firstLoadSucceded = FirstTimeLoad();
			}
			// A successful settings import restarts the application instead of loading any
			// browsers in this run.
			if (firstLoadSucceded) {
				Application.Restart();
			} else {
				if (Properties.Settings.Default.UseAsyncMethod) {
					// The worker only builds the browsers; they are shown in the completed
					// handler, which WinForms raises on the UI thread.
					BackgroundWorker bgwStartScripts = new BackgroundWorker();
					bgwStartScripts.DoWork += runScriptsOnStartup_DoWork;
					bgwStartScripts.RunWorkerCompleted += runScriptsOnStartup_RunWorkerCompleted;
					bgwStartScripts.RunWorkerAsync();
				} else {
					List<MLObjectBrowser> browsers = FormShown();
					foreach (MLObjectBrowser browser in browsers) {
						ShowMDIChild(browser);
					}
				}
			}
		}

		private void runScriptsOnStartup_DoWork(object sender, DoWorkEventArgs e)
		{
			e.Result = FormShown();
		}

		private void runScriptsOnStartup_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// The type check skips showing anything when the result is not the expected list.
			if (e.Result is List<MLObjectBrowser>) {
				List<MLObjectBrowser> browsers = e.Result as List<MLObjectBrowser>;
				foreach (MLObjectBrowser browser in browsers) {
					ShowMDIChild(browser);
				}
			}
		}

		private void tileHorizontally(object sender, EventArgs e) 
		{
			// Bottom alignment splits the active document below its pane; Right alignment splits
			// it beside the pane.
			ChangeAlignment(DockAlignment.Bottom);
		}

		private void tileVertically(object sender, EventArgs e) 
		{
			ChangeAlignment(DockAlignment.Right);
		}

		private void startupScriptsToolStripMenuItem_DropDownOpening(object sender, EventArgs e) 
		{
			// Both the Stored Scripts menu and the toolbar drop-down share this handler, so
			// opening either one rebuilds the script entries in both lists, each starting again at
			// index 0.
			int index = 0;
			ToolStripItemCollection itemsMenu = startupScriptsToolStripMenuItem.DropDownItems;
			ToolStripItemCollection itemsButton = toolStripDropDownButton1.DropDownItems;
			ClearOldScripts(itemsMenu);
			ClearOldScripts(itemsButton);
			// Startup scripts go first, then stored scripts, all ahead of the separator and Manage
			// item; for example, 2 startup and 1 stored script fill indexes 0-2 and push the
			// separator to 3 and Manage to 4.
			index = AppendScriptsToMenu(index, itemsMenu, Properties.Settings.Default.startupScripts, true);
			index = AppendScriptsToMenu(index, itemsMenu, Properties.Settings.Default.storedScripts, false);
			index = 0;
			index = AppendScriptsToMenu(index, itemsButton, Properties.Settings.Default.startupScripts, true);
			index = AppendScriptsToMenu(index, itemsButton, Properties.Settings.Default.storedScripts, false);
		}

		private void manageToolStripMenuItem_Click(object sender, EventArgs e) 
		{
			MLManageScripts manageScripts = new MLManageScripts();
			manageScripts.MainForm = this;
			manageScripts.ShowDialog();
		}

		private void startupScriptsToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e) 
		{
			try {
				// Only script entries carry a string Tag, so clicks on the separator or on Manage
				// fall through here without action.
				if (e.ClickedItem.Tag is string) {
					string resolvedScriptFile = e.ClickedItem.Tag as string;
					// A bare file name with no backslash is taken as relative to
					// MLUtils.GetRoot().
					if (!resolvedScriptFile.Contains("\\")) {
						resolvedScriptFile = MLUtils.GetRoot() + resolvedScriptFile;
					}
					if (Properties.Settings.Default.UseAsyncMethod) {
						BackgroundWorker executorWorker = new BackgroundWorker();
						// Holds the Tag as it was before resolving, so the missing-file cleanup in
						// CheckExceptionToDisplay can match it against the storedScripts entries.
						string scriptToOpen = e.ClickedItem.Tag as string;
						// A failure is reported back on the UI thread as in sync mode, with the
						// unresolved Tag.
						executorWorker.RunWorkerCompleted += delegate(object worker, RunWorkerCompletedEventArgs completed) {
							if (completed.Error != null) {
								CheckExceptionToDisplay(completed.Error, scriptToOpen);
							} else {
								startupScriptsExecutor_RunWorkerCompleted(worker, completed);
							}
						};
						executorWorker.DoWork += startupScriptsExecutor_DoWork;
						executorWorker.RunWorkerAsync(resolvedScriptFile);
					} else {
						// Passing false makes a script that returns null show an information
						// message.
						MLObjectBrowser resultBrowser = ExecuteStoredScript(resolvedScriptFile, false);
						if (resultBrowser != null) {
							ShowMDIChild(resultBrowser);
						}
					}
				}
			} catch (Exception ex) {
				CheckExceptionToDisplay(ex, e.ClickedItem.Tag as string);
			}
		}

		private void startupScriptsExecutor_DoWork(object sender, DoWorkEventArgs e)
		{
			// Runs on the worker thread; an exception here arrives as completed.Error in the
			// delegate set up by the click handler.
			e.Result = ExecuteStoredScript(e.Argument as string, false);
		}

		private void startupScriptsExecutor_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Result is MLObjectBrowser) {
				ShowMDIChild(e.Result as MLObjectBrowser);
			}
		}

		private void lockLayouts(object sender, EventArgs e) 
		{
			// Each click flips docking permission; both menu items are checked while end-user
			// docking is off, meaning the layout is locked.
			dockPanel.AllowEndUserDocking = !dockPanel.AllowEndUserDocking;
			lockLayoutsToolStripMenuItem.Checked = !dockPanel.AllowEndUserDocking;
			lockLayoutsToolStripMenuItem1.Checked = !dockPanel.AllowEndUserDocking;
		}

		private void optionsToolStripMenuItem_Click(object sender, EventArgs e) 
		{
			MLOptionsForm optionForm = new MLOptionsForm();
			// Only an OK result re-reads the code language, because the options dialog may have
			// changed it.
			if (optionForm.ShowDialog() == DialogResult.OK) {
				ChooseButtonIcon();
			}
		}

		private void closeToolStripMenuItem1_Click(object sender, EventArgs e) 
		{
			if (dockPanel.ActiveDocument != null) {
				dockPanel.ActiveDocument.DockHandler.Close();
			}
		}

		private void closeAllButThisItem_Click(object sender, EventArgs e) 
		{
			if (dockPanel.ActiveDocument != null) {
				// Takes an array snapshot and walks it backwards so that closing documents does
				// not disturb the items still to visit; the active content is kept by equality.
				IDockContent activeContent = dockPanel.ActiveDocument.DockHandler.Content;
				IDockContent[] documents = dockPanel.DocumentsToArray();
				for (int index = documents.Length - 1; index >= 0; index -= 1) {
					if (!(documents[index].Equals(activeContent))) {
						documents[index].DockHandler.Close();
					}
				}
			}
		}

		private void closeAllItem_Click(object sender, EventArgs e) 
		{
			IDockContent[] documents = dockPanel.DocumentsToArray();
			for (int index = documents.Length - 1; index >= 0; index -= 1) {
				documents[index].DockHandler.Close();
			}
		}

		private void Async_Click(object sender, EventArgs e) 
		{
			// The menu item derives from ToolStripDropDownItem and the toolbar button does not,
			// which identifies the sender; CheckOnClick has already toggled the sender's Checked,
			// so its new value is copied to the setting and to the other control.
			if (sender is ToolStripDropDownItem) {
				Properties.Settings.Default.UseAsyncMethod = asyncModeToolStripMenuItem.Checked;
				Async.Checked = asyncModeToolStripMenuItem.Checked;
				if (Async.Checked) {
					Async.Image = Properties.Resources.Enabled;
				} else {
					Async.Image = Properties.Resources.CancelIcon;
				}
			} else {
				Properties.Settings.Default.UseAsyncMethod = Async.Checked;
				asyncModeToolStripMenuItem.Checked = Async.Checked;
				if (Async.Checked) {
					Async.Image = Properties.Resources.Enabled;
				} else {
					Async.Image = Properties.Resources.CancelIcon;
				}
			}
			// The setting is saved right away, so the next start and later script runs use the new
			// mode.
			Properties.Settings.Default.Save();
			// Abort is enabled only in async mode while at least one browser reports IsRunning;
			// the early return keeps it enabled, and every other path disables it.
			if (Properties.Settings.Default.UseAsyncMethod) {
				foreach (Form form in MdiChildren) {
					if (form is MLObjectBrowser && ((form as MLObjectBrowser).IsRunning)) {
						Abort.Enabled = true;
						abortToolStripMenuItem.Enabled = true;
						return;
					}
				}
			}
			Abort.Enabled = false;
			abortToolStripMenuItem.Enabled = false;
		}

		private void Abort_Click(object sender, EventArgs e) 
		{
			// Disposes every browser's AsyncWorker that is not null, then disables both Abort
			// controls unconditionally.
			foreach (Form form in MdiChildren) {
				if (form is MLObjectBrowser) {
					MLObjectBrowser browser = form as MLObjectBrowser;
					if (browser.AsyncWorker != null) {
						browser.AsyncWorker.Dispose();
					}
				}
			}
			Abort.Enabled = false;
			abortToolStripMenuItem.Enabled = false;
		}

		#endregion

		#region "Methods"

		private List<MLObjectBrowser> FormShown() 
		{
			bool scriptLoaded = false;
			// MLUtils.AddRules runs before any browser is created here.
			MLUtils.AddRules();
			bool defLoading = false;
			bool showStartups = false;
			int scriptsCount = 0;
			
			if (!Properties.Settings.Default.skipDefaultLoading) {
				// The count only sizes the list: one for the default Start Page plus one for each
				// startup script, unless skipDefaultLoading is set.
				scriptsCount++;
				defLoading = true;
			}
			
			if (Properties.Settings.Default.startupScripts != null && Properties.Settings.Default.startupScripts.Count > 0) {
				scriptsCount += Properties.Settings.Default.startupScripts.Count;
				showStartups = true;
			}
			
			List<MLObjectBrowser> browsers = new List<MLObjectBrowser>(scriptsCount);
			try {
				if (defLoading) {
					MLObjectBrowser browser = new MLObjectBrowser();
					try {
						// When SPFarm.Local is null or throws, the browser falls back to a single
						// new DirectoryEntry and takes its ToString as its title.
						SPFarm spfarm = SPFarm.Local;
						if (spfarm != null) {
							browser.Text = "Start Page";
							browser.BrowsedObjects = new object[] {
								spfarm,
								SPManager.Instance
							};
							scriptLoaded = true;
						}
					} catch {
						scriptLoaded = false;
					}
					if (!scriptLoaded) {
						browser.BrowsedObjects = new object[] { new DirectoryEntry() };
						browser.Text = browser.BrowsedObjects[0].ToString();
						scriptLoaded = true;
					}
					browsers.Add(browser);
				}
				if (showStartups) {
					// A startup-script failure other than a missing file propagates to the catch
					// below, so browsers added before it are still returned.
					browsers.AddRange(ExecuteDefaultStartupScripts());
				}
			} catch (Exception ex) {
				// In async mode this runs on the worker thread, while the browser must be shown
				// on the thread that owns the main window.
				Invoke(new Action<Exception>(DisplayException), ex);
			}
			return browsers;
		}

		private void ShowMDIChild(DockContent form) 
		{
			// With SystemMdi the form becomes a classic MDI child; any other style docks it into
			// the panel.
			if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi) {
				form.MdiParent = this;
				form.Show();
			} else {
				form.Show(dockPanel);
			}
		}

		private List<MLObjectBrowser> ExecuteDefaultStartupScripts() 
		{
			List<MLObjectBrowser> objects = new List<MLObjectBrowser>(Properties.Settings.Default.startupScripts.Count);
			StringCollection badPath = new StringCollection();
			MLObjectBrowser currentObj;
			// Each script runs with zeroReport true, so scripts that return nothing are skipped
			// silently.
			foreach (string script in Properties.Settings.Default.startupScripts) {
				try {
					currentObj = ExecuteStoredScript(script, true);
					if (currentObj != null) {
						objects.Add(currentObj);
					}
				} catch (Exception ex) {
					// Missing files are only collected here, because removing entries from
					// startupScripts while this loop enumerates it would throw.
					if (ex.Message.Contains("Could not find file")) {
						badPath.Add(script);
					} else {
						throw new NotImplementedException(ex.Message, ex.InnerException);
					}
				}
			}
			// Each missing path is reported once and then removed from startupScripts, and the
			// change is saved.
			foreach (string path in badPath) {
				MessageBox.Show("Could not find file " + path, Properties.Resources.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				if (Properties.Settings.Default.startupScripts.Contains(path)) {
					Properties.Settings.Default.startupScripts.Remove(path);
					Properties.Settings.Default.Save();
				}
			}
			return objects;
		}

		private void ChooseButtonIcon()
		{
			// Any value other than exactly "VBNet", including an empty one, selects C# and its
			// icons.
			if (Properties.Settings.Default.CodeLanguage == "VBNet") {
				codeLanguage = CodeLanguage.VBNet;
				toolStripButtonNewCodeWindow.Image = Properties.Resources.VBNetCodeFileIcon.ToBitmap();
				codeWindowToolStripMenuItem.Image = Properties.Resources.VBNetCodeFileIcon.ToBitmap();
				toolStripDropDownButton1.Image = Properties.Resources.VBNetIcon.ToBitmap();
				startupScriptsToolStripMenuItem.Image = Properties.Resources.VBNetIcon.ToBitmap();
			} else {
				codeLanguage = CodeLanguage.CSharp;
				toolStripButtonNewCodeWindow.Image = Properties.Resources.CSharpCodeFileIcon.ToBitmap();
				codeWindowToolStripMenuItem.Image = Properties.Resources.CSharpCodeFileIcon.ToBitmap();
				toolStripDropDownButton1.Image = Properties.Resources.CSharpIcon.ToBitmap();
				startupScriptsToolStripMenuItem.Image = Properties.Resources.CSharpIcon.ToBitmap();
			}
		}

		private Dictionary<string, object> CreateCodeParameters() 
		{
			// Children are visited in MdiChildren order, and each checked object gets a sequence
			// number across all browsers.
			Dictionary<string, object> allCheckedObjects = new Dictionary<string, object>();
			foreach (Form form in MdiChildren) {
				if (form is MLObjectBrowser) {
					MLObjectBrowser browser = form as MLObjectBrowser;
					Dictionary<string, object> checkedObjects = browser.GetCheckedObjects();
					AppendToAllObjects(allCheckedObjects, checkedObjects);
				}
			}
			return allCheckedObjects;
		}

		private void AppendToAllObjects(Dictionary<string, object> allCheckObjects, Dictionary<string, object> checkObjects) 
		{
			string varName;
			foreach (KeyValuePair<string, object> pair in checkObjects) {
				// The suffix is the dictionary count plus one, so the first variable gets 1, the
				// next 2, and so on, whatever browser they come from.
				varName = CreateVarName(allCheckObjects.Count + 1, pair.Key);
				allCheckObjects.Add(varName, pair.Value);
			}
		}

		/// <summary>
		/// Keeps only letters and digits, lower-cases the first one kept, stops after 20 kept
		/// characters and appends the index; for example, "My Web!" with index 3 becomes "myWeb3",
		/// and a name with no letters or digits gives just "3".
		/// </summary>
		private string CreateVarName(int index, string objectName) 
		{
			string varName = "";
			bool start = true;
			int remainingChars = 20;
			foreach (char nameChar in objectName) {
				if (char.IsLetterOrDigit(nameChar)) {
					char resultChar = nameChar;
					if (start) {
						resultChar = char.ToLower(resultChar);
						start = false;
					}
					varName += resultChar;
					if (--remainingChars <= 0) {
						break;
					}
				}
			}
			varName += index.ToString();
			return varName;
		}

		private MLObjectBrowser ExecuteStoredScript(string scriptFile, bool zeroReport) 
		{
			MLObjectBrowser tmpBrowser = null;
			try {
				// The language is taken from the path before it is resolved against the root.
				CodeLanguage scriptLanguage = MLUtils.GetCodeLanguage(scriptFile);
				if (!scriptFile.Contains("\\")) {
					scriptFile = MLUtils.GetRoot() + scriptFile;
				}
				string code = MLUtils.LoadCode(scriptFile);
				// Runs the code with both middle arguments null, and the results carry both the
				// returned object and any compile or run errors.
				MLExecutionResults results = MLScriptRunner.Execute(code, null, null, scriptLanguage);

				MLBrowser resultBrowser = results.ReturnedObjects;
				StringCollection errorsCollection = results.ErrorsCollection;
				// Errors take priority: they are numbered into one message, as in "1 -> first\n2
				// -> second\n", and no browser is returned.
				if (errorsCollection.Count > 0) {
					int errorsNumber = 0;
					string error = "---------Errors-------- \n";
					foreach (string errString in errorsCollection) {
						errorsNumber += 1;
						error += string.Format("{0} -> {1}\n", errorsNumber, errString);
					}
					MessageBox.Show(error, Properties.Resources.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				} else if (resultBrowser == null || resultBrowser.ReturnValue == null) {
					if (!zeroReport) {
						MessageBox.Show("Method Main return null", Properties.Resources.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
				} else {
					tmpBrowser = new MLObjectBrowser();
					// String-values mode or a non-array value is wrapped as one object; an object
					// array is browsed element by element.
					if (resultBrowser.DisplayMode == DisplayMode.StringValues || !(resultBrowser.ReturnValue is object[])) {
						tmpBrowser.BrowsedObjects = new object[] { resultBrowser.ReturnValue };
					} else {
						tmpBrowser.BrowsedObjects = resultBrowser.ReturnValue as object[];
					}
					// With no title from the script, the window is titled "Startup:" followed by
					// the resolved path.
					if (resultBrowser.Text == null) {
						tmpBrowser.Text = string.Format("Startup:{0}", scriptFile);
					} else {
						tmpBrowser.Text = resultBrowser.Text;
					}
				}
			} catch (Exception ex) {
				// Any failure is rethrown as a NotImplementedException carrying the original
				// message and inner exception, so callers can still match on the message text.
				throw new NotImplementedException(ex.Message, ex.InnerException);
			}
			return tmpBrowser;
		}

		private static void ClearOldScripts(ToolStripItemCollection items) 
		{
			// Walks backwards so that RemoveAt does not shift items not yet checked; designer-made
			// items have no string Tag and stay.
			for (int index = items.Count - 1; index >= 0; index -= 1) {
				if (items[index].Tag is string) {
					items.RemoveAt(index);
				}
			}
		}

		/// <summary>
		/// Returns the index after the last inserted item, so consecutive calls place lists one
		/// after another.
		/// </summary>
		private int AppendScriptsToMenu(int currentIndex, ToolStripItemCollection items, StringCollection scriptPaths, bool isStartup) 
		{
			if (scriptPaths == null) {
				return currentIndex;
			}
			foreach (string path in scriptPaths) {
				System.Drawing.Image image;
				if (isStartup) {
					// The icon depends on the file extension and on whether the path comes from
					// the startup list or the stored list.
					if (path.EndsWith(Properties.Resources.VBNetExtention)) {
						image = Properties.Resources.VBNetStartupIcon.ToBitmap();
					} else {
						image = Properties.Resources.CSharpStartupIcon.ToBitmap();
					}
				} else {
					if (path.EndsWith(Properties.Resources.VBNetExtention)) {
						image = Properties.Resources.VBNetIcon.ToBitmap();
					} else {
						image = Properties.Resources.CSharpIcon.ToBitmap();
					}
				}
				ToolStripMenuItem item = new ToolStripMenuItem(path, image);
				item.Tag = path;
				items.Insert(currentIndex++, item);
			}
			return currentIndex;
		}

		private void ChangeAlignment(DockAlignment newAlignment) 
		{
			// Acts only when an active document exists and its pane holds other than exactly one
			// content, then moves that document into a new pane taking half the space.
			if (dockPanel.ActiveDocumentPane != null && dockPanel.ActiveDocument != null && dockPanel.ActiveDocumentPane.Contents.Count != 1) {
				dockPanel.SuspendLayout(true);
				dockPanel.ActiveDocument.DockHandler.Show(dockPanel.ActiveDocumentPane, newAlignment, 0.5);
				dockPanel.ResumeLayout(true, true);
			}
		}

		public void CheckExceptionToDisplay(Exception ex, string scriptToOpen) 
		{
			// A missing file is shown as a plain message and pruned from storedScripts only;
			// startupScripts is cleaned separately by ExecuteDefaultStartupScripts.
			if (ex.Message.Contains("Could not find file")) {
				MessageBox.Show(ex.Message, Properties.Resources.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				if (Properties.Settings.Default.storedScripts.Contains(scriptToOpen)) {
					Properties.Settings.Default.storedScripts.Remove(scriptToOpen);
					Properties.Settings.Default.Save();
				}
			} else {
				DisplayException(ex);
			}
		}

		public void DisplayException(Exception ex) 
		{
			MLObjectBrowser browser = new MLObjectBrowser();
			Exception exception = ex;
			List<object> objList = new List<object>();
			// Collects the exception chain from outermost to innermost; for example, A wrapping B
			// wrapping C gives [A, B, C] in the browser, titled with A's message.
			while (exception != null) {
				objList.Add(exception);
				exception = exception.InnerException;
			}
			browser.BrowsedObjects = objList.ToArray();
			browser.Text = "Exception: " + ex.Message;
			ShowMDIChild(browser);
		}

		private static bool FirstTimeLoad() 
		{
			bool result = false;
            
			// The per-user config path ends in a version folder; its parent holds one folder for
			// each version that has stored settings.
			Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
			DirectoryInfo directory = Directory.GetParent(config.FilePath).Parent;
            
			if (directory.Exists) {
				string prevVersionDir = "0.0.0.0";
                
				DirectoryInfo[] directories = directory.GetDirectories("*.*.*.*");
				foreach (DirectoryInfo item in directories) {
					if (new Version(prevVersionDir) < new Version(item.Name)) {
						prevVersionDir = item.Name;
					}
				}
                
				if (prevVersionDir != "0.0.0.0") {
					string previousConfig = string.Format("{0}\\\\{1}\\\\user.config", directory.FullName, prevVersionDir);
					// A newest version folder without user.config, or no version folder at all,
					// falls back to searching the fixed-name folder beside this one.
					if (File.Exists(previousConfig)) {
						if (MessageBox.Show("It is the first start of the program. Would you like to get settings from the previous version?", "First Start", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes) {
							result = GetOldSettings(directory, prevVersionDir);
						}
					} else {
						result = SearchInFirstVersions(directory);
					}
				} else {
					result = SearchInFirstVersions(directory);
				}
			} else {
				if (directory.Parent.Exists) {
					result = SearchInFirstVersions(directory);
				}
			}

			// The SharePoint assembly path is added to references on every first start, whether or
			// not an import took place.
			string dllPath = MLUtils.GetSharePointDLLPath();
			if (!Properties.Settings.Default.references.Contains(dllPath)) {
				Properties.Settings.Default.references.Add(dllPath);
			}
            
			// Clearing firstStart and saving means this import runs only until one first start
			// completes, and the save also keeps any imported values.
			Properties.Settings.Default.firstStart = false;
			Properties.Settings.Default.Save();
            
			return result;
		}

		private static bool SearchInFirstVersions(DirectoryInfo directory) 
		{
			bool result = false;
            
			DirectoryInfo[] defDirs = directory.Parent.GetDirectories("MLSharePointExplorer.exe_Url_jxvohwp5e3gyet1bknzfyysgmbggpfxq");
			// Proceeds only when exactly one folder matches the fixed name; unlike FirstTimeLoad,
			// this does not check whether user.config exists, so a missing file fails to load and
			// is reported by GetOldSettings.
			if (defDirs.Length == 1) {
				string prevVersionDir = "0.0.0.0";
				DirectoryInfo[] directories = defDirs[0].GetDirectories("*.*.*.*");
				foreach (DirectoryInfo item in directories) {
					if (new Version(prevVersionDir) < new Version(item.Name)) {
						prevVersionDir = item.Name;
					}
				}
				if (prevVersionDir != "0.0.0.0") {
					if (MessageBox.Show("It is the first start of the program. Would you like to get settings from the previous version?", "First Start", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes) {
						result = GetOldSettings(defDirs[0], prevVersionDir);
					}
				}
			}
			return result;
		}

		private static bool GetOldSettings(string oldConfigPath) 
		{
			bool result = false;
			try {
				XmlDocument oldConfigXml = new XmlDocument();
				
				oldConfigXml.Load(oldConfigPath);
				
				// Takes the last child of the root element and its first child as the container of
				// the setting elements.
				XmlNode oldSettingsNode = oldConfigXml.DocumentElement.LastChild.FirstChild;
				foreach (XmlNode settingTmp in oldSettingsNode.ChildNodes) {
					// Once the "name" attribute is found, the inner loop breaks whether or not the
					// name is recognized, so the other attributes are not read.
					foreach (XmlAttribute attribute in settingTmp.Attributes) {
						if (attribute.Name == "name") {
							string name = attribute.Value;
							if (name == "references") {
								StringCollection refList = XMLProcessArrayOfString(settingTmp);
								// Lists replace the current setting only when they contain items,
								// and scalar values only when their text is not empty.
								if (refList.Count > 0) {
									Properties.Settings.Default.references = refList;
								}
								break;
							} else if (name == "namespaces") {
								StringCollection nsList = XMLProcessArrayOfString(settingTmp);
								if (nsList.Count > 0) {
									Properties.Settings.Default.namespaces = nsList;
								}
								break;
							} else if (name == "dontShowStoredScrTip") {
								string dontShowStoredScrTip = XMLProcessString(settingTmp);
								if (!string.IsNullOrEmpty(dontShowStoredScrTip)) {
									Properties.Settings.Default.dontShowStoredScrTip = Convert.ToBoolean(dontShowStoredScrTip);
								}
								break;
							} else if (name == "skipDefaultLoading") {
								string skipDefaultLoading = XMLProcessString(settingTmp);
								if (!string.IsNullOrEmpty(skipDefaultLoading)) {
									Properties.Settings.Default.skipDefaultLoading = Convert.ToBoolean(skipDefaultLoading);
								}
								break;
							} else if (name == "UseAsyncMethod") {
								string useAsyncMethod = XMLProcessString(settingTmp);
								if (!string.IsNullOrEmpty(useAsyncMethod)) {
									Properties.Settings.Default.UseAsyncMethod = Convert.ToBoolean(useAsyncMethod);
								}
								break;
							} else if (name == "storedScripts") {
								StringCollection storedScripts = XMLProcessArrayOfString(settingTmp);
								if (storedScripts.Count > 0) {
									Properties.Settings.Default.storedScripts = storedScripts;
								}
								break;
							} else if (name == "startupScripts") {
								StringCollection startupScripts = XMLProcessArrayOfString(settingTmp);
								if (startupScripts.Count > 0) {
									Properties.Settings.Default.startupScripts = startupScripts;
								}
								break;
							} else if (name == "WordWrap") {
								string wordWrap = XMLProcessString(settingTmp);
								if (!string.IsNullOrEmpty(wordWrap)) {
									Properties.Settings.Default.WordWrap = Convert.ToBoolean(wordWrap);
								}
								break;
							} else if (name == "NumberOfThreads") {
								string numberOfThreads = XMLProcessString(settingTmp);
								if (!string.IsNullOrEmpty(numberOfThreads)) {
									Properties.Settings.Default.NumberOfThreads = Convert.ToInt32(numberOfThreads);
								}
								break;
							} else if (name == "CodeLanguage") {
								string codeLanguage = XMLProcessString(settingTmp);
								if (!string.IsNullOrEmpty(codeLanguage)) {
									Properties.Settings.Default.CodeLanguage = codeLanguage;
								}
								break;
							} else if (name == "rulesToDisplay") {
								StringCollection rulesToDisplay = XMLProcessArrayOfString(settingTmp);
								if (rulesToDisplay.Count > 0) {
									Properties.Settings.Default.rulesToDisplay = rulesToDisplay;
								}
								break;
							} else {
								break;
							}
						}
					}
				}
				// True only if the whole file was processed; after a failure, values already
				// assigned remain in memory and are later saved by FirstTimeLoad.
				result = true;
			} catch (Exception ex) {
				MessageBox.Show(ex.Message, Properties.Resources.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return result;
		}

		private static bool GetOldSettings(DirectoryInfo directory, string folderName) 
		{
			string config = string.Format("{0}\\\\{1}\\\\user.config", directory.FullName, folderName);
			return GetOldSettings(config);
		}

		private static StringCollection XMLProcessArrayOfString(XmlNode setting) 
		{
			StringCollection result = new StringCollection();
			// Expects the setting's first child to be the value element, whose first child is the
			// string array; each child's inner text becomes one entry.
			XmlNode arrayNode = setting.FirstChild.FirstChild;
			if (arrayNode.HasChildNodes) {
				foreach (XmlNode item in arrayNode.ChildNodes) {
					result.Add(item.InnerText);
				}
			}
			return result;
		}

		private static string XMLProcessString(XmlNode setting) 
		{
			// Returns the inner text of the setting's first child, which is the value element.
			return setting.FirstChild.InnerText;
		}

		#endregion

	}
}
