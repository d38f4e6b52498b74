/*
 * Drives the label (LBL) and price-tag (ESL) designers and managers through their forms. Each test
 * opens a Session for an edition and account, resolves forms and business classes through it, and
 * makes the clicks and field changes with the Ui helper on a UI thread. It then reads the
 * templates back through ITs_LabelFormatBLL or the server's rows in session.Server. Designer adds
 * a handler that confirms a visible FrmPriceLabelAdd, and NewLabel clears the designer's model so
 * that dialog appears, then ticks item fields. Saves go through the non-public SaveLabel task,
 * waited on with Ui.Wait.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using JalriMex.IBLL;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using JalriMex.UI;
using Xunit;

namespace JalriMex.Tests.Templates
{
    /// <summary>
    /// The designers and the manager as a user works them: elements placed or moved on the canvas,
    /// the save as the save button runs it, and what the stand-in then hands back.
    /// </summary>
    public class DesignerTests
    {
        /// <summary>
        /// Runs a designer on a UI thread, where a user confirms each message box and the
        /// new-template dialog.
        /// </summary>
        static void Designer(Action work) => Ui.Run(() =>
        {
            // BtnConfirm_Click is called only while the dialog is visible, with no sender or event
            // arguments; the work runs after this handler is in place.
            Ui.Confirm(form => { if (form is FrmPriceLabelAdd && form.Visible) Ui.Call(form, "BtnConfirm_Click", null, null); });
            work();
        });

        /// <summary>A new label in the designer, with the item fields ticked as a user ticks them.</summary>
        static FrmLabelDesign NewLabel(params string[] codes)
        {
            // The form is shown before its model is cleared; a null model opens the new-template
            // dialog, which Designer's handler confirms.
            var frm = Session.Resolve<FrmLabelDesign>();
            frm.Show();
            frm._LabelModel = null;
            var fields = Ui.Field<FlowLayoutPanel>(frm, "UI02");
            // The item fields load after showing, so the loop waits until at least one exists.
            Assert.True(Ui.Until(() => fields.Controls.Count > 0));
            foreach (var code in codes)
            {
                // First throws if no box has the code, so a wrong code fails the test.
                var box = fields.Controls.OfType<RadioBoxEx>().First(c => c.Code == code);
                box.Checked = true;
                // The change handler is called with the box as sender, placing the field as a
                // user's tick would.
                Ui.Call(frm, "Checkbox_CheckedChanged", box, EventArgs.Empty);
            }
            return frm;
        }

        [Fact]
        public void LabelDesignerSavesThePlacedFields()
        {
            using (new Session(PTYPE.LBL, "lbl"))
            {
                Designer(() =>
                {
                    using (var frm = NewLabel("mc", "barcode"))
                    {
                        // The template's name is typed into its box before saving.
                        Ui.Field<TextBoxEx>(frm, "UI050302").Value = "货架标签";

                        // SaveLabel is not public and returns a task; Ui.Wait waits for it on the
                        // UI thread, and true means saved.
                        Assert.True(Ui.Wait((Task<bool>)Ui.Call(frm, "SaveLabel")));
                    }
                });

                // Only the account's own templates (master user 200) are matched, so a template of
                // the same name from elsewhere cannot satisfy it.
                var saved = Session.Resolve<ITs_LabelFormatBLL>().GetList().Single(t => t.Name == "货架标签" && t.IdMasterUser == "200");
                // 40 mm square, in quarter millimetres; the barcode placed under the name
                Assert.Equal(new Size(160, 160), new Size(saved.Width, saved.Height));
                Assert.Equal(new[] { "mc", "barcode" }, saved.DesignFile.OrderBy(d => d.Y).Select(d => d.LabelField));
                Assert.Equal(LTYPE.Barcode, saved.DesignFile.Single(d => d.LabelField == "barcode").LabelType);
                // The name field is 80 wide, half the 160 label.
                Assert.Equal(80, saved.DesignFile.Single(d => d.LabelField == "mc").Width);
            }
        }

        [Fact]
        public void LabelDesignerAtDoubleSizeKeepsTheSpacingAndMarginsItSaves()
        {
            // MULTIPLE is read first and written back in finally, so later tests see the old
            // scale.
            var multiple = BaseUtil.ini.GetValue(Global.Remember, "MULTIPLE");
            BaseUtil.ini.SetValue(Global.Remember, "MULTIPLE", "2");
            try
            {
                using (new Session(PTYPE.LBL, "lbl"))
                {
                    var bll = Session.Resolve<ITs_LabelFormatBLL>();
                    var id = bll.GetId().Result;
                    var design = new List<Ts_LabelAttribute> { new Ts_LabelAttribute { LabelType = LTYPE.Field, LabelField = "mc", X = 0, Y = 0, Width = 80, Height = 20, FontFamily = "Arial", FontSize = 14, Dock = DockStyle.None } };
                    // A template with RowSpacing and TopMargin of 8 is saved and refreshed before
                    // the designer opens it.
                    bll.Save(new List<Ts_LabelFormat> { new Ts_LabelFormat { ID = id, XtId = id, Name = "货架标签", Width = 160, Height = 160, RowNum = 1, ColumnNum = 1, RowSpacing = 8, TopMargin = 8, BackColor = Color.White, DesignFile = design } }).Wait();
                    bll.GetList(true);
                    var template = bll.Get(id).Result;

                    Designer(() =>
                    {
                        using (var frm = Session.Resolve<FrmLabelDesign>())
                        {
                            frm._LabelModel = template;
                            frm.Show();
                            // Waits until the scale box reads 2 and the canvas has elements, so
                            // the save works on the scaled view.
                            Assert.True(Ui.Until(() => Ui.Field<NumericBoxEx>(frm, "UI050309").Value == 2 && Ui.Field<LabelControl>(frm, "_Canvas")?.Controls.Count > 0));

                            Assert.True(Ui.Wait((Task<bool>)Ui.Call(frm, "SaveLabel")));
                        }
                    });

                    var saved = bll.Get(id).Result;
                    // The saved values stay 8 and 8: the doubled display is not written back as
                    // 16, nor halved to 4.
                    Assert.Equal((8, 8), (saved.RowSpacing, saved.TopMargin));
                }
            }
            finally
            {
                BaseUtil.ini.SetValue(Global.Remember, "MULTIPLE", multiple);
            }
        }

        [Fact]
        public void CopiedLabelTemplateIsSavedOnce()
        {
            using (var session = new Session(PTYPE.LBL, "lbl"))
            {
                var bll = Session.Resolve<ITs_LabelFormatBLL>();
                var id = bll.GetId().Result;
                // a normal template links to itself, as the designer saves it
                var design = new List<Ts_LabelAttribute> { new Ts_LabelAttribute { LabelType = LTYPE.Field, LabelField = "mc", X = 0, Y = 0, Width = 80, Height = 20, FontFamily = "Arial", FontSize = 14, Dock = DockStyle.None } };
                bll.Save(new List<Ts_LabelFormat> { new Ts_LabelFormat { ID = id, XtId = id, Name = "货架标签", Width = 160, Height = 160, BackColor = Color.White, DesignFile = design } }).Wait();

                Ui.Run(() =>
                {
                    Task<bool> saved = null;
                    // The first time a copy's designer is seen visible, the handler starts
                    // SaveLabel on it; once that task has completed, the handler closes the form.
                    Ui.Confirm(form =>
                    {
                        // 复制模板(C) opens the copy in the designer: saved, then closed
                        if (!(form is FrmLabelDesign design) || !form.Visible) return;
                        if (saved == null) saved = (Task<bool>)Ui.Call(form, "SaveLabel");
                        else if (saved.IsCompleted) form.Close();
                    });
                    using (var frm = Session.Resolve<FrmLabelManager>())
                    {
                        frm.Show();
                        // _labels is the manager's private list; the wait ends when the saved
                        // template is in it.
                        Assert.True(Ui.Until(() => Ui.Field<List<Ts_LabelFormat>>(frm, "_labels").Any(t => t.ID == id)));
                        frm._label = Ui.Field<List<Ts_LabelFormat>>(frm, "_labels").Single(t => t.ID == id);
                        // UI0207 copies the selected template and opens the copy in a designer.
                        Ui.Call(frm, "UI0207_Click", null, EventArgs.Empty);
                        // The wait ends when the save has finished and no designer is visible; the
                        // save must also have succeeded.
                        Assert.True(Ui.Until(() => saved != null && saved.IsCompleted && !Application.OpenForms.OfType<FrmLabelDesign>().Any(f => f.Visible)));
                        Assert.True(saved.Result);
                    }
                });

                // Exactly the original and one copy named -1 remain, so the copy was saved once.
                Assert.Equal(new[] { "货架标签", "货架标签-1" }, bll.GetList(true).Where(t => t.IdMasterUser == "200").Select(t => t.Name).OrderBy(n => n));
            }
        }

        [Fact]
        public void DeletedLabelTemplateGoesWithItsVariantEachOnce()
        {
            using (var session = new Session(PTYPE.LBL, "lbl"))
            {
                var bll = Session.Resolve<ITs_LabelFormatBLL>();
                // Two IDs come from the server: one for the normal template, one for its promotion
                // variant.
                var (id, promotion) = (bll.GetId().Result, bll.GetId().Result);
                // the normal template links to itself, its promotion variant (listed first) to it, as the designer saves them
                var design = new List<Ts_LabelAttribute> { new Ts_LabelAttribute { LabelType = LTYPE.Field, LabelField = "mc", X = 0, Y = 0, Width = 80, Height = 20, FontFamily = "Arial", FontSize = 14, Dock = DockStyle.None } };
                // Mode 1 marks the variant and Mode 0 the normal template; both carry XtId = id.
                bll.Save(new[] { (promotion, 1), (id, 0) }.Select(t => new Ts_LabelFormat { ID = t.Item1, XtId = id, Mode = t.Item2, Name = "货架标签", Width = 160, Height = 160, BackColor = Color.White, DesignFile = design }).ToList()).Wait();

                Ui.Run(() =>
                {
                    Ui.Confirm();
                    using (var frm = Session.Resolve<FrmLabelManager>())
                    {
                        frm.Show();
                        List<Ts_LabelFormat> labels() => Ui.Field<List<Ts_LabelFormat>>(frm, "_labels");
                        Assert.True(Ui.Until(() => labels().Any(t => t.ID == id)));
                        frm._label = labels().Single(t => t.ID == id);
                        // UI0202 deletes the selected template, and Ui.Confirm answers its
                        // question.
                        Ui.Call(frm, "UI0202_Click", null, EventArgs.Empty);
                        // 删除: confirmed, then the list reloads without the template and its variant
                        Assert.True(Ui.Until(() => !labels().Any(t => t.ID == id || t.ID == promotion)));
                    }
                });
                // No row of the account (200) remains on the server, so both rows are removed from
                // the table.
                Assert.DoesNotContain(session.Server.Table("label_templates"), t => $"{t["id_masteruser"]}" == "200");
            }
        }

        [Fact]
        public void NewPictureOfALabelIsTheOneSelected()
        {
            using (new Session(PTYPE.LBL, "lbl"))
            {
                Designer(() =>
                {
                    using (var frm = NewLabel("mc"))
                    {
                        // _Canvas is the design surface; its child LabelControls are the placed
                        // elements.
                        var canvas = Ui.Field<LabelControl>(frm, "_Canvas");
                        // the user clicks the name field, then 添加图片: 选择图片 then fills the picture
                        Ui.Call(canvas.Controls.OfType<LabelControl>().Single(), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0));
                        // OnMouseDown was invoked directly with one left click at (2, 2),
                        // selecting the name field before UI020102 adds the picture.
                        Ui.Call(frm, "UI020102_Click", null, EventArgs.Empty);

                        // The selected element is the one painted in SelectBackColor; exactly one
                        // must be, and it must be the new picture, not the name field.
                        var selected = Assert.Single(canvas.Controls.OfType<LabelControl>(), c => c.SelectLabel == JalriMex.LabelBuild.Utility.Global.SelectBackColor);
                        Assert.Equal(LTYPE.Image, selected.LabelType);
                    }
                });
            }
        }

        [Fact]
        public void AnImportedLabelWritesItsPngPictureAsPng()
        {
            using (new Session(PTYPE.LBL, "lbl"))
            {
                var file = System.IO.Path.GetTempFileName();
                // The target under ResourceDir is deleted first, so the bytes checked are the ones
                // the import writes.
                var picture = (DirUtil.ResourceDir + "logo.png").Replace('\\', System.IO.Path.DirectorySeparatorChar);
                System.IO.File.Delete(picture);
                // A blank 40 × 40 bitmap goes in as Base64 under the file name logo.png.
                var logo = new Ts_LabelAttribute { LabelType = LTYPE.Image, X = 0, Y = 0, Width = 40, Height = 40, FontFamily = "Arial", FontSize = 12, ImageFileName = "logo.png", Base64Str = ConvertUtil.ConvertImageToBase64(new Bitmap(40, 40)) };
                var template = new Ts_LabelFormat { ID = "t1", Name = "图片标签", Type = 1, Width = 160, Height = 160, BackColor = Color.White, DesignFile = new List<Ts_LabelAttribute> { logo } };
                Ui.Run(() =>
                {
                    // the user picks the file in the open dialog
                    Ui.Confirm(form =>
                    {
                        const System.Reflection.BindingFlags Private = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
                        // A form raised for a FileDialog is recognised through its non-public
                        // owner field, and other forms are ignored; the dialog then gets the file
                        // name typed in and its open button pressed.
                        if (!(form.GetType().GetField("owner", Private)?.GetValue(form) is FileDialog dialog)) return;
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Private).GetValue(dialog)).Text = file;
                        ((Button)typeof(FileDialog).GetField("openSaveButton", Private).GetValue(dialog)).PerformClick();
                    });
                    // Said is taken before the import so its message is collected.
                    var said = Ui.Said;
                    using (var frm = NewLabel("mc"))
                    {
                        // The template is exported to the temp file first; the import then reads
                        // that file through the open dialog.
                        Assert.True((bool)Ui.Call(frm, "SetLabelToXml", file, template, new List<Ts_LabelFormat>()));
                        Ui.Call(frm, "BtnImport_Click", null, EventArgs.Empty);
                        Assert.True(Ui.Until(() => said.Contains("导入成功")));
                    }
                });
                System.IO.File.Delete(file);

                var png = new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' };
                // The first four bytes must be the PNG signature, 0x89 followed by P, N, G.
                Assert.Equal(png, System.IO.File.ReadAllBytes(picture).Take(4));
            }
        }

        [Fact]
        public void PriceTagManagerFiltersBySizeAndShowsAllAgain()
        {
            using (new Session(PTYPE.ESL, "esl"))
            {
                // one template of each size of the program's size list (the two orientations of 15.6 among them), as the new-template dialog takes its size
                var bll = Session.Resolve<ITs_LabelFormatBLL>();
                // The size list comes from the program, and each tag takes the size value of the
                // entry whose mc matches its name.
                var screens = bll.GetEslSize().Result;
                var tags = new[] { ("10.1", "小屏价签"), ("15.6 竖屏", "竖屏价签"), ("15.6 横屏", "横屏价签") }.Select(t => new Ts_LabelFormat
                {
                    ID = bll.GetId().Result, Name = t.Item2, Type = 1, Width = 1280, Height = 800, EslSize = screens.Single(s => s.mc == t.Item1).size, BackColor = Color.White, Id_Usefl_Root = "2306076100000047",
                    DesignFile = new List<Ts_LabelAttribute> { new Ts_LabelAttribute { LabelType = LTYPE.Label, ItemLabelId = "item-1", Width = 1280, Height = 800 } },
                }).ToList();
                bll.Save(tags).Wait();
                bll.GetList(true);

                Ui.Run(() =>
                {
                    // The manager is embedded in a 1400 × 800 host with TopLevel off, as inside
                    // the main window.
                    using (var host = new Form { Size = new Size(1400, 800) })
                    using (var frm = Session.Resolve<FrmPriceLabelManager>())
                    {
                        frm.TopLevel = false;
                        host.Controls.Add(frm);
                        host.Show();
                        frm.Show();
                        var sizes = Ui.Field<FlowLayoutPanel>(frm, "UI0224");
                        var tiles = Ui.Field<FlowLayoutPanel>(frm, "UI0301");
                        // Each visible tile reads as its name plus its size caption, sorted, so
                        // the order the tiles appear in does not matter.
                        string[] shown() => tiles.Controls.Cast<Control>().Where(c => c.Visible).Select(c => c.Controls.Find("labelName", true).First().Text + " " + c.Controls.Find("labelSize", true).First().Text).OrderBy(n => n).ToArray();
                        Assert.True(Ui.Until(() => shown().Length == 3));

                        // 模板尺寸: 10.1, 15.6 横屏 (its own templates, with its own caption), then 全部 (the first button, which has no size)
                        Ui.Call(frm, "UI0224_Click", sizes.Controls.Cast<Control>().First(c => c.Text == "10.1"), EventArgs.Empty);
                        // The caption is the size name followed by width*height, as in
                        // 10.1(1280*800).
                        Assert.True(Ui.Until(() => shown().SequenceEqual(new[] { "小屏价签 10.1(1280*800)" })), string.Join(", ", shown()));
                        Ui.Call(frm, "UI0224_Click", sizes.Controls.Cast<Control>().First(c => c.Text == "15.6 横屏"), EventArgs.Empty);
                        Assert.True(Ui.Until(() => shown().SequenceEqual(new[] { "横屏价签 15.6 横屏(1280*800)" })), string.Join(", ", shown()));
                        // Controls[0] is the first size button.
                        Ui.Call(frm, "UI0224_Click", sizes.Controls[0], EventArgs.Empty);
                        Assert.True(Ui.Until(() => shown().Length == 3));
                    }
                });
            }
        }

        [Fact]
        public void PriceTagDesignerSavesWhatWasEdited()
        {
            using (new Session(PTYPE.ESL, "esl"))
            {
                var bll = Session.Resolve<ITs_LabelFormatBLL>();
                var id = bll.GetId().Result;
                var design = new List<Ts_LabelAttribute> { new Ts_LabelAttribute { LabelType = LTYPE.Text, LabelName = "今日特价", X = 10, Y = 8, Width = 200, Height = 30, FontFamily = "Arial", FontSize = 20, Dock = DockStyle.None } };
                // A 296 × 128 tag whose one text element sits at X 10.
                bll.Save(new List<Ts_LabelFormat> { new Ts_LabelFormat { ID = id, Name = "早餐价签", Type = 1, Width = 296, Height = 128, EslSize = "10.1", BackColor = Color.White, DesignFile = design } }).Wait();
                bll.GetList(true);
                var template = bll.Get(id).Result;

                Designer(() =>
                {
                    using (var frm = Session.Resolve<FrmPriceLabelDesign>())
                    {
                        frm.Show();
                        // The model is set after Show, and the wait covers both the name box and
                        // the canvas being loaded.
                        frm._LabelModel = template;
                        var name = Ui.Field<TextBoxEx>(frm, "labelName");
                        LabelControl canvas() => Ui.Field<LabelControl>(frm, "_Canvas");
                        Assert.True(Ui.Until(() => name.Value == "早餐价签" && canvas()?.Controls.OfType<LabelControl>().Any() == true));
                        name.Value = "午餐价签";
                        // Moving the element 30 to the right gives X = 10 + 30 = 40 in the saved
                        // design.
                        canvas().Controls.OfType<LabelControl>().Single().Left += 30;

                        Assert.True(Ui.Wait((Task<bool>)Ui.Call(frm, "SaveLabel")));
                    }
                });

                var saved = bll.Get(id).Result;
                Assert.Equal("午餐价签", saved.Name);
                Assert.Equal(40, saved.DesignFile.Single().X);
                // Listed once: the save replaced the template under its ID instead of adding
                // another.
                Assert.Single(bll.GetList(), t => t.ID == id);
            }
        }

        [Fact]
        public void APriceTagExportedIsImportedAgain()
        {
            using (new Session(PTYPE.ESL, "esl"))
            {
                // a price tag with no item template is one <list> in the file
                var design = new List<Ts_LabelAttribute> { new Ts_LabelAttribute { LabelType = LTYPE.Text, LabelName = "今日特价", X = 10, Y = 8, Width = 200, Height = 30, FontFamily = "Arial", FontSize = 20, Dock = DockStyle.None } };
                var template = new Ts_LabelFormat { ID = "t1", Name = "早餐价签", Type = 1, Width = 296, Height = 128, EslSize = "10.1", BackColor = Color.White, DesignFile = design };
                var file = System.IO.Path.GetTempFileName();
                Ts_LabelFormat imported = null;
                Designer(() =>
                {
                    using (var frm = Session.Resolve<FrmPriceLabelDesign>())
                    {
                        // Exporting writes the file, and GetLabelForXml reads it back through
                        // Ui.Call.
                        Assert.True(frm.SetLabelToXml(file, template));
                        imported = Ui.Wait((Task<Ts_LabelFormat>)Ui.Call(frm, "GetLabelForXml", file));
                    }
                });
                System.IO.File.Delete(file);

                Assert.Equal("早餐价签", imported.Name);
                Assert.Equal("今日特价", imported.DesignFile.Single().LabelName);
                // The import gets a new ID, not t1.
                Assert.NotEqual("t1", imported.ID);
            }
        }

        [Fact]
        public void NewPriceTagGetsAnIdOfTheServer()
        {
            using (var session = new Session(PTYPE.ESL, "esl"))
            {
                Designer(() =>
                {
                    using (var frm = Session.Resolve<FrmPriceLabelDesign>())
                    {
                        frm.Show();
                        frm._LabelModel = null; // as 新增价签(N) opens it: the new-template dialog, confirmed
                        // The wait ends when the dialog's default name, 10.1寸价签模板, reaches the
                        // name box.
                        Assert.True(Ui.Until(() => Ui.Field<TextBoxEx>(frm, "labelName").Value == "10.1寸价签模板"));
                        // A text element placed straight onto the canvas gives the save something
                        // to store.
                        Ui.Field<LabelControl>(frm, "_Canvas").Controls.Add(new LabelControl { LabelType = LTYPE.Text, Text = "双击编辑", Width = 100, Height = 30 });

                        Assert.True(Ui.Wait((Task<bool>)Ui.Call(frm, "SaveLabel")));
                    }
                });

                // The server's table holds the single new row, with an ID the server assigned and
                // the default name.
                var row = Assert.Single(session.Server.Table("lcd_templates"));
                Assert.False(string.IsNullOrEmpty((string)row["id"]));
                Assert.Equal("10.1寸价签模板", (string)row["mc"]);
            }
        }
    }
}
