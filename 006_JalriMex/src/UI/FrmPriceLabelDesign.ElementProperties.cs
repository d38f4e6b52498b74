/*
 * Handlers for the price label designer's property panel. Clicking the empty canvas clears the
 * selection and shows the canvas properties. Label_ValueChanged fills the editors from the label
 * control it is given. Each editor handler then writes its value back to the selected label, which
 * is the LabelControl whose SelectLabel equals Global.SelectBackColor. ValChanged is set while the
 * editors are being filled, so editor handlers return early. CtlChanged is set while an editor
 * moves or resizes a label, so Label_ValueChanged returns early. Positions and sizes are converted
 * between millimetres and pixels with UI04._mmtopixels, and font sizes are scaled by
 * UI04._multiple.
 */
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using JalriMex.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;

namespace JalriMex.UI
{
	/// <summary>
	/// 商品主标签设计
	/// </summary>
	public partial class FrmPriceLabelDesign : FrmBase
	{
		#region 画布点击处理
		/// <summary>
		/// 画布空白处
		/// </summary>
		private void Canvas_Click(object sender, EventArgs e)
		{
			if (_lc != null)
			{
				_lc.Dispose();
				_lc = null;
			}
			// Shows only the canvas group (UI0503) and hides the label groups, so the panel
			// matches the empty selection.
			UI0503.Visible = true;
			UI0501.Visible = UI0502.Visible = UI0504.Visible = false;
			_Canvas.Focus();
			_Mlc.Remove();
			_Mlc.NotSelect();
			// Loads the canvas colour into its editor so the panel reflects the current canvas.
			labelBackColor.Back = _Canvas.BackColor;
			UI0500.Text = LTYPE.Canvas.ToDescription().ToLang();
		}
		#endregion

		#region 标签点击处理
		/// <summary>
		/// 选择上下左右
		/// </summary>
		private void Location_ValueChanged(object sender, EventArgs e)
		{
			// The arrow button's Tag carries the direction; any Keys value other than Up, Down or
			// Right falls into the final branch and is treated as Left.
			if (sender is Control control && control.Tag is Keys keys)
			{
				LabelControl labelControl = _Canvas.Controls.Find<LabelControl>().FirstOrDefault(t => t.SelectLabel == Global.SelectBackColor);
				if (labelControl == null) return;
				if (keys == Keys.Up)
				{
					// Video labels are docked to an edge instead of moved. When switching from a
					// side dock to a top or bottom dock, the height takes the old width so the
					// strip keeps its thickness; for example, Left at 80 px wide becomes Top at 80
					// px high.
					if (labelControl.LabelType == LTYPE.Video)
					{
						if (labelControl.Dock == DockStyle.Left || labelControl.Dock == DockStyle.Right) labelControl.Height = labelControl.Width;
						labelControl.Dock = DockStyle.Top;
					}
					else lblY.Value--;
				}
				else if (keys == Keys.Down)
				{
					if (labelControl.LabelType == LTYPE.Video)
					{
						if (labelControl.Dock == DockStyle.Left || labelControl.Dock == DockStyle.Right) labelControl.Height = labelControl.Width;
						labelControl.Dock = DockStyle.Bottom;
					}
					else lblY.Value++;
				}
				else if (keys == Keys.Right)
				{
					if (labelControl.LabelType == LTYPE.Video)
					{
						if (labelControl.Dock == DockStyle.Top || labelControl.Dock == DockStyle.Bottom) labelControl.Width = labelControl.Height;
						labelControl.Dock = DockStyle.Right;
					}
					else lblX.Value++;
				}
				else
				{
					if (labelControl.LabelType == LTYPE.Video)
					{
						if (labelControl.Dock == DockStyle.Top || labelControl.Dock == DockStyle.Bottom) labelControl.Width = labelControl.Height;
						labelControl.Dock = DockStyle.Left;
					}
					else lblX.Value--;
				}
			}
		}

		/// <summary>
		/// 标签坐标
		/// </summary>
		private void Location_NumericValueChanged(object sender, EventArgs e)
		{
			// Ignores changes that Label_ValueChanged makes while loading the selected label's
			// values.
			if (ValChanged) return;
			LabelControl lc = _Canvas.Controls.Find<LabelControl>().FirstOrDefault(t => t.SelectLabel == Global.SelectBackColor);
			if (lc == null) return;
			// CtlChanged makes Label_ValueChanged return early while this handler moves the label.
			CtlChanged= true;
			_Mlc.Remove();
			if (!(sender is NumericBoxEx value)) return;
			if (value.Equals(lblX))
			{
				// Whole millimetres are converted to pixels; with a ratio of 8, a value of 10 mm
				// sets Left to 80 px.
				lc.Left = MillimeterToPixel(Convert.ToInt32(value.Value));
			}
			else
			{
				lc.Top = MillimeterToPixel(Convert.ToInt32(value.Value));
			}
			CtlChanged = false;
		}

		/// <summary>
		/// 标签属性
		/// </summary>
		private void Label_ValueChanged(object o, EventArgs e)
		{
			if (CtlChanged) return;
			ValChanged = true;
			LabelControl lc = o as LabelControl;
			// The panel starts at 305 px and loses 40 px for each hidden row. A non-Label,
			// non-Video label selected by mouse ends at 305 - 40 - 40 = 225.
			UI0501.Height = 305;
			// Only a mouse selection rebuilds which rows are visible; other events just refresh
			// the values.
			if (e is MouseEventArgs)
			{
				_Canvas.Focus();
				UI0503.Visible = false;
				UI0501.Visible = UI0502.Visible = UI0504.Visible = true;
				foreach (Control ctl in UI0502.Controls)
				{
					if (ctl.Equals(UI050201)) continue;
					// A row is shown only when its Tag text contains the label type's name;
					// UI050201 is never touched here.
					ctl.Visible = ctl.Tag != null && ctl.Tag.ToString().Contains(lc.LabelType.ToString());
				}
				// Fits UI0502 to the lowest visible row plus a 10 px margin; it stays at 0 when no
				// row is visible.
				int height = UI0502.Controls.Find<Control>().Where(t => t.Visible && !t.Equals(UI050201)).OrderByDescending(t => t.Bottom).FirstOrDefault()?.Bottom ?? 0;
				UI0502.Height = height > 0 ? height + 10 : height;
				// The name row and UI0504 are only available for LTYPE.Label. UI0504.Tag keeps
				// ItemLabelId for UI0504_Click.
				bool flag = lc.LabelType == LTYPE.Label;
				UI0504.Visible = lblName.Visible = flag;
				UI0504.Tag = lc.ItemLabelId;
				lblName.Value = lc.Name;
				lblName.ReadOnly = !flag;
				lblName.Enabled = flag;
				if (!lblName.Visible) UI0501.Height -= 40;
			}
			if (_lc != null)
			{
				_lc.Dispose();
				_lc = null;
			}
			lblX.Value = PixelToMillimeter(Convert.ToInt32(lc.Location.X));
			lblY.Value = PixelToMillimeter(Convert.ToInt32(lc.Location.Y));
			// Fonts are stored scaled by _multiple, so the editor shows the unscaled size; with a
			// multiple of 2, a 24 px font shows as 12.
			lblFontSize.Value = Convert.ToInt32(lc.Font.Size / UI04._multiple);
			lblBold.Value = lc.Font.Style;
			lblAlignment.Value = lc.TextAlign;
			lblHeight.Value = PixelToMillimeter(Convert.ToInt32(lc.Height));
			lblWidth.Value = PixelToMillimeter(Convert.ToInt32(lc.Width));
			lblFamilyName.Value = lc.Font.FontFamily.Name;
			lblForeColor.Back = lc.ForeColor;
			lblBackColor.Back = lc.BackColor;
			lblVideoType.Checked = lc.VideoType;
			lblResource.Value = lc.ResourceId ?? "";
			if (lc.LabelType == LTYPE.Video) lblVideoType.Visible = true;
			else
			{
				UI0501.Height -= 40;
				lblVideoType.Visible = false;
			}
			labelEslColor.Visible = EditionConfig.STYPE == ESLTYPE.EPD;
			labelEslSize.Visible = Product.Type == PCLASS.ESL;
			// Text labels cannot be resized from the width or height boxes.
			lblWidth.Enabled = lblHeight.Enabled = lc.LabelType != LTYPE.Label;
			if (lc.LabelType == LTYPE.SerialNo)
			{
				// A SerialNo label regenerates its QR image from _SerialNoText at its current size
				// and angle each time it is selected.
				lc.BackgroundImage = Builder(BTYPE.QR_CODE, _SerialNoText, lc.Width, lc.Height, lc.Angle, 1, 3);
				lc.BackgroundImageLayout = ImageLayout.Stretch;
			}
			UI0500.Text = lc.LabelType.ToDescription().ToLang();

			if (lc.LabelType == LTYPE.Label)
			{
				// Brings the matching panel in UI03, whose Name equals the label's ItemLabelId,
				// into view.
				Panel panel = UI03.Controls.Find<Panel>().FirstOrDefault(t => t.Name == lc.ItemLabelId);
				if (panel != null)
				{
				    UI03.ScrollControlIntoView(panel);
				}
			}
			ValChanged = false;
		}
		private int PixelToMillimeter(float Pixel)
		{
			// Convert.ToInt32 rounds to the nearest integer, with halves going to even; with a
			// ratio of 8, 84 px is 10.5 mm and shows as 10.
			return Convert.ToInt32(Pixel / UI04._mmtopixels);
		}
		private int MillimeterToPixel(decimal Millimeter)
		{
			// The millimetre value is rounded to a whole number before scaling, so fractions are
			// dropped from the pixel result.
			return Convert.ToInt32(Convert.ToInt32(Millimeter) * UI04._mmtopixels);
		}
		#endregion

		#region 标签大小
		/// <summary>
		/// 标签大小
		/// </summary>
		private void LabelSize_NumericValueChanged(object sender, EventArgs e)
		{
			if (ValChanged) return;
			LabelControl lc = _Canvas.Controls.Find<LabelControl>(true).FirstOrDefault(t => t.SelectLabel == Global.SelectBackColor);
			if (lc == null) return;
			CtlChanged = true;
			_Mlc.Remove();
			if (!(sender is NumericBoxEx value)) return;
			if (value.Equals(lblHeight))
			{
				int height = MillimeterToPixel(Convert.ToInt32(value.Value));
				// Clamps the height so the label stays inside its parent. With a parent 400 px
				// high and Top at 350, a request of 80 px becomes 50.
				if (height > lc.Parent.Height - lc.Top) height = lc.Parent.Height - lc.Top;
				lc.Height = height;
			}
			else
			{
				int width = MillimeterToPixel(Convert.ToInt32(value.Value));
				// Clamps the width to the parent's right edge in the same way.
				if (width > lc.Parent.Width - lc.Left) width = lc.Parent.Width - lc.Left;
				lc.Width = width;
			}
			CtlChanged = false;
		}
		#endregion

		#region 画布大小
		/// <summary>
		/// 画布大小
		/// </summary>
		private void LblContainer_NumericValueChanged(object sender, EventArgs e)
		{
			// Canvas size has no ValChanged guard and no clamping; it follows the editor directly.
			if (!(sender is NumericBoxEx value) || _Canvas == null) return;
			if (sender.Equals(labelHeight))
			{
				_Canvas.Height = MillimeterToPixel(Convert.ToInt32(value.Value));
			}
			else
			{
				_Canvas.Width = MillimeterToPixel(Convert.ToInt32(value.Value));
			}
		}
		#endregion

		#region 标签字号
		/// <summary>
		/// 标签字号
		/// </summary>
		private void LblFontSize_NumericValueChanged(object sender, EventArgs e)
		{
			if (ValChanged) return;
			LabelControl lc = _Canvas.Controls.Find<LabelControl>().FirstOrDefault(t => t.SelectLabel == Global.SelectBackColor);
			// Converts the editor's size back to stored pixels by multiplying by _multiple,
			// keeping the family and style.
			if (lc != null) lc.Font = new Font(lc.Font.FontFamily, Convert.ToInt32(Convert.ToInt32(lblFontSize.Value) * UI04._multiple), lc.Font.Style, GraphicsUnit.Pixel);
		}
		#endregion

		#region 标签字体
		/// <summary>
		/// 标签字体
		/// </summary>
		private void LblFamilyName_TextValueChanged(object sender, EventArgs e)
		{
			if (ValChanged) return;
			LabelControl lc = _Canvas.Controls.Find<LabelControl>().FirstOrDefault(t => t.SelectLabel == Global.SelectBackColor);
			// Keeps the existing size, which is already scaled, and the style; only the family
			// changes.
			if (lc != null) lc.Font = new Font(lblFamilyName.Value.ToString(), lc.Font.Size, lc.Font.Style, GraphicsUnit.Pixel);
		}
		#endregion

		#region 标签对齐方式
		/// <summary>
		/// 标签对齐方式
		/// </summary>
		private void LblAlignment_Click(object sender, EventArgs e)
		{
			if (ValChanged) return;
			LabelControl lc = _Canvas.Controls.Find<LabelControl>().FirstOrDefault(t => t.SelectLabel == Global.SelectBackColor);
			if (lc != null) lc.TextAlign = lblAlignment.Value;
		}
		#endregion

		#region 标签加粗
		/// <summary>
		/// 标签加粗
		/// </summary>
		private void LblBold_Click(object sender, EventArgs e)
		{
			if (ValChanged) return;
			LabelControl lc = _Canvas.Controls.Find<LabelControl>().FirstOrDefault(t => t.SelectLabel == Global.SelectBackColor);
			if (lc != null) lc.Font = new Font(lc.Font.FontFamily, lc.Font.Size, lblBold.Value, GraphicsUnit.Pixel);
		}
		#endregion

		#region 图片资源选择

		private void LblResource_SelectClick(object sender, EventArgs e)
		{
			// Opens the resource picker preselected with the current id. A chosen Resource writes
			// its id into lblResource.
			using (FrmResources frm = AutoFac.Resolve<FrmResources>())
			{
				frm._id = lblResource.Value ?? "";
				frm.ValueChanged += (model, es) =>
				{
					if (model is Resource resource) lblResource.Value = resource.id;
				};
				frm.ShowDialog(this);
			}
		}
		#endregion

		#region 图片文件
		private void LblResource_TextBoxChanged(object sender, EventArgs e)
		{
			if (ValChanged) return;
			// Only Image labels take a resource; other selected types are ignored.
			LabelControl lc = _Canvas.Controls.Find<LabelControl>().FirstOrDefault(t => t.LabelType == LTYPE.Image && t.SelectLabel == Global.SelectBackColor);
			if (lc != null)
			{
				// Clears the text so only the stretched picture loaded from the resource file
				// shows.
				lc.Text = string.Empty;
				lc.ResourceId = lblResource.Value??"";
				lc.BackgroundImage = ConvertUtil.FileToBitmap(FileUtil.GetFile(lc.ResourceId)) ;
				lc.BackgroundImageLayout = ImageLayout.Stretch;
			}
		}
		#endregion

		#region 标签字色
		/// <summary>
		/// 标签字色
		/// </summary>
		private void LblForeColor_ColorChanged(object sender, EventArgs e)
		{
			if (ValChanged) return;
			LabelControl lc = _Canvas.Controls.Find<LabelControl>().FirstOrDefault(t => t.SelectLabel == Global.SelectBackColor);
			if (lc != null && sender != null)
			{
				// The colour arrives as the sender itself, not as the editor control.
				Color color = (Color)sender;
				lc.ForeColor = color;
			}
		}
		#endregion

		#region 标签底色
		/// <summary>
		/// 标签底色
		/// </summary>
		private void LblBackColor_ColorChanged(object sender, EventArgs e)
		{
			if (ValChanged) return;
			LabelControl lc = _Canvas.Controls.Find<LabelControl>().FirstOrDefault(t => t.SelectLabel == Global.SelectBackColor);
			if (lc != null && sender != null)
			{
				Color color = (Color)sender;
				lc.BackColor = color;
			}
		}
		#endregion

		#region 画布底色
		/// <summary>
		/// 画布底色
		/// </summary>
		private void LblCanvas_ColorChanged(object sender, EventArgs e)
		{
			// Canvas colour has no ValChanged guard, so loading the editor in Canvas_Click also
			// applies it.
			if (sender != null)
			{
				Color color = (Color)sender;
				_Canvas.BackColor = color;
			}
		}
		#endregion
		
		#region 商品标签
		
		private async void UI0504_Click(object sender, EventArgs e)
		{
			if (sender is LabelEx btn && btn.Tag != null)
			{
				// Tag holds the ItemLabelId stored in Label_ValueChanged. A template not yet in
				// _all_label must be saved first.
				Ts_LabelFormat _label = _all_label.FirstOrDefault(t => t.ID == btn.Tag.ToString());
				if (_label == null)
				{
					using (Messages m = new Messages("请保存后再修改商品模板".ToLang(), true, true))
					{
						m.ShowDialog(this);
					}
					return;
				}
				// A promotion template with an XtId can only be edited when a Standard template
				// sharing that XtId exists.
				if (_label.Mode == (int)GoodsLabelSelfMode.Promotion && !string.IsNullOrEmpty(_label.XtId))
				{
					Ts_LabelFormat mainLabel = _all_label.FirstOrDefault(t => t.XtId == _label.XtId && t.Mode == (int)GoodsLabelSelfMode.Standard);
					if (mainLabel == null)
					{
						using (Messages m = new Messages("未找到商品主模板".ToLang(), true, true))
						{
							m.ShowDialog(this);
						}
						return;
					}
				}
				// Templates owned by another master user are refused with the same save prompt.
				if (!string.IsNullOrEmpty(_label.IdMasterUser) && _label.IdMasterUser != LoginInfo.id_masteruser)
				{
					using (Messages m = new Messages("请保存后再修改商品模板".ToLang(), true, true))
					{
						m.ShowDialog(this);
					}
					return;
				}

				var frm = nav.FrmLabelDesign;
				// Takes the current design from GetLabel before opening the template designer.
				// _LabelModel is updated only after that dialog closes.
				_lm = await GetLabel();
				frm._PriceLabel = _lm;
				frm._LabelModel = _label;
				frm.ShowDialog(this);
				_LabelModel = _lm;
			}
		}
		#endregion

		#region 视频模式
		private void LblVideoType_CheckedChanged(object sender, EventArgs e)
		{
			if (ValChanged) return;
			LabelControl lc = _Canvas.Controls.Find<LabelControl>().FirstOrDefault(t => t.SelectLabel == Global.SelectBackColor);
			if (lc != null )
			{
				// Copies the video-mode checkbox onto the selected label; Label_ValueChanged shows
				// this box only for Video labels.
				lc.VideoType = lblVideoType.Checked;
			}
		}
		#endregion
	}
}
