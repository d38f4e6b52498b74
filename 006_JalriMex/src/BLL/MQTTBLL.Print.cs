/*
 * Turns one MQTT message into a batch of label print rows, stores that batch as a report and hands
 * it to subscribers. StartPrint unpacks the envelope and its data field when they are compressed,
 * maps each detail row to a Tb_Shopsp_Print and gives every row one new print id. It then passes
 * the compressed list to AddPrintReport and raises PrintEvent with the template id taken from the
 * envelope's table field. AddPrintReport stores the report on a background task, so the event
 * fires without waiting for the insert.
 */
using JalriMex.IBLL;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace JalriMex.BLL
{
    public partial class MQTTBLL
    {
        private void StartPrint(string json)
        {
            // _lock is static, so messages are processed one at a time across every MQTTBLL
            // instance; a second message waits here until the previous batch has reached
            // PrintEvent.
            lock (_lock)
            {
                try
                {
                    // Either the whole payload or only its data field may arrive compressed. Text
                    // starting with this prefix is unpacked by GZipUtil, and plain JSON passes
                    // through unchanged.
                    if (json.StartsWith("H4s"))
                    {
                        json = GZipUtil.GZipDecompressString(json);
                    }

                    MqttResult aresult = JsonConvert.DeserializeObject<MqttResult>(json);

                    if (aresult == null || aresult?.data == null)
                    {
                        Log.Info("MQTT序列化数据错误");
                        return;
                    }

                    string data = aresult.data;
                    string id_template = aresult?.table;
                    // There is one id per message. Every row carries it, it becomes the stored
                    // report's id, and PrintReportBLL.Update later marks that report printed by
                    // this same value.
                    var id_print = Guid.NewGuid().ToString();

                    if (data.StartsWith("H4s"))
                    {
                        data = GZipUtil.GZipDecompressString(data);
                    }

                    List<Tb_Shopsp_Print> listItem = new List<Tb_Shopsp_Print>();

                    var list = JsonConvert.DeserializeObject<List<Td_Bill_Chst_Detail>>(data);
                    foreach (var item in list)
                    {
                        var totalxh = item.totalxh ?? "";
                        // Tidies an a/b pair by trimming trailing zeros from parts with a decimal
                        // point, e.g. "2.000/5.50" becomes "2/5.5". The '.' check stops whole
                        // numbers such as "10" from being cut to "1". Only the first two parts are
                        // kept.
                        if (totalxh.Contains("/"))
                        {
                            var ls = totalxh.Split('/');
                            var xh1 = ls[0].Contains(".") ? ls[0].TrimEnd('0').TrimEnd('.') : ls[0];
                            var xh2 = ls[1].Contains(".") ? ls[1].TrimEnd('0').TrimEnd('.') : ls[1];
                            totalxh = $"{xh1}/{xh2}";
                        }

                        // Gets the same tidying as totalxh; null becomes an empty string.
                        var goodsxh = item.goodsxh ?? "";
                        if (goodsxh.Contains("/"))
                        {
                            var ls = goodsxh.Split('/');
                            var xh1 = ls[0].Contains(".") ? ls[0].TrimEnd('0').TrimEnd('.') : ls[0];
                            var xh2 = ls[1].Contains(".") ? ls[1].TrimEnd('0').TrimEnd('.') : ls[1];
                            goodsxh = $"{xh1}/{xh2}";
                        }

                        listItem.Add(new Tb_Shopsp_Print()
                        {
                            xh = item.Sortid,
                            count = (int)item.Qty,
                            barcode = item.barcode,
                            bm = item.GoodsCode,
                            mc = item.GoodsName,
                            dj_ls = item.GoodsVolume.Digit(0),
                            dw = item.unit,
                            gg = item.size,
                            bzq = item.ShelfLife + "" ?? "",
                            bz = item.remarks,
                            mc_store = mc_shop,
                            mc_spfl = item.name_GoodsClass,
                            id_masteruser = item.id_merchant,
                            name_customer = item.name_customer,
                            id = item.id,
                            billcount = (int)item.PickQty,
                            container_type = item.name_ContainerType,
                            code = item.code,
                            dh = item.dh,
                            rq_create = item.rq_create,
                            id_bill = item.id_bill,
                            billxh = item.Sortid,
                            name_area = item.name_area,
                            totalqty = item.totalqty.Digit(0),
                            goodssortid = item.goodssortid.Digit(0),
                            qty = item.Qty.Digit(0),
                            totalxh = totalxh,
                            goodsxh = goodsxh,
                        });
                    }

                    listItem.ForEach(t => t.id_print = id_print);

                    // The stored content is the compressed JSON of the mapped rows, not the
                    // incoming payload.
                    AddPrintReport(GZipUtil.GZipCompressString(JsonConvert.SerializeObject(listItem)), id_template, id_print);

                    PrintEvent?.Invoke(listItem, id_template);

                }
                catch (Exception)
                {

                }
            }
        }

        /// <summary>
        /// The insert runs on the thread pool, the caller returns at once, and a failure is only
        /// logged. rq_create uses "yyyy-MM-dd HH:mm:ss" so that PrintReportBLL can range-filter it
        /// by ordinal string comparison.
        /// </summary>
        private void AddPrintReport(string json, string id_template, string id)
        {
            Task.Run(() =>
            {
                try
                {
                    PrintReport report = new PrintReport
                    {
                        content_template = json,
                        id_template = id_template,
                        id = id,
                        rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                        flag_delete = 0,
                    };

                    this.DAL.Insert(report);
                }
                catch (Exception ex)
                {
                    Log.Info($"AddPrintReport=>{ex.Message}");
                }
            });
        }
    }
}
