/*
 * Provides a DataGridView column whose cells draw an integer percentage as a filled bar with a
 * text label instead of an image. The column installs the progress cell as its template.
 * GetFormattedValue gives the base class a shared blank bitmap, and Paint drops ContentForeground
 * when calling the base, so only background and borders come from the image column before the bar
 * and text are drawn.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Design;

namespace JalriMex.Utility
{
    /// <summary>
    /// 自定义DataGridView列，代表一个进度条的列
    /// </summary>
    public class DataGridViewProgressColumn : DataGridViewImageColumn
    {
        public DataGridViewProgressColumn()
        {
            this.CellTemplate = new DataGridViewProgressCell();
        }

        public class DataGridViewProgressCell : DataGridViewImageCell
        {
            private static Image emptyImage;
            static DataGridViewProgressCell()
            {//初始化空图片用于DataGridViewProgressCell的GetFormattedValue
                // Created once and shared by every cell, so formatting never allocates a new
                // image.
                emptyImage = new Bitmap(1, 1, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            }
            public DataGridViewProgressCell()
            {
                // Declares int as the value type, though Paint converts through Int16 and accepts
                // any value whose string form parses.
                this.ValueType = typeof(int);//设置进度条的值类型
            }
            /// <summary>
            /// When set and non-empty, replaces the percentage text; for example, a value of 40
            /// shows this text instead of 40%.
            /// </summary>
            public string ShowText { get; set; }
            //重载的GetFormattedValue，直接返回空图片
            protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
            {
                return emptyImage;
            }
            //重载的Paint事件，创建进度条
            protected override void Paint(Graphics g, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
               DataGridViewElementStates cellState, object value, object formattedValue, string errorText,
               DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle,
               DataGridViewPaintParts paintParts)
            {
                string str = Convert.ToString(value);
                // Null and empty values become 0; a string that does not parse as a 16-bit
                // integer, such as 12.5 or 40000, also falls back to 0 in the catch.
                if (str == "") str = "0";
                int int_v;
                try
                {
                    int_v = Convert.ToInt16(str);
                }
                catch
                {
                    int_v = 0;
                }
                // p is the value over 100: 40 gives 0.4 and a bar 0.4 × width − 1 pixels wide,
                // while 150 gives 1.5 and a bar wider than the cell.
                float p = int_v / 100f;//算出比值
                Brush gb = new SolidBrush(cellStyle.BackColor);//获取背景色
                Brush wb = new SolidBrush(cellStyle.ForeColor);//获取字体色
                // Must run before the bar and text, since the base fills the background and would
                // paint over them.
                base.Paint(g, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, ((paintParts & (~DataGridViewPaintParts.ContentForeground)) as DataGridViewPaintParts?).Value);//继承原有的绘制处理
                string vstr = int_v.ToString() + "%";
                if (!string.IsNullOrEmpty(ShowText)) vstr = ShowText;
                // Only a positive value draws the green bar. At zero or below only the text is
                // drawn, in the selection fore color when this row is the current row and
                // otherwise in the normal fore color. Text sits 30 px right of and 10 px below the
                // cell's top-left corner.
                if (p > 0)
                {
                    g.FillRectangle(new SolidBrush(Color.GreenYellow), cellBounds.X, cellBounds.Y //绘制进度条块
                       , Convert.ToInt32((p) * cellBounds.Width - 1), cellBounds.Height - 1);
                    g.DrawString(vstr//绘制进度条文字
                                   , cellStyle.Font, wb/*字体色*/, cellBounds.X + 30, cellBounds.Y + 10);
                }
                else
                {
                    if (DataGridView.CurrentRow != null && DataGridView.CurrentRow.Index == rowIndex)
                    {
                        g.DrawString(vstr//绘制进度条文字
                                     , cellStyle.Font, new SolidBrush(cellStyle.SelectionForeColor)/*字体色*/, cellBounds.X + 30, cellBounds.Y + 10);
                    }
                    else
                    {
                        g.DrawString(vstr//绘制进度条文字
                                     , cellStyle.Font, wb/*字体色*/, cellBounds.X + 30, cellBounds.Y + 10);
                    }
                }
            }
        }
    }
}
