/*
 * Tests three of the program's controls: ComboBoxEx mapping display texts to values,
 * NumericUpDownEx accepting typed text and stepping, and the two buttons of the Messages dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace JalriMex.Tests.Controls
{
    [Collection("UI")]
    public class ChoiceTests
    {
        [Fact]
        public void ComboBoxEx_value_follows_the_chosen_display_text_and_waits_for_its_items()
        {
            Ui.Run(() =>
            {
                var combo = new ComboBoxEx();
                // Value is set before Items exists; once the items arrive, the display text
                // follows value 2.
                combo.Value = 2;
                combo.Items = new Dictionary<string, object> { { "宝士杰", 1 }, { "汉朔", 2 } };
                Assert.Equal("汉朔", combo.DisplayText);

                var raised = 0;
                combo.TextValueChanged += (o, e) => raised++;
                // The inner combo box is found by name among the nested controls and driven as a
                // user would drive it.
                var list = (ComboBox)combo.Controls.Find("cboText", true).Single();
                list.SelectedItem = "宝士杰";
                Assert.Equal(1, combo.Value);
                Assert.Equal(1, raised);

                combo.Value = "3";
                // No item holds the string "3" as its value, so Value becomes null.
                Assert.Null(combo.Value);
            });
        }

        [Fact]
        public void NumericUpDownEx_keeps_partial_entries_and_steps_below_zero()
        {
            Ui.Run(() =>
            {
                // Minimum -1000, as the designers' X/Y boxes have it.
                var number = new NumericUpDownEx();
                var text = number.Controls.Find("txtText", true).Single();
                foreach (var typed in new[] { "-", "1." })
                {
                    // A lone minus sign and a number ending in a point are kept as typed rather
                    // than rejected.
                    text.Text = typed;
                    Assert.Equal(typed, text.Text);
                }

                number.Value = 0;
                // A click on btn2 steps down by one, from 0 to -1.
                Ui.Call(number, "Label_Click", Ui.Field<Label>(number, "btn2"), EventArgs.Empty);
                Assert.Equal(-1m, number.Value);
            });
        }

        [Fact]
        public void Messages_confirm_returns_OK_and_cancel_returns_Cancel()
        {
            Ui.Run(() =>
            {
                foreach (var (button, expected) in new[] { ("btnConfirm", DialogResult.OK), ("btnCancel", DialogResult.Cancel) })
                {
                    using (var msg = new Messages("确定删除吗？"))
                    {
                        // The button is clicked once the dialog shows, so ShowDialog returns
                        // without a user.
                        msg.Shown += (o, e) => ((LabelEx)msg.Controls.Find(button, true).Single()).PerformClick();
                        Assert.Equal(expected, msg.ShowDialog());
                    }
                }
            });
        }
    }
}
