/*
 * Shows a page image in a docked DrawSelection and keeps a Clip in step with the selection drawn
 * on it. SetClip loads the image with the clip's rectangle, or an empty one when the clip is null.
 * The modifier key and scroll step members pass straight to the inner control. Each selection
 * change is written back into the clip's coordinates before RectangleChanged is raised.
 */
using System;
using MisaRo.Rules.Edit.ClipEditor;
using DevExpress.XtraEditors;

namespace MisaRo.Controls
{
	/// <summary>Positions of the selection rectangle.</summary>
	public class DrawClip : XtraUserControl
	{
		/// <summary>Fires when the selection rectangle changed.</summary>
		public event EventHandler RectangleChanged;
		/// <summary>Handles resource clean up.</summary>
		private System.ComponentModel.IContainer components;
		/// <summary>The DrawSelection control.</summary>
		private DrawSelection imgPage;
    private Clip m_Clip;

    /// <summary>Constructor.</summary>
		public DrawClip()
		{
			InitializeComponent();
			// Wiring the inner event here lets OnRectangleChanged copy each selection change into
			// m_Clip.
			imgPage.RectangleChanged += OnRectangleChanged;
		}

    internal int ScrollWheelStep
    {
      set { imgPage.ScrollWheelStep = value; }
    }

    internal Clip Clip
    {
      get { return m_Clip; }
    }

    internal void SetClip(string fileName, Clip clip)
    {
      m_Clip = clip;
			imgPage.SetImage(fileName, clip == null ? new System.Drawing.Rectangle() : clip.Coordinates.Rectangle);
    }

    internal void Clear()
    {
      imgPage.Clear();
    }

		internal void ClearImage()
		{
			imgPage.ClearImage();
		}

		/// <summary>Clears the current selection.</summary>
		internal void ClearSelection()
		{
			// Without a clip there is no selection to clear, so the call is skipped.
			if(null != m_Clip) imgPage.ClearSelection();
		}

		/// <summary>Raise the RectangleChanged event.</summary>
		/// <param name="sender">argument is not used.</param>
		/// <param name="e">argument is not used.</param>
		private void OnRectangleChanged(object sender, EventArgs e)
		{
			// The new rectangle is copied into the clip only when a handler is subscribed and a
			// clip is set; otherwise the change is not recorded.
			if(null == RectangleChanged || null == m_Clip) return;
			System.Drawing.Rectangle newRectangle = imgPage.ClipCoordinatesRectangle;
			m_Clip.Coordinates.Rectangle = newRectangle;
			RectangleChanged(this, new EventArgs());
    }

    internal void CtrlDown()
    {
      imgPage.CtrlDown();
    }

    internal void CtrlUp()
    {
      imgPage.CtrlUp();
    }

    internal void ShiftDown()
    {
      imgPage.ShiftDown();
    }

    internal void ShiftUp()
    {
      imgPage.ShiftUp();
    }

    // DrawClip overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			if(disposing && (null != components))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
      this.imgPage = new MisaRo.Controls.DrawSelection();
      this.SuspendLayout();
      // 
      // imgPage
      // 
      this.imgPage.Dock = System.Windows.Forms.DockStyle.Fill;
      this.imgPage.Location = new System.Drawing.Point(0, 0);
      this.imgPage.Name = "imgPage";
      this.imgPage.Size = new System.Drawing.Size(550, 300);
      this.imgPage.TabIndex = 0;
      // 
      // DrawClip
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.imgPage);
      this.Name = "DrawClip";
      this.Size = new System.Drawing.Size(550, 300);
      this.ResumeLayout(false);

		}
	}
}
