using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PelriRia.SharePoint.Explorer.ObjectBrowser;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PelriRia.SharePoint.Explorer.Tests
{
	public delegate void ModalHandler(Form dialog);

	/// <summary>
	/// Runs the program's windows in tests: on an STA thread of their own, with events pumped,
	/// modal dialogs answered by the test, and settings back at their defaults.
	/// </summary>
	internal static class MLTestHelper
	{
		private static ModalHandler modalHandler;
		private static List<Form> seenModals = new List<Form>();

		private static Thread uiThread;
		private static ThreadStart work;
		private static AutoResetEvent workGiven = new AutoResetEvent(false);
		private static AutoResetEvent workDone = new AutoResetEvent(false);

		/// <summary>
		/// Runs body on the one STA thread that all tests share (under Mono a BackgroundWorker
		/// completes only on the first thread that made a control) and rethrows what it throws.
		/// </summary>
		public static void Run(ThreadStart body)
		{
			Exception error = null;
			work = delegate() {
				try {
					body();
				} catch (Exception ex) {
					error = ex;
				} finally {
					modalHandler = null;
					foreach (Form form in new List<Form>(OpenForms())) {
						form.Dispose();
					}
				}
			};
			if (uiThread == null) {
				uiThread = new Thread(delegate() {
					while (workGiven.WaitOne()) {
						work();
						workDone.Set();
					}
				});
				uiThread.IsBackground = true;
				uiThread.SetApartmentState(ApartmentState.STA);
				uiThread.Start();
			}
			workGiven.Set();
			workDone.WaitOne();
			if (error != null) {
				throw new TargetInvocationException(error.Message, error);
			}
		}

		/// <summary>
		/// Puts every setting back to its default, the first start done.
		/// </summary>
		public static void ResetSettings()
		{
			// Mono's Reset() resets only the values already loaded: reading one loads them all.
			object loaded = Properties.Settings.Default.firstStart;
			Properties.Settings.Default.Reset();
			Properties.Settings.Default.firstStart = false;
			Properties.Settings.Default.Save();
		}

		/// <summary>
		/// Starts the program as Main does and pumps events until the startup documents are shown.
		/// </summary>
		public static MLMainForm StartMainForm()
		{
			MLMainForm mainForm = new MLMainForm();
			mainForm.Show();
			PumpUntil(delegate { return Browser(mainForm, "Start Page") != null || Properties.Settings.Default.skipDefaultLoading; }, 10000);
			Pump(300);
			return mainForm;
		}

		public static MLObjectBrowser Browser(MLMainForm mainForm, string text)
		{
			foreach (Form form in mainForm.MdiChildren) {
				if (form is MLObjectBrowser && form.Text == text) {
					return (MLObjectBrowser)form;
				}
			}
			return null;
		}

		public delegate bool Condition();

		public static bool PumpUntil(Condition condition, int milliseconds)
		{
			DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
			while (!condition()) {
				if (DateTime.Now > end) {
					return false;
				}
				Application.DoEvents();
				Thread.Sleep(10);
			}
			return true;
		}

		public static void Pump(int milliseconds)
		{
			PumpUntil(delegate { return false; }, milliseconds);
		}

		/// <summary>
		/// A private field of owner (a menu item, a control), found up its class chain.
		/// </summary>
		public static T Field<T>(object owner, string name)
		{
			for (Type type = owner.GetType(); type != null; type = type.BaseType) {
				FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
				if (field != null) {
					return (T)field.GetValue(owner);
				}
			}
			throw new MissingFieldException(owner.GetType().Name, name);
		}

		/// <summary>
		/// Clicks the menu item or button that owner holds in the field name, then pumps events.
		/// </summary>
		public static void Click(object owner, string name)
		{
			Field<ToolStripItem>(owner, name).PerformClick();
			Pump(200);
		}

		/// <summary>
		/// From now on every modal dialog that opens (a message box among them) is handed to
		/// handler once, which answers or closes it.
		/// </summary>
		public static void OnModal(ModalHandler handler)
		{
			modalHandler = handler;
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 50;
			timer.Tick += delegate {
				foreach (Form form in OpenForms()) {
					if (form.Modal && modalHandler != null && !seenModals.Contains(form)) {
						seenModals.Add(form);
						modalHandler(form);
					}
				}
			};
			timer.Start();
		}

		/// <summary>
		/// The text a message box shows.
		/// </summary>
		public static string MessageText(Form messageBox)
		{
			return Field<string>(messageBox, "msgbox_text");
		}

		/// <summary>
		/// Posts to the thread that made it, as BackgroundWorker completions need. Mono's
		/// WindowsFormsSynchronizationContext posts to the first thread that made a control, an
		/// earlier test's thread.
		/// </summary>
		private static List<Form> OpenForms()
		{
			List<Form> forms = new List<Form>();
			foreach (Form form in Application.OpenForms) {
				forms.Add(form);
			}
			return forms;
		}
	}
}
