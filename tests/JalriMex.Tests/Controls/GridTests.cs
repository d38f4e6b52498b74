/*
 * Tests DataGridViewEx.Fill. Columns come from the Property attributes of Row, and both the hide
 * list and a missing attribute hide a column. A click on a row toggles the check property of that
 * row's own object.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Model;
using Xunit;

namespace JalriMex.Tests.Controls
{
    [Collection("UI")]
    public class GridTests
    {
        /// <summary>
        /// Each Property Name becomes a column caption. id has no attribute, so its column is
        /// hidden, though its cell still holds the value.
        /// </summary>
        public class Row
        {
            [Property(Name = "序号", Width = 50, ReadOnly = true)]
            public int xh { get; set; }
            [Property(Name = "全选", ReadOnly = true)]
            public bool check { get; set; }
            [Property(Name = "名称")]
            public string mc { get; set; }
            [Property(Name = "条码")]
            public string barcode { get; set; }
            public string id { get; set; }
        }

        private static DataGridViewEx Shown(Form form, List<Row> rows, string hide)
        {
            var grid = new DataGridViewEx { Dock = DockStyle.Fill };
            form.Controls.Add(grid);
            grid.Fill(rows, false, null, null, null, hide);
            form.Show();
            // DoEvents runs the pending window messages after Show, before the assertions read the
            // grid.
            Application.DoEvents();
            return grid;
        }

        [Fact]
        public void Fill_shows_the_list_with_the_attribute_captions_and_hides_the_named_and_unnamed_columns()
        {
            Ui.Run(() =>
            {
                using (var form = new Form())
                {
                    // The hide list names barcode between commas. With id unnamed, the visible
                    // captions are 序号, 全选 and 名称.
                    var grid = Shown(form, new List<Row> { new Row { xh = 1, mc = "苹果", barcode = "690001", id = "a" } }, ",barcode,");
                    var visible = grid.dgv.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText).ToList();
                    Assert.Equal(new[] { "序号", "全选", "名称" }, visible);
                    Assert.Equal(1, grid.dgv.Rows.Count);
                    Assert.Equal("a", grid.dgv.Rows[0].Cells["id"].Value);
                    // Fill binds a BindingList built over the rows.
                    Assert.IsType<BindingList<Row>>(grid.dgv.DataSource);
                }
            });
        }

        [Fact]
        public void A_click_on_a_row_ticks_its_model_and_a_second_click_unticks_it()
        {
            Ui.Run(() =>
            {
                using (var form = new Form())
                {
                    var rows = new List<Row> { new Row { xh = 1 }, new Row { xh = 2 } };
                    var grid = Shown(form, rows, null);
                    // Column 0, row 1 is the second row. The tick lands on rows[1] of the list
                    // passed in, so the grid works on the same objects.
                    grid.DataGridView_CellClick(grid.dgv, new DataGridViewCellEventArgs(0, 1));
                    Assert.True(rows[1].check);
                    Assert.False(rows[0].check);
                    grid.DataGridView_CellClick(grid.dgv, new DataGridViewCellEventArgs(0, 1));
                    Assert.False(rows[1].check);
                }
            });
        }
    }
}
