/*
 * Exercises the label-template business logic end to end, each test inside a Session that logs one
 * account in against a fresh in-process server and restores the shared settings on dispose. The
 * ESL tests save templates built by PriceTag with server-issued ids, then check the results
 * through the business layer's own lists and through the server's tables. The LBL test drives the
 * label manager window on its own UI thread through Ui, setting its controls and handlers by name.
 * Tests that change a persisted ini value put it back in a finally block, because those values
 * outlive the Session.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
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
    /// Price-tag templates of the ESL edition through Ts_LabelFormatBLL as the program wires it,
    /// against the stand-in server.
    /// </summary>
    public class TemplateTests
    {
        /// <summary>
        /// A JSON account appended to the server's seed accounts; logging in as "epd" with it is
        /// expected to set EditionConfig.STYPE to EPD, which selects the ink-screen template path.
        /// </summary>
        const string EpdAccount = "{ \"edition\": \"ESL\", \"username\": \"epd\", \"password\": \"123456\", \"id_user\": \"121\", \"id_masteruser\": \"120\", \"id_shop\": \"1201\", \"mc_user\": \"墨水屏店长\", \"mc_shop\": \"十二号店\", \"reg_esl_type\": \"2\" }";

        /// <summary>
        /// Builds a 296×128 template with one text element and one element bound to an item label;
        /// the screen size defaults to "2.9", and a different size puts a template on another
        /// screen for the default tests.
        /// </summary>
        static Ts_LabelFormat PriceTag(string id, string name, string size = "2.9", int color = 3) => new Ts_LabelFormat
        {
            ID = id, Name = name, Type = 1, Width = 296, Height = 128, EslSize = size, EslColor = color, BackColor = Color.White,
            DesignFile = new List<Ts_LabelAttribute>
            {
                new Ts_LabelAttribute { LabelType = LTYPE.Text, LabelName = "今日特价", X = 10, Y = 8, Width = 200, Height = 30, FontFamily = "Arial", FontSize = 20, TabIndex = 0 },
                new Ts_LabelAttribute { LabelType = LTYPE.Label, ItemLabelId = "item-1", X = 0, Y = 40, Width = 296, Height = 88, TabIndex = 1 },
            },
        };

        [Fact]
        public void PriceTagTemplateIsSavedListedAndOpenedAgain()
        {
            using (new Session(PTYPE.ESL, "esl"))
            {
                var bll = Session.Resolve<ITs_LabelFormatBLL>();
                var id = bll.GetId().Result;
                // A GUID in the default "D" format is 36 characters (32 hex digits and 4 hyphens),
                // so any other length shows the id came from the server.
                Assert.NotEqual(36, id.Length); // the server's id, not the offline GUID

                Assert.True(bll.Save(new List<Ts_LabelFormat> { PriceTag(id, "早餐价签") }).Result.Success);

                var listed = Assert.Single(bll.GetList(true), t => t.ID == id);
                Assert.Equal("早餐价签", listed.Name);
                // PriceTag sets neither the master user nor the language, so these values must be
                // filled in somewhere on the save or list path for the logged-in account.
                Assert.Equal("100", listed.IdMasterUser);
                Assert.Equal("zh-cn", listed.Language);
                var opened = bll.Get(id).Result;
                // The second element has no LabelName, so null is expected; comparing the whole
                // sequence also checks that the element order survived the round trip.
                Assert.Equal(new[] { "今日特价", null }, opened.DesignFile.Select(d => d.LabelName));
                Assert.Equal("item-1", opened.DesignFile[1].ItemLabelId);
                // Wrapping the four values in a Rectangle checks position and size in one
                // assertion with one readable failure message.
                Assert.Equal(new Rectangle(10, 8, 200, 30), new Rectangle(opened.DesignFile[0].X, opened.DesignFile[0].Y, opened.DesignFile[0].Width, opened.DesignFile[0].Height));

                // deleted: gone from the list once the next sync hands the mark on
                Assert.True(bll.Delete(opened).Result.Success);
                Assert.DoesNotContain(bll.GetList(), t => t.ID == id);
            }
        }

        [Fact]
        public void LabelManagerFindsTemplatesByWidthOrHeight()
        {
            using (new Session(PTYPE.LBL, "lbl"))
            {
                var bll = Session.Resolve<ITs_LabelFormatBLL>();
                var design = new List<Ts_LabelAttribute> { new Ts_LabelAttribute { LabelType = LTYPE.Field, LabelField = "mc", Width = 80, Height = 20, FontFamily = "Arial", FontSize = 14 } };
                // Both ids come from the server before anything is saved, so the two templates
                // cannot collide.
                var (wide, low) = (bll.GetId().Result, bll.GetId().Result);
                // Widths and heights are in quarter millimetres: 236×164 is 59×41 mm and 164×124
                // is 41×31 mm, so a width of 59 matches only the wide label and a height of 31
                // only the low one.
                bll.Save(new[] { (wide, "宽标签", 236, 164), (low, "矮标签", 164, 124) }.Select(t =>
                    new Ts_LabelFormat { ID = t.Item1, XtId = t.Item1, Name = t.Item2, Width = t.Item3, Height = t.Item4, BackColor = Color.White, DesignFile = design }).ToList()).Wait();

                // LBL opens on the type LABELDISPLAY names: "1" price labels, else barcode labels (these)
                var display = BaseUtil.ini.GetValue(Global.Remember, "LABELDISPLAY");
                // The previous value is read first so the finally block can restore it even when
                // an assertion fails.
                BaseUtil.ini.SetValue(Global.Remember, "LABELDISPLAY", "0");
                try
                {
                    // Any exception inside the window code is rethrown on the test thread once the
                    // UI thread ends.
                    Ui.Run(() =>
                    {
                        using (var frm = Session.Resolve<FrmLabelManager>())
                        {
                            frm.Show();
                            var tiles = Ui.Field<FlowLayoutPanel>(frm, "UI0301");
                            string[] shown() => tiles.Controls.Cast<Control>().Where(c => c.Visible).Select(c => c.Controls.Find("labelName", true).First().Text).ToArray();
                            // a tile's preview, drawn last: the list's work is done when it is there
                            Image preview(int tile) => tiles.Controls[tile].Controls.Find("labelPanel", true).First().BackgroundImage;
                            // Waiting for both previews, not only the two tiles, keeps the search
                            // below from racing a list that is still loading.
                            Assert.True(Ui.Until(() => shown().Length == 2 && preview(0) != null && preview(1) != null));
                            // 搜索 a width, then a height, in mm as the tiles show them (stored in quarter millimetres)
                            foreach (var (size, name) in new[] { ("59", "宽标签"), ("31", "矮标签") })
                            {
                                // The current preview is kept so the wait below passes only once
                                // the tile has been redrawn for the new result, not while the old
                                // tile is still visible.
                                var before = preview(0);
                                Ui.Field<TextBoxEx>(frm, "UI0204").Value = size;
                                // The search button's handler is invoked directly by reflection,
                                // as a click would invoke it.
                                Ui.Call(frm, "UI0205_Click", null, EventArgs.Empty);
                                Assert.True(Ui.Until(() => shown().SequenceEqual(new[] { name }) && preview(0) != before, 10), $"{size}: [{string.Join(", ", shown())}]");
                            }
                        }
                    });
                }
                finally { BaseUtil.ini.SetValue(Global.Remember, "LABELDISPLAY", display); }
            }
        }

        [Fact]
        public void ATemplateThatCannotBeSentIsNotReportedSaved()
        {
            using (var session = new Session(PTYPE.ESL, "esl"))
            {
                var label = PriceTag("blank", "空白价签");
                // With no design elements the template has nothing to send, and Save must report
                // failure instead of success.
                label.DesignFile = null;

                Assert.False(Session.Resolve<ITs_LabelFormatBLL>().Save(new List<Ts_LabelFormat> { label }).Result.Success);
                // The server's LCD table stays empty, which shows the failure happened before any
                // request stored a row.
                Assert.Empty(session.Server.Table("lcd_templates"));
            }
        }

        [Fact]
        public void EpdTemplatesGoToTheInkScreenServiceOnly()
        {
            using (var session = new Session(PTYPE.ESL, "epd", EpdAccount))
            {
                Assert.Equal(ESLTYPE.EPD, EditionConfig.STYPE);
                var bll = Session.Resolve<ITs_LabelFormatBLL>();
                var id = bll.GetId().Result;
                Assert.True(bll.Save(new List<Ts_LabelFormat> { PriceTag(id, "墨水屏价签") }).Result.Success);

                // The EPD account stores the template only in the ink-screen table; the empty LCD
                // table shows it was not also sent there.
                Assert.Single(session.Server.Table("epd_templates"), t => (string)t["id"] == id);
                Assert.Empty(session.Server.Table("lcd_templates"));
                Assert.Single(bll.GetList(true), t => t.ID == id);
            }
        }

        [Fact]
        public void OneDefaultTemplatePerScreenIsSetAndReadBack()
        {
            using (new Session(PTYPE.ESL, "epd", EpdAccount))
            {
                var bll = Session.Resolve<ITs_LabelFormatBLL>();
                string a = bll.GetId().Result, b = bll.GetId().Result, other = bll.GetId().Result;
                // a and b share screen size "2.9" and other uses "4.2", so a default on one screen
                // should not affect the other.
                bll.Save(new List<Ts_LabelFormat> { PriceTag(a, "A"), PriceTag(b, "B"), PriceTag(other, "C", "4.2") }).Wait();

                Assert.True(bll.SetDefault(a).Result.Success);
                Assert.Equal(1, bll.GetList().Single(t => t.ID == a).Flag_Default);
                // b is on the same screen as a, which now holds the default, so GetDefault(b) is
                // expected to warn; other is on its own screen and is not.
                Assert.Equal(ErrorLevel.Warning, bll.GetDefault(b).Result.Level);
                Assert.NotEqual(ErrorLevel.Warning, bll.GetDefault(other).Result.Level);

                // Setting b moves the default on that screen, clearing a's flag, as the next
                // assertion checks.
                Assert.True(bll.SetDefault(b).Result.Success);
                var list = bll.GetList();
                Assert.Equal(new[] { 0, 1, 0 }, new[] { a, b, other }.Select(id => list.Single(t => t.ID == id).Flag_Default));
                // the default template is listed first, and stays the default when saved again
                Assert.Equal(b, list.First().ID);
                bll.Save(new List<Ts_LabelFormat> { PriceTag(b, "B") }).Wait();
                Assert.Equal(1, bll.GetList(true).Single(t => t.ID == b).Flag_Default);

                // SetDefault on the template that is already the default clears its flag, so
                // calling it twice turns the default off again.
                Assert.True(bll.SetDefault(b).Result.Success);
                Assert.Equal(0, bll.GetList().Single(t => t.ID == b).Flag_Default);
            }
        }

        [Fact]
        public void LcdTemplatesHaveNoDefault()
        {
            using (var session = new Session(PTYPE.ESL, "esl"))
            {
                var bll = Session.Resolve<ITs_LabelFormatBLL>();
                var id = bll.GetId().Result;
                bll.Save(new List<Ts_LabelFormat> { PriceTag(id, "LCD") }).Wait();

                var set = bll.SetDefault(id).Result;
                Assert.False(set.Success);
                Assert.Equal("设置失败", set.Message.Single());
                // The server row shows the failed call left the stored flag unchanged.
                Assert.Equal(0, (int)session.Server.Table("lcd_templates").Single()["flag_default"]);
            }
        }

        [Fact]
        public void PicturesOfTheAccountAreSyncedWithTheirFiles()
        {
            using (new Session(PTYPE.ESL, "esl"))
            {
                // the pictures a price tag's picture element picks from (FrmResources)
                if (FileUtil.GetFile("res1") != "") System.IO.File.Delete(FileUtil.GetFile("res1"));
                // The local "res1" file is deleted first, so a readable bitmap afterwards shows
                // this sync downloaded the picture file itself.
                Assert.True(Session.Resolve<IDataSyncBLL>().SyncResources(null).Result.Success);

                // Only entries with a non-empty id are counted, and exactly one picture is
                // expected for the account.
                var picture = Assert.Single(Session.Resolve<ITb_ResourceBLL>().GetList(), r => r.id != "");
                Assert.Equal("新鲜水果", picture.mc);
                Assert.NotNull(ConvertUtil.FileToBitmap(FileUtil.GetFile(picture.id)));
            }
        }

        [Fact]
        public void ListsComeGzipPackedOrPlain()
        {
            using (new Session(PTYPE.ESL, "esl"))
            {
                var bll = Session.Resolve<ITs_LabelFormatBLL>();
                // the scene tree comes packed ("H4s…"), the screen sizes plain
                Assert.Equal(new[] { "日常", "节日节气", "POP促销" }, bll.GetCategory().Result.Select(c => c.mc));
                Assert.Equal(new[] { "全部", "10.1", "15.6 竖屏", "15.6 横屏" }, bll.GetEslSize().Result.Select(s => s.mc));
            }
        }
    }
}
