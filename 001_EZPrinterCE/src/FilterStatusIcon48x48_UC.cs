/*
 * Draws a filter icon with a small status badge in its lower-right corner, composing both
 * off-screen in a bitmap and copying the result to the control in one call. Setting FilterStatus
 * triggers a repaint only when the value changes. OnPaint picks the badge from the mini status
 * held by the base class, and in Automatic mode derives it from the filter status.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;


using EZPrinterCE.Properties;

namespace EZPrinterCE
{
	[ToolboxItem(true)]
	public class FilterStatusIcon48x48_UC : MiniStatus_UC
	{
		private System.ComponentModel.IContainer components;

		public FilterStatusIcon48x48_UC()
		{
			InitializeComponent();
			// Reads BackColor after InitializeComponent, so it picks up the Ivory set there.
			m_BGcolor = BackColor;  // need to have this right away to make backgrounds invisible

			// Hide text bar!
			m_text.Visible = false;
		}

		public enum FilterStatus_t
		{
			FilterOK,
			FilterLifetimeExceeded,
		};

		private FilterStatus_t m_filterStatus = FilterStatus_t.FilterOK;

		/// <summary>
		/// Shared by all instances; each control copies it into its own buffer bitmap on first
		/// paint.
		/// </summary>
		private static System.Drawing.Image image = Properties.Resources.Filter_48x48;

		//////////////////////////////////////////////////
		public FilterStatus_t FilterStatus
		{
			get
			{
				return m_filterStatus;
			}

			set
			{
				// Assigning the current value again skips the repaint.
				if (m_filterStatus != value)
				{
					m_filterStatus = value;
					Invalidate();   // causes OnPaint call
				}
			}
		}

		/// <summary>
		/// OnPaint fills its buffer's background itself, so a separate erase here would only add an
		/// extra pass.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
			// do nothing
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			// The buffer is built once, sized to the image, and reused by later paints.
			if (m_memoryBitmap == null)
			{
				m_memoryBitmap = new Bitmap(image);
				m_memoryGraphics = Graphics.FromImage(m_memoryBitmap);
			}
			Rectangle imageRectangle = new Rectangle((Width - image.Width)/2, 0,
				image.Width, image.Height);
			// draw background
			Color color = m_BGcolor;
			if (m_brush == null)
				m_brush = new SolidBrush(color);
			m_brush.Color = color;
			m_memoryGraphics.FillRectangle(m_brush, ClientRectangle);
			// set color to use for transparency
			m_imageAttributes.SetColorKey(m_transparentColor, m_transparentColor);
			// draw base image
			m_memoryGraphics.DrawImage(image, imageRectangle, 0, 0,
				image.Width, image.Height, GraphicsUnit.Pixel, m_imageAttributes);

			MiniStatusImages iconType = MiniStatusImages.None;

			switch (m_miniStatus)
			{
				case MiniStatus_t.StatusUnknown:
					iconType = MiniStatusImages.QuestionMark;
					break;

				case MiniStatus_t.StatusNone:
					iconType = MiniStatusImages.None;
					break;

				case MiniStatus_t.StatusOK:
					iconType = MiniStatusImages.GreenChk;
					break;

				case MiniStatus_t.StatusCaution:
					iconType = MiniStatusImages.YellowChk;
					break;

				case MiniStatus_t.StatusFault:
					iconType = MiniStatusImages.RedX;
					break;

				default:
				// Automatic, and any value not listed above, maps the filter status to a badge:
				// FilterOK gives a green check, FilterLifetimeExceeded a yellow check, anything
				// else a question mark.
				case MiniStatus_t.Automatic:
					switch (m_filterStatus)
					{
						default:
							iconType = MiniStatusImages.QuestionMark;
							break;

						case FilterStatus_t.FilterOK:
							iconType = MiniStatusImages.GreenChk;
							break;

						case FilterStatus_t.FilterLifetimeExceeded:
							iconType = MiniStatusImages.YellowChk;
							break;
					}

					break;
			}

			// StatusNone draws no badge, and a null image from GetMiniStatusImage is skipped too.
			if (iconType != MiniStatusImages.None)
			{
				Image ministatusImage = GetMiniStatusImage(iconType);
				if (ministatusImage != null)
				{
					// Aligns the badge to the bottom-right of the image: a 16x16 badge on a 48x48
					// image starts at (32, 32).
					Rectangle miniImageRectangle = new Rectangle(
						image.Width - ministatusImage.Width,
						image.Height - ministatusImage.Height,
						ministatusImage.Width,
						ministatusImage.Height);
					m_memoryGraphics.DrawImage(ministatusImage, miniImageRectangle, 0, 0,
						ministatusImage.Width, ministatusImage.Height, GraphicsUnit.Pixel, m_imageAttributes);
				}
			}

			e.Graphics.DrawImage(m_memoryBitmap, ClientRectangle, 0, 0,
				Width, Height, GraphicsUnit.Pixel, m_imageAttributes);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// m_text
			// 
			this.m_text.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			// 
			// FilterStatusIcon48x48_UC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.Ivory;
			this.IconNameVisible = true;
			this.Name = "FilterStatusIcon48x48_UC";
			this.ResumeLayout(false);

		}
	}
}
