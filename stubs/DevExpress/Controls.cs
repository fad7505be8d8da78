// Stand-in for the DevExpress.XtraEditors forms, containers, buttons and labels on plain WinForms.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	public class XtraForm : Form
	{
	}

	public class XtraUserControl : UserControl
	{
	}

	// Applies the Use* parts of an appearance to a control (fonts and colours only).
	internal static class AppearanceHelper
	{
		public static void Apply(Control control, AppearanceObject appearance)
		{
			if (appearance.Options.UseBackColor && !appearance.BackColor.IsEmpty && appearance.BackColor != Color.Transparent)
				control.BackColor = appearance.BackColor;
			if (appearance.Options.UseForeColor && !appearance.ForeColor.IsEmpty)
				control.ForeColor = appearance.ForeColor;
			if (appearance.Options.UseFont && appearance.Font != null)
				control.Font = appearance.Font;
		}
	}

	public class SimpleButtonImageOptions : ImageOptions
	{
	}

	public class SimpleButton : Button
	{
		public SimpleButton()
		{
			Appearance = new AppearanceObject();
			ImageOptions = new SimpleButtonImageOptions();
			UseVisualStyleBackColor = true;
		}

		public AppearanceObject Appearance { get; private set; }
		public SimpleButtonImageOptions ImageOptions { get; private set; }
		public bool AllowFocus { get; set; }
		public DefaultBoolean AllowHtmlTextInToolTip { get; set; }

		/// <summary>
		/// The appearance is copied to the button only when the handle is created and on mouse
		/// enter or leave, so a later change shows only then, unlike DevExpress, which repaints
		/// when the appearance changes.
		/// </summary>
		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			AppearanceHelper.Apply(this, Appearance);
		}

		// Hover colours set through Appearance by subclasses are applied right away.
		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);
			AppearanceHelper.Apply(this, Appearance);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			AppearanceHelper.Apply(this, Appearance);
		}
	}

	public class LabelControl : Label
	{
		public LabelControl()
		{
			AutoSize = true;
			Appearance = new AppearanceObject();
		}

		public AppearanceObject Appearance { get; private set; }

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			AppearanceHelper.Apply(this, Appearance);
		}
	}

	public class HyperlinkLabelControl : LinkLabel
	{
	}

	public class PanelControl : Panel, ISupportInitialize
	{
		/// <summary>
		/// The border style is only stored, and this panel draws no border for it, unlike the
		/// DevExpress PanelControl.
		/// </summary>
		public new BorderStyles BorderStyle { get; set; }

		public void BeginInit() { }
		public void EndInit() { }
	}

	public class GroupControl : GroupBox, ISupportInitialize
	{
		public void BeginInit() { }
		public void EndInit() { }

		public GroupControl()
		{
			AppearanceCaption = new AppearanceObject();
		}

		public AppearanceObject AppearanceCaption { get; private set; }

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			// The caption colour is set on the whole group box, so child controls that keep the
			// default ForeColor inherit it, whereas DevExpress colours only the caption.
			if (AppearanceCaption.Options.UseForeColor && !AppearanceCaption.ForeColor.IsEmpty)
				ForeColor = AppearanceCaption.ForeColor;
		}
	}

	public class SplitterControl : Splitter
	{
	}

	// A panel of SplitContainerControl; unlike SplitterPanel it supports ISupportInitialize.
	public class SplitGroupPanel : Panel, ISupportInitialize
	{
		public void BeginInit() { }
		public void EndInit() { }
	}

	// Two panels side by side with a movable splitter between them.
	public class SplitContainerControl : Panel, ISupportInitialize
	{
		readonly Splitter splitter;

		public SplitContainerControl()
		{
			Panel1 = new SplitGroupPanel { Dock = DockStyle.Left, Width = 200 };
			Panel2 = new SplitGroupPanel { Dock = DockStyle.Fill };
			splitter = new Splitter { Dock = DockStyle.Left, Width = 5 };
			Controls.Add(Panel2);
			Controls.Add(splitter);
			Controls.Add(Panel1);
		}

		public SplitGroupPanel Panel1 { get; private set; }
		public SplitGroupPanel Panel2 { get; private set; }

		public int SplitterPosition
		{
			get { return Panel1.Width; }
			set { Panel1.Width = Math.Max(0, value); }
		}

		public void BeginInit() { }
		public void EndInit() { }
	}

	// Base of styled controls (ProgressPanel); the appearance is stored only.
	public class BaseStyleControl : UserControl
	{
		public BaseStyleControl()
		{
			Appearance = new AppearanceObject();
		}

		public AppearanceObject Appearance { get; private set; }
		public new BorderStyles BorderStyle { get; set; }
	}

	public class MarqueeProgressBarControl : ProgressBar
	{
		public MarqueeProgressBarControl()
		{
			Style = ProgressBarStyle.Marquee;
			MarqueeAnimationSpeed = 50;
			Properties = new RepositoryItemMarqueeProgressBar();
		}

		public RepositoryItemMarqueeProgressBar Properties { get; private set; }
	}
}

namespace DevExpress.XtraWaitForm
{
	// A "busy" panel: caption, description and a running marquee bar.
	public class ProgressPanel : DevExpress.XtraEditors.BaseStyleControl
	{
		readonly Label captionLabel;
		readonly Label descriptionLabel;
		readonly ProgressBar bar;

		public ProgressPanel()
		{
			captionLabel = new Label { Dock = DockStyle.Top, Height = 20, TextAlign = ContentAlignment.BottomCenter, Text = "Please Wait" };
			descriptionLabel = new Label { Dock = DockStyle.Top, Height = 18, TextAlign = ContentAlignment.TopCenter, Text = "Loading ..." };
			bar = new ProgressBar { Dock = DockStyle.Top, Height = 12, Style = ProgressBarStyle.Marquee, MarqueeAnimationSpeed = 50 };
			Controls.Add(bar);
			Controls.Add(descriptionLabel);
			Controls.Add(captionLabel);
			Size = new Size(246, 66);
		}

		public string Caption
		{
			get { return captionLabel.Text; }
			set { Ui.Run(this, () => captionLabel.Text = value); }
		}

		public string Description
		{
			get { return descriptionLabel.Text; }
			set { Ui.Run(this, () => descriptionLabel.Text = value); }
		}

		public new bool Visible
		{
			get { return base.Visible; }
			set { Ui.Run(this, () => { base.Visible = value; if (value) BringToFront(); }); }
		}
	}
}
