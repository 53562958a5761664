/*
 * Edits the frames of an animation held in motoimage, whose thumbnails are kept in listView1 and
 * imageList1. The selected frame's own bitmap is shown in picEdit, and its 0-based index is kept
 * in labelTag.Tag. Three overlays sit on top of picEdit: the draggable text label labelwz, the
 * movable and resizable picture box pictureBoxT, and the transparent drawing layer pictureBoxdraw.
 * Commit handlers draw an overlay into picEdit.Image and then rebuild the thumbnail. tab1select
 * remembers which overlay tab was open, so leaving it can offer to commit. Frames can be appended,
 * inserted or deleted, and a GIF can be decoded into motoimage on a background worker.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Management;
using System.Windows.Forms;
using soldatec.Properties;

namespace soldatec
{
  public partial class Form1 : Form
  {
     /// <summary>
     /// Rebuilds the thumbnail of frame nextpic, which picEdit is not showing. It scales that frame
     /// into a new bitmap 160 pixels wide and as tall as the image list, using picEdit.Image's size
     /// as the source rectangle, then replaces the image-list slot named by the item's ImageIndex.
     /// </summary>
     private void refreshListViewW(int nextpic)
		{
			Image image = new Bitmap(160, this.imageList1.ImageSize.Height);
			Graphics graphics = Graphics.FromImage(image);
			graphics.DrawImage(this.motoimage[nextpic], new Rectangle(0, 0, 160, this.imageList1.ImageSize.Height), new Rectangle(0, 0, this.picEdit.Image.Width, this.picEdit.Image.Height), GraphicsUnit.Pixel);
			graphics.Dispose();
			this.imageList1.Images[this.listView1.Items[nextpic].ImageIndex] = image;
			this.listView1.Refresh();
		}
		/// <summary>
		/// Same as refreshListViewW, but for the frame being edited: it reads pixels from
		/// picEdit.Image and the item index from labelTag.Tag. Call it after every change to
		/// picEdit.Image so the thumbnail keeps up.
		/// </summary>
		private void refreshListView()
		{
			Image image = new Bitmap(160, this.imageList1.ImageSize.Height);
			Graphics graphics = Graphics.FromImage(image);
			graphics.DrawImage(this.picEdit.Image, new Rectangle(0, 0, 160, this.imageList1.ImageSize.Height), new Rectangle(0, 0, this.picEdit.Image.Width, this.picEdit.Image.Height), GraphicsUnit.Pixel);
			graphics.Dispose();
			this.imageList1.Images[this.listView1.Items[(int)this.labelTag.Tag].ImageIndex] = image;
			this.listView1.Refresh();
		}
    /// <summary>
    /// Drag start for the text label. The cursor is taken in screen coordinates because the label
    /// itself moves under the cursor, so its client coordinates would shift on every move.
    /// </summary>
    private void labelwz_MouseDown(object sender, MouseEventArgs e)
		{
			this.wzpoint = this.labelwz.PointToScreen(e.Location);
			this.wzlabelpoint = this.labelwz.Location;
			this.wzMouseDown = true;
		}

		private void labelwz_MouseMove(object sender, MouseEventArgs e)
		{
			Point location = this.labelwz.PointToScreen(e.Location);
			if (this.wzMouseDown)
			{
				// Label location is its start location plus the cursor's screen displacement.
				// Pressed at screen (300,200) with the label at (10,10), a cursor at (320,215)
				// puts the label at (30,25).
				this.labelwz.Location = new Point(this.wzlabelpoint.X - (this.wzpoint.X - location.X), this.wzlabelpoint.Y - (this.wzpoint.Y - location.Y));
			}
		}

		private void labelwz_MouseUp(object sender, MouseEventArgs e)
		{
			this.wzMouseDown = false;
		}

		private void labelwz_MouseLeave(object sender, EventArgs e)
		{
			// Leaving the label also ends the drag, so a fast move off its edge doesn't leave it
			// stuck following the cursor.
			this.wzMouseDown = false;
		}

		private void buttoncolor_Click(object sender, EventArgs e)
		{
			if (this.colorDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				this.buttoncolor.BackColor = this.colorDialog1.Color;
			}
		}

		private void linkLabel3_MouseClick(object sender, MouseEventArgs e)
		{
			// Parenting the label to picEdit makes its Location relative to the picture box rather
			// than to the tab page.
			this.labelwz.Location = new Point(5, 5);
			this.picEdit.Controls.Add(this.labelwz);
		}

		private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// tab1select still holds the tab being left. If that was tab 1, 2 or 3, the user is
			// asked whether to commit that overlay. The commit handlers reset tab1select to -1.
			if (this.tab1select == 1 && MessageBox.Show("您编辑的文字确定加入动图中吗？", "绘图提示", MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.OK)
			{
				this.buttonwz_Click(this, new EventArgs());
			}
			if (this.tab1select == 2 && MessageBox.Show("您选的图像确定加入动图中吗？", "绘图提示", MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.OK)
			{
				this.buttonDimg_Click(this, new EventArgs());
			}
			if (this.tab1select == 3 && MessageBox.Show("您选的手绘确定加入动图中吗？", "绘图提示", MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.OK)
			{
				this.buttonDrawline_Click(this, new EventArgs());
			}
			// Only the overlay of the newly selected tab is shown; tab 0 hides all three.
			if (this.tabControl1.SelectedIndex == 0)
			{
				this.tab1select = 0;
				this.labelwz.Visible = false;
				this.pictureBoxT.Visible = false;
				this.pictureBoxdraw.Visible = false;
			}
			if (this.tabControl1.SelectedIndex == 1)
			{
				this.tab1select = 1;
				this.labelwz.Visible = true;
				this.pictureBoxT.Visible = false;
				this.pictureBoxdraw.Visible = false;
			}
			if (this.tabControl1.SelectedIndex == 2)
			{
				this.tab1select = 2;
				this.pictureBoxT.Visible = true;
				this.labelwz.Visible = false;
				this.pictureBoxdraw.Visible = false;
			}
			if (this.tabControl1.SelectedIndex == 3)
			{
				this.tab1select = 3;
				this.labelwz.Visible = false;
				this.pictureBoxT.Visible = false;
				// The layer is parented to picEdit at (0,0) and sized to cover it, so layer
				// coordinates equal picEdit coordinates. buttonDrawline_Click relies on this when
				// it draws the layer at the origin.
				this.picEdit.Controls.Add(this.pictureBoxdraw);
				this.pictureBoxdraw.Location = new Point(0, 0);
				this.pictureBoxdraw.Width = this.picEdit.Width;
				this.pictureBoxdraw.Height = this.picEdit.Height;
				this.pictureBoxdraw.Visible = true;
			}
		}

		private void linkLabel3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Same reset as linkLabel3_MouseClick; running it twice has no further effect.
			this.labelwz.Location = new Point(5, 5);
			this.picEdit.Controls.Add(this.labelwz);
		}

		private void linkLabel4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Puts the picture overlay back as a 100 by 100 box at (5,5) and keeps its image.
			this.pictureBoxT.Location = new Point(5, 5);
			this.pictureBoxT.Width = 100;
			this.pictureBoxT.Height = 100;
			this.pictureBoxT.Refresh();
			this.picEdit.Refresh();
		}

		private void buttonOpenimg_Click(object sender, EventArgs e)
		{
			// Switching to the picture tab first runs tabControl1_SelectedIndexChanged, which may
			// prompt to commit another overlay before the file dialog opens.
			this.tabControl1.SelectedIndex = 2;
			if (this.openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				try
				{
					this.pictureBoxT.Image = Image.FromFile(this.openFileDialog1.FileName);
				}
				catch (Exception)
				{
					MessageBox.Show("您选择的文件不是图像文件，导入失败。", "图像错误提示");
				}
			}
		}

		/// <summary>
		/// A press decides between moving and resizing. Within 5 px of the left or top edge, or
		/// within 8 px of the right or bottom edge, it sets a resize flag and clears picTdown. With
		/// Width 100, e.X from 92 up gives e.X + 9 &gt; 100, so it resizes right. A corner sets two
		/// flags.
		/// </summary>
		private void pictureBoxT_MouseDown(object sender, MouseEventArgs e)
		{
			this.picTdown = true;
			this.picTStartPoint = this.pictureBoxT.Location;
			this.picTDownPoint = this.pictureBoxT.PointToScreen(e.Location);
			this.picTStartWidth = this.pictureBoxT.Width;
			this.picTStartHeight = this.pictureBoxT.Height;
			if (e.X < 5)
			{
				this.Cursor = Cursors.SizeWE;
				this.resizeLeft = true;
				this.picTdown = false;
			}
			if (e.X + 9 > this.pictureBoxT.Width)
			{
				this.Cursor = Cursors.SizeWE;
				this.resizeRight = true;
				this.picTdown = false;
			}
			if (e.Y < 5)
			{
				this.Cursor = Cursors.SizeNS;
				this.resizeTop = true;
				this.picTdown = false;
			}
			if (e.Y + 9 > this.pictureBoxT.Height)
			{
				this.Cursor = Cursors.SizeNS;
				this.resizeBottom = true;
				this.picTdown = false;
			}
			// Corner cursors override the single-axis ones: top-left and bottom-right get NWSE,
			// bottom-left and top-right get NESW.
			if (e.X < 5 && e.Y < 5 || e.X + 9 > this.pictureBoxT.Width && e.Y + 9 > this.pictureBoxT.Height)
			{
				this.Cursor = Cursors.SizeNWSE;
			}
			if (e.X < 5 && e.Y + 9 > this.pictureBoxT.Height || e.Y < 5 && e.X + 9 > this.pictureBoxT.Width)
			{
				this.Cursor = Cursors.SizeNESW;
			}
		}

		private void pictureBoxT_MouseMove(object sender, MouseEventArgs e)
		{
			// Every position is worked out from the values captured at MouseDown rather than added
			// up step by step, so no rounding drift builds up during a drag.
			Point location = this.pictureBoxT.PointToScreen(e.Location);
			if (this.picTdown)
			{
				this.pictureBoxT.Location = new Point(this.picTStartPoint.X + location.X - this.picTDownPoint.X, this.picTStartPoint.Y + location.Y - this.picTDownPoint.Y);
			}
			// These cursor checks run on hover too, with no button pressed, using the same edge
			// zones as MouseDown.
			if (e.X < 5 || e.X + 9 > this.pictureBoxT.Width)
			{
				this.Cursor = Cursors.SizeWE;
			}
			if (e.Y < 5 || e.Y + 9 > this.pictureBoxT.Height)
			{
				this.Cursor = Cursors.SizeNS;
			}
			if (e.X < 5 && e.Y < 5 || e.X + 9 > this.pictureBoxT.Width && e.Y + 9 > this.pictureBoxT.Height)
			{
				this.Cursor = Cursors.SizeNWSE;
			}
			if (e.X < 5 && e.Y + 9 > this.pictureBoxT.Height || e.Y < 5 && e.X + 9 > this.pictureBoxT.Width)
			{
				this.Cursor = Cursors.SizeNESW;
			}
			if (this.resizeLeft)
			{
				// Left and top resizes also move the box by the same delta so the opposite edge
				// stays put. With picTStartWidth = 100, dragging left 20 px gives width 120 and X - 20.
				this.pictureBoxT.Width = this.picTStartWidth - location.X + this.picTDownPoint.X;
				this.pictureBoxT.Location = new Point(this.picTStartPoint.X + location.X - this.picTDownPoint.X, this.picTStartPoint.Y);
			}
			if (this.resizeRight)
			{
				// Width grows by the cursor's horizontal movement. With a start width of 100, a
				// drag 30 px right gives 130.
				this.pictureBoxT.Width = this.picTStartWidth + location.X - this.picTDownPoint.X;
			}
			if (this.resizeTop)
			{
				this.pictureBoxT.Height = this.picTStartHeight - location.Y + this.picTDownPoint.Y;
				this.pictureBoxT.Location = new Point(this.picTStartPoint.X, this.picTStartPoint.Y + location.Y - this.picTDownPoint.Y);
			}
			if (this.resizeBottom)
			{
				this.pictureBoxT.Height = this.picTStartHeight + location.Y - this.picTDownPoint.Y;
			}
		}

		private void pictureBoxT_MouseUp(object sender, MouseEventArgs e)
		{
			this.picTdown = false;
			this.resizeLeft = false;
			this.resizeRight = false;
			this.resizeTop = false;
			this.resizeBottom = false;
			this.Cursor = Cursors.Default;
			// With keep-aspect on, one side is kept and the other is grown to match the image.
			// Image 200x100 in a 100x100 box: the second test holds and Width becomes 2 * 100 =
			// 200. Image 100x200 in a 100x100 box: the first test sets Height to 200, then the
			// second recomputes the same Width of 100.
			if (this.checkBoximg.Checked && this.pictureBoxT.Image != null)
			{
				if ((float)this.pictureBoxT.Image.Width / this.pictureBoxT.Image.Height < (float)this.pictureBoxT.Width / this.pictureBoxT.Height)
				{
					this.pictureBoxT.Height = (int)((float)this.pictureBoxT.Image.Height / this.pictureBoxT.Image.Width * this.pictureBoxT.Width);
				}
				if ((float)this.pictureBoxT.Image.Width / this.pictureBoxT.Image.Height >= (float)this.pictureBoxT.Width / this.pictureBoxT.Height)
				{
					this.pictureBoxT.Width = (int)((float)this.pictureBoxT.Image.Width / this.pictureBoxT.Image.Height * this.pictureBoxT.Height);
				}
			}
		}

		private void pictureBoxT_MouseLeave(object sender, EventArgs e)
		{
			// Same reset as MouseUp, but without the aspect correction.
			this.picTdown = false;
			this.resizeLeft = false;
			this.resizeRight = false;
			this.resizeTop = false;
			this.resizeBottom = false;
			this.Cursor = Cursors.Default;
		}

		private void checkBoximg_CheckedChanged(object sender, EventArgs e)
		{
			if (this.checkBoximg.Checked)
			{
				// Zoom keeps the image's aspect ratio inside the box; StretchImage fills the box
				// and distorts the image.
				this.pictureBoxT.SizeMode = PictureBoxSizeMode.Zoom;
				return;
			}
			this.pictureBoxT.SizeMode = PictureBoxSizeMode.StretchImage;
		}

		private void buttonfullimg_Click(object sender, EventArgs e)
		{
			this.pictureBoxT.Location = new Point(0, 0);
			this.pictureBoxT.Width = this.picEdit.Width;
			this.pictureBoxT.Height = this.picEdit.Height;
		}

		private void buttonDimg_Click(object sender, EventArgs e)
		{
			// tab1select is cleared before the null check, so even an empty commit stops the next
			// tab change from prompting.
			this.tab1select = -1;
			if (this.pictureBoxT.Image == null)
			{
				return;
			}
			// picEdit.Image is the frame object taken from motoimage, so drawing into it changes
			// the stored frame itself. The overlay's Location and Size in picEdit coordinates are
			// used as the target rectangle.
			Graphics graphics = Graphics.FromImage(this.picEdit.Image);
			Rectangle rectangle = new Rectangle(this.pictureBoxT.Location, this.pictureBoxT.Size);
			graphics.DrawImage(this.pictureBoxT.Image, rectangle, new Rectangle(0, 0, this.pictureBoxT.Image.Width, this.pictureBoxT.Image.Height), GraphicsUnit.Pixel);
			graphics.Dispose();
			this.picEdit.Refresh();
			this.refreshListView();
			if (this.checkBoxPIC.Checked)
			{
				// With N = numericUpDownPIC, cycle runs 1..2N and only cycle < N stamps. For N = 3
				// that stamps 2 frames, skips 4, then repeats. N = 0 stamps every following frame,
				// and N = 1 stamps none.
				int i = (int)this.labelTag.Tag + 1;
				int cycle = 1;
				// Later frames get the same target rectangle. They aren't shown in picEdit, so
				// each stamped one has its thumbnail rebuilt through refreshListViewW.
				for (int j = i; j < this.listView1.Items.Count; j++)
				{
					if (cycle > (int)this.numericUpDownPIC.Value * 2)
					{
						cycle = 1;
					}
					if (cycle < (int)this.numericUpDownPIC.Value || (int)this.numericUpDownPIC.Value == 0 )
					{
						graphics = Graphics.FromImage(this.motoimage[j]);
						graphics.DrawImage(this.pictureBoxT.Image, rectangle, new Rectangle(0, 0, this.pictureBoxT.Image.Width, this.pictureBoxT.Image.Height), GraphicsUnit.Pixel);
						graphics.Dispose();
						this.refreshListViewW(j);
					}
					cycle++;
				}
			}
		}

		private void buttonDL_Click(object sender, EventArgs e)
		{
			// picdraw selects the tool: 1 line, 2 rectangle, 3 arrow, 4 ellipse, 5 freehand, 6
			// eraser. The label names the tool.
			this.labelDrawS.Text = "绘制直线到透明层。";
			this.picdraw = 1;
		}

		private void picEdit_MouseDown(object sender, MouseEventArgs e)
		{
			// Records the drag anchor. drawstart gates MouseMove and MouseUp, so moves without a
			// press draw nothing.
			this.drawstartp = e.Location;
			this.drawstart = true;
		}

		private void picEdit_MouseMove(object sender, MouseEventArgs e)
		{
			if (!this.drawstart)
			{
				return;
			}
			// picEdit.Refresh also repaints its child layer, which wipes the previous preview.
			// Shapes 1 to 4 are then drawn only on the screen through CreateGraphics and reach the
			// layer image at MouseUp.
			this.picEdit.Refresh();
			Graphics graphics = this.pictureBoxdraw.CreateGraphics();
			Pen pen = new Pen(this.buttoncolor2.BackColor);
			pen.Width = (int)this.numericUpDownLine.Value;
			if (this.picdraw == 1)
			{
				graphics.DrawLine(pen, this.drawstartp, e.Location);
			}
			if (this.picdraw == 2)
			{
				Rectangle rect = this.recget(e);
				graphics.DrawRectangle(pen, rect);
			}
			if (this.picdraw == 3)
			{
				pen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
				System.Drawing.Drawing2D.AdjustableArrowCap customEndCap = new System.Drawing.Drawing2D.AdjustableArrowCap(6f, 6f, true);
				pen.CustomEndCap = customEndCap;
				graphics.DrawLine(pen, this.drawstartp, e.Location);
			}
			if (this.picdraw == 4)
			{
				Rectangle rect2 = this.recget(e);
				graphics.DrawEllipse(pen, rect2);
			}
			// Freehand writes straight into the layer bitmap and moves the anchor each time, so
			// segments chain into one stroke.
			if (this.picdraw == 5)
			{
				graphics.Dispose();
				graphics = Graphics.FromImage(this.pictureBoxdraw.Image);
				graphics.DrawLine(pen, this.drawstartp, e.Location);
				this.drawstartp = e.Location;
			}
			// The eraser clears pixels on drawLayer along lines through the cursor, as long as the
			// line width. The white square is only an on-screen cursor outline.
			if (this.picdraw == 6)
			{
				// The outline is a square 2N wide centred on the cursor, where N is the line
				// width.
				Rectangle rect3 = new Rectangle(e.Location.X - (int)this.numericUpDownLine.Value, e.Location.Y - (int)this.numericUpDownLine.Value, (int)this.numericUpDownLine.Value * 2, (int)this.numericUpDownLine.Value * 2);
				pen.Color = Color.White;
				graphics.DrawRectangle(pen, rect3);
				for (int i = 0; i < this.numericUpDownLine.Value; i++)
				{
					// For each offset i from 0 to N-1, six points are cleared: two diagonal and
					// four along the axes. With width 3 that is 13 distinct pixels, since i = 0
					// gives the cursor pixel six times.
					foreach (Point point in new Point[] { new Point(e.Location.X - i, e.Location.Y - i), new Point(e.Location.X - i, e.Location.Y), new Point(e.Location.X, e.Location.Y - i), new Point(e.Location.X + i, e.Location.Y + i), new Point(e.Location.X + i, e.Location.Y), new Point(e.Location.X, e.Location.Y + i) })
					{
						// SetPixel throws outside the bitmap. Swallowing it for each pixel lets
						// erasing near an edge clear just the in-range pixels.
						try
						{
							this.drawLayer.SetPixel(point.X, point.Y, Color.FromArgb(0, 0, 0, 0));
						}
						catch (Exception)
						{
						}
					}
				}
			}
			pen.Dispose();
			graphics.Dispose();
		}

		private void picEdit_MouseUp(object sender, MouseEventArgs e)
		{
			if (!this.drawstart)
			{
				return;
			}
			// Commits the shape into the layer bitmap, from the anchor to the release point.
			// Freehand adds its last segment here.
			Graphics graphics = Graphics.FromImage(this.pictureBoxdraw.Image);
			Pen pen = new Pen(this.buttoncolor2.BackColor);
			pen.Width = (int)this.numericUpDownLine.Value;
			// No eraser branch here, because erasing was already applied to drawLayer during the
			// moves.
			if (this.picdraw == 1)
			{
				graphics.DrawLine(pen, this.drawstartp, e.Location);
			}
			if (this.picdraw == 2)
			{
				Rectangle rect = this.recget(e);
				graphics.DrawRectangle(pen, rect);
			}
			if (this.picdraw == 3)
			{
				pen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
				System.Drawing.Drawing2D.AdjustableArrowCap customEndCap = new System.Drawing.Drawing2D.AdjustableArrowCap(6f, 6f, true);
				pen.CustomEndCap = customEndCap;
				graphics.DrawLine(pen, this.drawstartp, e.Location);
			}
			if (this.picdraw == 4)
			{
				Rectangle rect2 = this.recget(e);
				graphics.DrawEllipse(pen, rect2);
			}
			if (this.picdraw == 5)
			{
				graphics.DrawLine(pen, this.drawstartp, e.Location);
				this.drawstartp = e.Location;
			}
			// Refreshing shows the committed layer and clears the preview drawn on the screen.
			this.pictureBoxdraw.Refresh();
			pen.Dispose();
			graphics.Dispose();
			this.drawstart = false;
		}

		/// <summary>
		/// Turns anchor and cursor into a rectangle with non-negative width and height, whatever
		/// the drag direction. Anchor (50,40) and release (20,70) give (20,40,30,30).
		/// </summary>
		private Rectangle recget(MouseEventArgs e)
		{
			int x = 0;
			int y = 0;
			if (this.drawstartp.X > e.Location.X)
			{
				x = e.Location.X;
			}
			else
			{
				x = this.drawstartp.X;
			}
			if (this.drawstartp.Y > e.Location.Y)
			{
				y = e.Location.Y;
			}
			else
			{
				y = this.drawstartp.Y;
			}
			return new Rectangle(x, y, Math.Abs(e.Location.X - this.drawstartp.X), Math.Abs(e.Location.Y - this.drawstartp.Y));
		}

		private void buttonDrawline_Click(object sender, EventArgs e)
		{
			this.tab1select = -1;
			Graphics graphics = Graphics.FromImage(this.picEdit.Image);
			// The layer is drawn unscaled at the origin. It isn't cleared afterwards, so its
			// strokes stay until buttonClean_Click replaces the layer.
			graphics.DrawImage(this.pictureBoxdraw.Image, new Point(0, 0));
			graphics.Dispose();
			this.picEdit.Refresh();
			this.refreshListView();
		}

		private void buttoncolor2_Click(object sender, EventArgs e)
		{
			if (this.colorDialog2.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				this.buttoncolor2.BackColor = this.colorDialog2.Color;
			}
		}

		private void buttonRec_Click(object sender, EventArgs e)
		{
			this.labelDrawS.Text = "绘制方框到透明层。";
			this.picdraw = 2;
		}

		private void buttonJT_Click(object sender, EventArgs e)
		{
			this.labelDrawS.Text = "绘制箭头到透明层。";
			this.picdraw = 3;
		}

		private void buttonTy_Click(object sender, EventArgs e)
		{
			this.labelDrawS.Text = "绘制椭圆到透明层。";
			this.picdraw = 4;
		}

		private void buttonYq_Click(object sender, EventArgs e)
		{
			this.labelDrawS.Text = "绘制任意线到透明层。";
			this.picdraw = 5;
		}

		private void buttonClear_Click(object sender, EventArgs e)
		{
			this.labelDrawS.Text = "用橡皮擦去除透明层上的图。";
			this.picdraw = 6;
		}

		private void buttonClean_Click(object sender, EventArgs e)
		{
			// A new Bitmap is 32bpp ARGB and starts fully transparent. drawLayer is the same object
			// as the layer image, which is what lets the eraser act on the layer.
			this.drawLayer = new System.Drawing.Bitmap(this.picEdit.Image.Width, this.picEdit.Height);
			this.pictureBoxdraw.Image = this.drawLayer;
		}

		private void aferMake_Click(object sender, EventArgs e)
		{
		}

		private void listView1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// picEdit gets the stored frame object itself, not a copy. The label shows the 1-based
			// number, and Tag keeps the 0-based index that the other handlers cast back to int.
			if (((ListView)sender).FocusedItem.Index != -1)
			{
				this.picEdit.Image = this.motoimage[((ListView)sender).FocusedItem.Index];
				this.labelTag.Text = "选定编辑的帧：" + (((ListView)sender).FocusedItem.Index + 1).ToString();
				this.labelTag.Tag = ((ListView)sender).FocusedItem.Index;
			}
		}

		private void buttonDel_Click(object sender, EventArgs e)
		{
			if (this.listView1.FocusedItem != null && (int)this.labelTag.Tag != -1)
			{
				// The frame leaves both motoimage and listView1 at the same index, so the two stay
				// aligned. Its imageList1 slot is kept, so the ImageIndex values of the other
				// items still point at their own images.
				this.motoimage.RemoveAt((int)this.labelTag.Tag);
				this.listView1.Items.RemoveAt((int)this.labelTag.Tag);
			}
			this.listView1.Refresh();
			try
			{
				// Selects the item that moved into the deleted position. Deleting the last of 5
				// frames (index 4) makes Items[4] throw, and the catch then leaves no frame
				// selected.
				this.listView1.Items[(int)this.labelTag.Tag].Selected = true;
				this.listView1.Select();
				this.listView1.Items[(int)this.labelTag.Tag].Focused = true;
			}
			catch (Exception)
			{
				this.labelTag.Text = "选定编辑的帧：未选定";
				this.labelTag.Tag = -1;
			}
			if ((int)this.labelTag.Tag != -1)
			{
				// Reloads the view from the focused item so picEdit, Tag and the label name the
				// same frame.
				this.picEdit.Image = this.motoimage[this.listView1.FocusedItem.Index];
				this.labelTag.Text = "选定编辑的帧：" + (this.listView1.FocusedItem.Index + 1).ToString();
				this.labelTag.Tag = this.listView1.FocusedItem.Index;
			}
			this.label21.Text = "总帧数：" + this.listView1.Items.Count;
		}

		private void buttonInsert_Click(object sender, EventArgs e)
		{
			if ((int)this.labelTag.Tag != -1)
			{
				// Sorting compares item texts. The zero-padding to four digits keeps text order
				// the same as frame order up to 9999.
				this.listView1.Sorting = SortOrder.Ascending;
			 	// A new Bitmap is transparent. Unless checkBoxLVBG is checked, it is filled with
			 	// white.
			 	Image image = new Bitmap (this.picEdit.Image.Width, this.picEdit.Image.Height);
				if (!this.checkBoxLVBG.Checked)
				{
					Graphics graphics = Graphics.FromImage(image);
					Rectangle rect = new Rectangle(0, 0, this.picEdit.Image.Width, this.picEdit.Image.Height);
					System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(Color.White);
					graphics.FillRectangle(brush, rect);
					graphics.Dispose();
				}
				this.motoimage.Insert((int)this.labelTag.Tag, image);
				ListViewItem listViewItem = new ListViewItem
				{
					Text = ((int)this.labelTag.Tag+1).ToString().PadLeft(4, '0')
				};
				// The thumbnail goes into a new slot at the end of the image list, so ImageIndex
				// need not match the item's position.
				this.imageList1.Images.Add(image);
				listViewItem.ImageIndex = this.imageList1.Images.Count - 1;
				// Renumbering runs before the insert. With Tag 2 the new item reads "0003", and
				// the old item at index 2 becomes "0004".
				for (int i = (int)this.labelTag.Tag; i < this.listView1.Items.Count; i++)
				{
					this.listView1.Items[i].Text = (i + 2).ToString().PadLeft(4, '0');
				}
				this.listView1.Items.Insert((int)this.labelTag.Tag, listViewItem);
				// The frame being edited moved down one place, so the selection follows it.
				this.labelTag.Tag = (int)this.labelTag.Tag + 1;
				this.labelTag.Text = "选定编辑的帧：" + ((int)this.labelTag.Tag + 1).ToString();
				this.listView1.Refresh();
			}
			this.label21.Text = "总帧数：" + this.listView1.Items.Count;
		}

		private void button2_Click(object sender, EventArgs e)
		{
			// Appends a blank frame at the end, using the same white-fill rule as
			// buttonInsert_Click, and numbers it one past the current count.
			Image image = new Bitmap(this.picEdit.Image.Width, this.picEdit.Image.Height);
			if (!this.checkBoxLVBG.Checked)
			{
				Graphics graphics = Graphics.FromImage(image);
				Rectangle rect = new Rectangle(0, 0, this.picEdit.Image.Width, this.picEdit.Image.Height);
				System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(Color.White);
				graphics.FillRectangle(brush, rect);
				graphics.Dispose();
			}
			this.motoimage.Add(image);
			ListViewItem listViewItem = new ListViewItem();
			this.imageList1.Images.Add(image);
			listViewItem.ImageIndex = this.imageList1.Images.Count - 1;
			listViewItem.Text = (this.listView1.Items.Count + 1).ToString().PadLeft(4, '0');
			this.listView1.Items.Add(listViewItem);
			this.listView1.Refresh();
			this.label21.Text = "总帧数：" + this.listView1.Items.Count;
		}

		private void numericUpDownFPS2_ValueChanged(object sender, EventArgs e)
		{
			this.workFps = (int)this.numericUpDownFPS2.Value;
		}

		private void buttonCopy_Click(object sender, EventArgs e)
		{
			Clipboard.SetImage(this.picEdit.Image);
		}

		private void buttonPaste_Click(object sender, EventArgs e)
		{
			if (Clipboard.GetImage() == null)
			{
				return;
			}
			Graphics graphics = Graphics.FromImage(this.picEdit.Image);
			Rectangle rectangle = new Rectangle(new Point(0, 0), this.picEdit.Size);
			// Stretches the clipboard image over picEdit's client size, drawing it into the stored
			// frame. Each Clipboard.GetImage call reads the clipboard again.
			graphics.DrawImage(Clipboard.GetImage(), rectangle, new Rectangle(0, 0, Clipboard.GetImage().Width, Clipboard.GetImage().Height), GraphicsUnit.Pixel);
			graphics.Dispose();
			this.picEdit.Refresh();
			this.refreshListView();
		}

		private void buttonPaste2_Click(object sender, EventArgs e)
		{
			if (Clipboard.GetImage() == null)
			{
				return;
			}
			// The clipboard is checked before the tab switch, so an empty clipboard leaves the tab
			// as it is. buttonPraste_Click switches first.
			this.pictureBoxT.Image = Clipboard.GetImage();
			this.tabControl1.SelectedIndex = 2;
		}

		private void buttonPraste_Click(object sender, EventArgs e)
		{
			this.tabControl1.SelectedIndex = 2;
			if (Clipboard.GetImage() == null)
			{
				return;
			}
			this.pictureBoxT.Image = Clipboard.GetImage();
		}

		private void buttonReturn_Click(object sender, EventArgs e)
		{
			this.tabControl1.SelectedIndex = 0;
		}

		private void buttonREG_Click(object sender, EventArgs e)
		{
			// Both branches show f4 on top; only the Tag differs, "noreg" when softpb is 0 and
			// "reg" otherwise.
			if (this.softpb == 0)
			{
				this.f4.Tag = "noreg";
				this.f4.Show();
				this.f4.StartPosition = FormStartPosition.CenterScreen;
				this.f4.TopMost = true;
				return;
			}
			this.f4.Tag = "reg";
			this.f4.Show();
			this.f4.StartPosition = FormStartPosition.CenterScreen;
			this.f4.TopMost = true;
		}

		private void buttonEditGIF_Click(object sender, EventArgs e)
		{
			if (this.openFileDialogGIF.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				this.gifpath = this.openFileDialogGIF.FileName;
				try
				{
					// The old frames are cleared before the worker starts refilling motoimage. The
					// decode runs on the worker, so its errors don't reach this catch; the catch
					// only covers the calls made here, such as RunWorkerAsync on a worker that is
					// still busy.
					this.motoimage.Clear();
					this.listView1.Clear();
					this.progressBarRead.Value = 20;
					this.groupBoxRead.Visible = true;
					this.backgroundWorkerRead.RunWorkerAsync();
					this.numericUpDownFPS2.Value = this.workFps;
				}
				catch (Exception)
				{
					MessageBox.Show("您选择的文件不是Gif动画文件，导入失败。", "图像错误提示");
				}
			}
		}

		private void buttonNew_Click(object sender, EventArgs e)
		{
			this.fss.TopMost = true;
			this.fss.WindowState = FormWindowState.Normal;
			// Opens fss in its "new" mode, normal and topmost.
			this.fss.Tag = "new";
			this.fss.Text = "请确定您要生成的动图大小";
			this.fss.Show();
		}

		private void button4_Click(object sender, EventArgs e)
		{
			this.tabControl1.SelectedIndex = 0;
		}

		private void button3_Click(object sender, EventArgs e)
		{
			this.tabControl1.SelectedIndex = 0;
		}

		private void comboBoxFONTType_SelectedIndexChanged(object sender, EventArgs e)
		{
			labelWriteString();
		}
		/// <summary>
		/// Rebuilds the label font from the family name, the size and a style index from 0 to 4.
		/// Any other index leaves the font unchanged. Convert.ToInt32 rounds the decimal size.
		/// </summary>
		private void labelWriteString()
		{
			this.labelwz.ForeColor = this.buttonFontColor.BackColor;
			if (this.comboBoxFontSty.SelectedIndex == 0)
			{
				this.labelwz.Font = new System.Drawing.Font(this.comboBoxFONTType.Text,
					Convert.ToInt32(this.numericUpDownfont.Value), FontStyle.Regular);
			}
			if (this.comboBoxFontSty.SelectedIndex == 1)
			{
				this.labelwz.Font = new System.Drawing.Font(this.comboBoxFONTType.Text,
					Convert.ToInt32(this.numericUpDownfont.Value), FontStyle.Bold);
			}
			if (this.comboBoxFontSty.SelectedIndex == 2)
			{
				this.labelwz.Font = new System.Drawing.Font(this.comboBoxFONTType.Text,
					Convert.ToInt32(this.numericUpDownfont.Value), FontStyle.Italic);
			}
			if (this.comboBoxFontSty.SelectedIndex == 3)
			{
				this.labelwz.Font = new System.Drawing.Font(this.comboBoxFONTType.Text,
					Convert.ToInt32(this.numericUpDownfont.Value), FontStyle.Underline);
			}
			if (this.comboBoxFontSty.SelectedIndex == 4)
			{
				this.labelwz.Font = new System.Drawing.Font(this.comboBoxFONTType.Text,
					Convert.ToInt32(this.numericUpDownfont.Value), FontStyle.Strikeout);
			}
		}

		private void buttonFontColor_Click(object sender, EventArgs e)
		{
			if (this.colorDialog3.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				this.buttonFontColor.BackColor = this.colorDialog3.Color;
				this.labelwz.ForeColor = this.buttonFontColor.BackColor;
			}
		}

		private void numericUpDownfont_ValueChanged(object sender, EventArgs e)
		{
			labelWriteString();
		}

		private void comboBoxFontSty_SelectedIndexChanged(object sender, EventArgs e)
		{
			labelWriteString();
		}

		private void buttonDelreg_Click(object sender, EventArgs e)
		{
			// Resets the three stored settings and writes them to the user's settings store.
			Settings.Default.service = "0";
			Settings.Default.ccpu = "0";
			Settings.Default.times = 300;
			Settings.Default.Save();
		}

		private void buttonRemove_Click(object sender, EventArgs e)
		{
			this.pictureBoxT.Image = null;
		}

		private void tabPageCap_Click(object sender, EventArgs e)
		{
		}

		private void buttonEgif_Click(object sender, EventArgs e)
		{
			if (this.motoimage != null && this.motoimage.Count > 0)
			{
				// Selecting the tab that is already showing raises no SelectedIndexChanged, so
				// the editor is refilled here.
				if (this.tabControlMain.SelectedIndex == 1)
				{
					this.tabControlMain_SelectedIndexChanged(this, new EventArgs());
				}
				this.tabControlMain.SelectedIndex = 1;
				return;
			}
			buttonNew_Click(this, new EventArgs());
		}

		private void buttonTool_Click(object sender, EventArgs e)
		{
		}

		private void listView2_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (((ListView)sender).FocusedItem.Index != -1)
			{
				// Loads the overlay image from the file path kept in the focused item's Tag.
				this.pictureBoxT.Image = Image.FromFile(((ListView)sender).FocusedItem.Tag.ToString());
			}
		}

		private void buttonRoate_Click(object sender, EventArgs e)
		{
			if (this.pictureBoxT.Image == null)
			{
				return;
			}
			// RotateFlip changes the image object in place, so the overlay shows the rotated image
			// after the refresh.
			this.pictureBoxT.Image.RotateFlip(RotateFlipType.Rotate270FlipNone);
			this.pictureBoxT.Refresh();
		}

		private void buttonXCHANGE_Click(object sender, EventArgs e)
		{
			if (this.pictureBoxT.Image == null)
			{
				return;
			}
			this.pictureBoxT.Image.RotateFlip(RotateFlipType.RotateNoneFlipX);
			this.pictureBoxT.Refresh();
		}

		private void buttonSize_Click(object sender, EventArgs e)
		{
			// Fixes the edit area at 300 px high and resizes the drawing layer to keep covering
			// it.
			this.picEdit.Height = 300;
			this.pictureBoxdraw.Width = this.picEdit.Width;
			this.pictureBoxdraw.Height = this.picEdit.Height;
		}

		private void buttonSize_Click_1(object sender, EventArgs e)
		{
			this.fss.Show();
		}

		private void backgroundWorkerRead_DoWork(object sender, DoWorkEventArgs e)
		{
			// Runs on the worker thread. The first frame's delay sets the rate: 100 gives 10 fps,
			// and a delay of 0 is taken as 200, giving 5 fps.
			this.processRateRead = 10;
			MethodInvoker method = new MethodInvoker(this.processbarR);
			soldaTec.GifDecoder gifDecoder = new soldaTec.GifDecoder();
			gifDecoder.Read(this.gifpath);
			int delay = gifDecoder.GetDelay(0);
			if (delay == 0)
			{
				delay = 200;
			}
			this.workFps = 1000 / delay;
			int frameCount = gifDecoder.GetFrameCount();
			for (int i = 0; i < frameCount; i++)
			{
				this.processRateRead = 50;
				// Frames are appended to motoimage from this thread. BeginInvoke posts processbarR
				// to the UI thread without waiting. Progress for frame i of n is (i*100+50)/n, so
				// 4 frames give 12, 37, 62 and 87.
				this.motoimage.Add(gifDecoder.GetFrame(i));
				this.processRateRead = (i * 100 + 50) / frameCount;
				method = new MethodInvoker(this.processbarR);
				base.BeginInvoke(method);
			}
		}
	}
}
