using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using PelriRia.SharePoint.Explorer.Docking;
using PelriRia.SharePoint.Explorer.ObjectBrowser.TreeExpand;
using PelriRia.SharePoint.Explorer.Utilities;

namespace PelriRia.SharePoint.Explorer.ObjectBrowser
{
	/// <summary>
	/// Shows objects as a tree of their members, read when a node is first expanded. A node not
	/// read yet holds a placeholder child without a tag as its first child.
	/// </summary>
	public partial class MLObjectBrowser : DockContent
	{
		private const BindingFlags AllMembers = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

		private object[] browsedObjects;
		private BackgroundWorker asyncWorker;
		private List<TreeNode> pending = new List<TreeNode>();

		public MLObjectBrowser()
		{
			InitializeComponent();
		}

		/// <summary>
		/// May be set off the UI thread before the browser is shown; the tree is built when it
		/// loads, and rebuilt when set afterwards.
		/// </summary>
		public object[] BrowsedObjects
		{
			get { return browsedObjects; }
			set
			{
				browsedObjects = value;
				if (IsHandleCreated) {
					FillTree();
				}
			}
		}

		/// <summary>
		/// The worker reading the first of the nodes waiting in async mode; null when none is.
		/// </summary>
		public BackgroundWorker AsyncWorker
		{
			get { return asyncWorker; }
		}

		public bool IsRunning
		{
			get { return asyncWorker != null; }
		}

		/// <summary>
		/// Each checked node's object by a name unique within this browser: the member's name, or
		/// the root's text. A method gives an MLMethodParameter.
		/// </summary>
		public Dictionary<string, object> GetCheckedObjects()
		{
			Dictionary<string, object> checkedObjects = new Dictionary<string, object>();
			AddChecked(treeView.Nodes, checkedObjects);
			return checkedObjects;
		}

		public void UncheckAll()
		{
			Uncheck(treeView.Nodes);
		}

		public void ExpandRoots()
		{
			foreach (TreeNode node in treeView.Nodes) {
				node.Expand();
			}
		}

		private void MLObjectBrowser_Load(object sender, EventArgs e)
		{
			FillTree();
		}

		private void FillTree()
		{
			treeView.Nodes.Clear();
			foreach (object browsed in browsedObjects) {
				Type type = browsed == null ? null : browsed.GetType();
				string text = string.Format("{0} ({1})", Describe(browsed), type);
				treeView.Nodes.Add(NewNode(text, text, browsed, type, false));
			}
		}

		private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
		{
			propertyGrid.SelectedObject = ValueOf(e.Node);
		}

		/// <summary>
		/// In async mode the node waits its turn and shows its placeholder until read.
		/// </summary>
		private void treeView_BeforeExpand(object sender, TreeViewCancelEventArgs e)
		{
			if (e.Node.Nodes.Count == 0 || e.Node.Nodes[0].Tag != null || pending.Contains(e.Node)) {
				return;
			}
			if (Properties.Settings.Default.UseAsyncMethod) {
				pending.Add(e.Node);
				if (asyncWorker == null) {
					StartReading();
				}
			} else {
				AddChildren(e.Node, ReadChildren((MLTreeTag)e.Node.Tag));
			}
		}

		private void StartReading()
		{
			asyncWorker = new MLReader(this);
			asyncWorker.DoWork += asyncWorker_DoWork;
			asyncWorker.RunWorkerCompleted += asyncWorker_RunWorkerCompleted;
			EnableAbort(true);
			asyncWorker.RunWorkerAsync(pending[0].Tag);
		}

		private void asyncWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			e.Result = ReadChildren((MLTreeTag)e.Argument);
		}

		/// <summary>
		/// A worker that Abort disposed is no longer asyncWorker, and what it read is dropped.
		/// </summary>
		private void asyncWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (sender == asyncWorker) {
				asyncWorker = null;
				TreeNode node = pending[0];
				pending.RemoveAt(0);
				AddChildren(node, (List<TreeNode>)e.Result);
				if (pending.Count > 0) {
					StartReading();
				} else {
					EnableAbort(false);
				}
			}
		}

		/// <summary>
		/// Abort disposed the worker: the waiting nodes close unread, so expanding one again reads it.
		/// </summary>
		private void StopReading(BackgroundWorker worker)
		{
			if (worker == asyncWorker) {
				asyncWorker = null;
				foreach (TreeNode node in pending) {
					node.Collapse();
				}
				pending.Clear();
			}
		}

		/// <summary>
		/// Tells its browser when disposed, which Mono's BackgroundWorker.Dispose does not do by
		/// raising Disposed.
		/// </summary>
		private class MLReader : BackgroundWorker
		{
			private MLObjectBrowser browser;

			public MLReader(MLObjectBrowser browser)
			{
				this.browser = browser;
			}

			protected override void Dispose(bool disposing)
			{
				base.Dispose(disposing);
				if (disposing) {
					browser.StopReading(this);
				}
			}
		}

		private void EnableAbort(bool enabled)
		{
			MLMainForm mainForm = (MLMainForm)MdiParent;
			mainForm.Abort.Enabled = enabled;
			mainForm.abortToolStripMenuItem.Enabled = enabled;
		}

		private static void AddChildren(TreeNode node, List<TreeNode> children)
		{
			node.Nodes.RemoveAt(0);
			node.Nodes.AddRange(children.ToArray());
		}

		/// <summary>
		/// Runs on the worker in async mode, so it only makes nodes.
		/// </summary>
		private static List<TreeNode> ReadChildren(MLTreeTag tag)
		{
			List<TreeNode> nodes = new List<TreeNode>();
			if (tag.Syntetic) {
				int index = 0;
				foreach (object item in ((MLCollectionInfo)tag.ObjInstance).Enumerable) {
					nodes.Add(NewNode("item" + index, string.Format("[{0}] {1}", index, Describe(item)), item, null, false));
					index++;
				}
				return nodes;
			}
			object owner = tag.ObjInstance;
			Type type = owner.GetType();
			foreach (FieldInfo field in type.GetFields(AllMembers)) {
				AddMember(nodes, field, owner, field.FieldType, MLRuleProperty.MLType.Field);
			}
			foreach (PropertyInfo property in type.GetProperties(AllMembers)) {
				if (property.CanRead && property.GetIndexParameters().Length == 0) {
					AddMember(nodes, property, owner, property.PropertyType, MLRuleProperty.MLType.Property);
				}
			}
			foreach (MethodInfo method in type.GetMethods(AllMembers)) {
				if (!method.IsSpecialName) {
					AddMember(nodes, method, owner, method.ReturnType, MLRuleProperty.MLType.Method);
				}
			}
			return nodes;
		}

		/// <summary>
		/// A getter that throws gives its exception as the value. Getters run through
		/// MethodInfo.Invoke: under Mono an exception that PropertyInfo.GetValue meets in a
		/// runtime-internal getter cannot be caught.
		/// </summary>
		private static void AddMember(List<TreeNode> nodes, MemberInfo member, object owner, Type type, MLRuleProperty.MLType kind)
		{
			string title = member.Name;
			foreach (MLRuleProperty rule in MLUtils.Rules) {
				if (rule.Name == member.Name && rule.Type == kind) {
					if (rule.Hidden) {
						return;
					}
					if (rule.Title.Length > 0) {
						title = rule.Title;
					}
				}
			}
			if (member is MethodInfo) {
				string parameters = "";
				foreach (ParameterInfo parameter in ((MethodInfo)member).GetParameters()) {
					parameters += (parameters.Length > 0 ? ", " : "") + parameter.ParameterType.Name;
				}
				TreeNode methodNode = new TreeNode(string.Format("{0}({1})", title, parameters));
				methodNode.Name = member.Name;
				methodNode.Tag = new MLMethodParameter(owner, (MethodInfo)member);
				nodes.Add(methodNode);
				return;
			}
			object value;
			try {
				if (member is FieldInfo) {
					value = ((FieldInfo)member).GetValue(owner);
				} else {
					value = ((PropertyInfo)member).GetGetMethod(true).Invoke(owner, null);
				}
			} catch (Exception ex) {
				value = ex.InnerException != null ? ex.InnerException : ex;
			}
			nodes.Add(NewNode(member.Name, string.Format("{0} = {1}", title, Describe(value)), value, type, false));
		}

		/// <summary>
		/// A collection value also gets a synthetic child holding its count and items.
		/// </summary>
		private static TreeNode NewNode(string name, string text, object value, Type type, bool syntetic)
		{
			TreeNode node = new TreeNode(text);
			node.Name = name;
			node.Tag = new MLTreeTag(value, type, syntetic);
			if (value != null) {
				node.Nodes.Add("...");
			}
			if (value is IEnumerable && !(value is string)) {
				int count = 0;
				foreach (object item in (IEnumerable)value) {
					count++;
				}
				node.Nodes.Add(NewNode(name + "Items", string.Format("Items ({0})", count), new MLCollectionInfo(count, (IEnumerable)value), null, true));
			}
			return node;
		}

		/// <summary>
		/// The first line of the value's ToString, since an exception's runs on with its stack.
		/// </summary>
		private static string Describe(object value)
		{
			string text = Convert.ToString(value);
			int end = text.IndexOfAny(new char[] { '\r', '\n' });
			return end < 0 ? text : text.Substring(0, end);
		}

		private static object ValueOf(TreeNode node)
		{
			MLTreeTag tag = node.Tag as MLTreeTag;
			return tag == null ? node.Tag : tag.ObjInstance;
		}

		private static void AddChecked(TreeNodeCollection nodes, Dictionary<string, object> checkedObjects)
		{
			foreach (TreeNode node in nodes) {
				if (node.Checked) {
					string name = node.Name;
					for (int number = 2; checkedObjects.ContainsKey(name); number++) {
						name = node.Name + number;
					}
					checkedObjects.Add(name, ValueOf(node));
				}
				AddChecked(node.Nodes, checkedObjects);
			}
		}

		private static void Uncheck(TreeNodeCollection nodes)
		{
			foreach (TreeNode node in nodes) {
				node.Checked = false;
				Uncheck(node.Nodes);
			}
		}
	}
}
