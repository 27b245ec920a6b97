// Part of a small working replacement of the docking library (stubs/Docking): see README.
// The skin: plain holders of the colours the designer sets.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace PelriRia.SharePoint.Explorer.Docking
{
	/// <summary>
	/// Every property of these skin classes starts as null or Color.Empty until the designer sets
	/// it. The library's skin classes fill in default nested skins and colours in their
	/// constructors.
	/// </summary>
	public class DockPanelSkin
	{
		private AutoHideStripSkin autoHideStripSkin;
		public AutoHideStripSkin AutoHideStripSkin
		{
			get { return autoHideStripSkin; }
			set { autoHideStripSkin = value; }
		}

		private DockPaneStripSkin dockPaneStripSkin;
		public DockPaneStripSkin DockPaneStripSkin
		{
			get { return dockPaneStripSkin; }
			set { dockPaneStripSkin = value; }
		}
	}

	public class AutoHideStripSkin
	{
		private DockPanelGradient dockStripGradient;
		public DockPanelGradient DockStripGradient
		{
			get { return dockStripGradient; }
			set { dockStripGradient = value; }
		}

		private TabGradient tabGradient;
		public TabGradient TabGradient
		{
			get { return tabGradient; }
			set { tabGradient = value; }
		}
	}

	public class DockPanelGradient
	{
		private Color startColor;
		public Color StartColor
		{
			get { return startColor; }
			set { startColor = value; }
		}

		private Color endColor;
		public Color EndColor
		{
			get { return endColor; }
			set { endColor = value; }
		}

		private LinearGradientMode linearGradientMode;
		public LinearGradientMode LinearGradientMode
		{
			get { return linearGradientMode; }
			set { linearGradientMode = value; }
		}
	}

	public class TabGradient : DockPanelGradient
	{
		private Color textColor;
		public Color TextColor
		{
			get { return textColor; }
			set { textColor = value; }
		}
	}

	public class DockPaneStripSkin
	{
		private DockPaneStripGradient documentGradient;
		public DockPaneStripGradient DocumentGradient
		{
			get { return documentGradient; }
			set { documentGradient = value; }
		}

		private DockPaneStripToolWindowGradient toolWindowGradient;
		public DockPaneStripToolWindowGradient ToolWindowGradient
		{
			get { return toolWindowGradient; }
			set { toolWindowGradient = value; }
		}
	}

	public class DockPaneStripGradient
	{
		private TabGradient activeTabGradient;
		public TabGradient ActiveTabGradient
		{
			get { return activeTabGradient; }
			set { activeTabGradient = value; }
		}

		private TabGradient inactiveTabGradient;
		public TabGradient InactiveTabGradient
		{
			get { return inactiveTabGradient; }
			set { inactiveTabGradient = value; }
		}

		private DockPanelGradient dockStripGradient;
		public DockPanelGradient DockStripGradient
		{
			get { return dockStripGradient; }
			set { dockStripGradient = value; }
		}
	}

	public class DockPaneStripToolWindowGradient : DockPaneStripGradient
	{
		private TabGradient activeCaptionGradient;
		public TabGradient ActiveCaptionGradient
		{
			get { return activeCaptionGradient; }
			set { activeCaptionGradient = value; }
		}

		private TabGradient inactiveCaptionGradient;
		public TabGradient InactiveCaptionGradient
		{
			get { return inactiveCaptionGradient; }
			set { inactiveCaptionGradient = value; }
		}
	}
}
