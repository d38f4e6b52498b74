using JalriMex.IBLL;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using JalriMex.StubServer;
using JalriMex.Tests.Templates;
using JalriMex.UI;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace JalriMex.Tests.Pay
{
    /// <summary>
    /// Paid templates and purchase records, logged in to the ESL edition against the
    /// stand-in server started here: "引用编辑(Y)" of the price-tag manager on a market template with a
    /// price goes through FrmPay; FrmBuyOrder lists the purchases. Orders stay unpaid unless the
    /// test itself settles one (Server.MarkPaid).
    /// </summary>
    public class PayTests : IDisposable
    {
        readonly Session session = new Session(PTYPE.ESL, "esl");
        Server server => session.Server;

        public PayTests()
        {
            // The paid market template (owner "0", 9.90) that README's trial seeds.
            var seed = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "pay", "lcd_templates.json");
            server.Table("lcd_templates").AddRange(JArray.Parse(File.ReadAllText(seed)).Cast<JObject>());
            NavbarController._FrmPriceLabelDesign = null;
        }

        public void Dispose()
        {
            NavbarController._FrmPriceLabelDesign = null;
            BaseUtil.ini.SetValue(Global.Remember, "PAYTYPE", "");
            session.Dispose();
        }

        /// <summary>The paid template as the program's template list holds it.</summary>
        static Ts_LabelFormat PaidTemplate() => AutoFac.Resolve<ITs_LabelFormatBLL>().GetList(true).Single(t => t.ID == "9001");

        JObject Order() => server.Table("pay_orders").SingleOrDefault();

        /// <summary>
        /// Clicks "引用编辑(Y)" of a price-tag manager with the template selected, on a UI thread;
        /// tick runs every 200 ms while the windows that the click opens are up. Returns the
        /// template that the designer was opened with, or null when it was not opened.
        /// </summary>
        static Ts_LabelFormat ReferenceEdit(Ts_LabelFormat label, Action<FrmPriceLabelManager> tick)
        {
            Ts_LabelFormat opened = null;
            Ui.Run(() =>
            {
                var manager = AutoFac.Resolve<FrmPriceLabelManager>();
                manager._label = label;
                var timer = new System.Windows.Forms.Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    var design = Application.OpenForms.OfType<FrmPriceLabelDesign>().FirstOrDefault();
                    if (design != null)
                    {
                        opened = design._LabelModel;
                        design.Close();
                    }
                    else tick(manager);
                };
                timer.Start();
                Ui.Call(manager, "UI0207_Click", null, EventArgs.Empty);
                timer.Stop();
            });
            return opened;
        }

        static System.Collections.Generic.List<System.Windows.Forms.Messages> Messages() => Application.OpenForms.OfType<System.Windows.Forms.Messages>().ToList();

        [Fact]
        public void AnUnpaidOrderShowsItsQrCodeAndKeepsTheTemplateClosed()
        {
            DateTime? ordered = null;
            string scanned = null;
            var opened = ReferenceEdit(PaidTemplate(), manager =>
            {
                Messages().ForEach(m => m.Close());
                var pay = Application.OpenForms.OfType<FrmPay>().SingleOrDefault();
                if (pay == null || Order() == null) return;
                ordered = ordered ?? DateTime.Now;
                // Two polls, 3 s apart, find it unpaid; then the user gives up.
                if (DateTime.Now - ordered < TimeSpan.FromSeconds(7)) return;
                // The code is drawn without its quiet zone: a reader needs one around it.
                var qr = Ui.Field<Label>(pay, "UI04").Image;
                using (var scan = new Bitmap(qr.Width + 40, qr.Height + 40))
                {
                    using (var g = Graphics.FromImage(scan)) { g.Clear(Color.White); g.DrawImage(qr, 20, 20, qr.Width, qr.Height); }
                    scanned = new ZXing.BarcodeReader().Decode(scan)?.Text;
                }
                pay.Close();
            });

            Assert.Null(opened);
            Assert.Equal((string)Order()["code_url"], scanned);
        }

        [Fact]
        public void AnOrderThatTheTestMarksPaidOpensTheNewTemplateInTheDesigner()
        {
            string id_new = null, said = null;
            var opened = ReferenceEdit(PaidTemplate(), manager =>
            {
                if (id_new == null && Order() != null)
                    id_new = server.MarkPaid((string)Order()["id_bill"]);
                var message = Messages().SingleOrDefault();
                // "支付成功！" is closed once the manager has taken the new template.
                if (message != null && manager._label.ID == id_new)
                {
                    said = message.Controls.Find("lblMessage", true).Single().Text;
                    message.Close();
                }
            });

            Assert.Equal("支付成功！", said);
            Assert.Equal(id_new, opened.ID);
            Assert.Equal("100", opened.IdMasterUser);
            Assert.Equal(0, opened.Je_Buy);
        }

        [Fact]
        public void AnOrderTheServerRefusesClosesThePayWindowAndTheTemplate()
        {
            var label = PaidTemplate();
            label.ID = "9002";
            string said = null;
            var opened = ReferenceEdit(label, manager =>
            {
                var message = Messages().SingleOrDefault();
                said = said ?? message?.Controls.Find("lblMessage", true).Single().Text;
                message?.Close();
            });

            Assert.Null(opened);
            Assert.Equal("支付订单创建失败，请联系管理员！", said);
        }

        [Fact]
        public void ThePurchaseRecordsArePaged()
        {
            var pay = AutoFac.Resolve<IPayServiceBLL>();
            string Buy() => ((PayOrderQrcode)pay.Create(new Hashtable { { "id_template_buy", "9001" }, { "method", "1" } }).Result.Data).id_bill;
            Enumerable.Range(0, 12).Select(_ => Buy()).ToList().ForEach(b => server.MarkPaid(b));
            // An unpaid order is no purchase.
            Buy();

            Ui.Run(() =>
            {
                using (var form = AutoFac.Resolve<FrmBuyOrder>())
                {
                    var grid = Ui.Field<DataGridViewEx>(form, "dgv1").dgv;
                    var footer = Ui.Field<Label>(form, "UI030203");
                    void Click(string handler) => Ui.Call(form, handler, null, EventArgs.Empty);
                    void WaitFor(string text)
                    {
                        Ui.Until(() => footer.Text == text, 20);
                        Assert.Equal(text, footer.Text);
                    }
                    form.Show();
                    WaitFor("总数：12   1/2");
                    Assert.Equal(10, grid.Rows.Count);
                    Click("UI030202_Click");
                    WaitFor("总数：12   2/2");
                    Assert.Equal(2, grid.Rows.Count);
                    // The last page has no next one: one page back is the first.
                    Click("UI030202_Click");
                    Click("UI030201_Click");
                    WaitFor("总数：12   1/2");
                    // A new search from the second page starts at the first.
                    Click("UI030202_Click");
                    WaitFor("总数：12   2/2");
                    var dh = (string)server.Table("pay_orders").First()["dh"];
                    Ui.Field<TextBoxEx>(form, "txtKeyword").Value = dh;
                    Click("BtnSearch_Click");
                    WaitFor("总数：1   1/1");
                    Assert.Equal(dh, grid.Rows[0].Cells["dh"].Value);
                }
            });
        }
    }
}
