/*
 * Checks two helpers the forms rely on. ReflectUtil.Create builds the implementation named by a
 * setting, matching "mssql" to MSSQLBLL regardless of case, and returns null when no class
 * matches. The translator looks text up in the shared ConcurrentUtil.LangsExist dictionary,
 * returns unknown text unchanged and queues it for LangUtils.SetLang to hand on.
 */
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Forms.Utility;
using System.Windows.Utility;
using Xunit;

namespace JalriMex.Tests.Controls
{
    public interface IProbeBLL { }
    public class MSSQLBLL : IProbeBLL { }

    [Collection("UI")]
    public class UtilityTests
    {
        [Fact]
        public void ReflectUtil_creates_the_class_named_by_the_setting()
        {
            Assert.IsType<MSSQLBLL>(ReflectUtil.Create<IProbeBLL>("mssql", null, null));
            Assert.Null(ReflectUtil.Create<IProbeBLL>("ODBC"));
        }

        [Fact]
        public async Task Translator_uses_the_dictionary_keeps_unknown_text_and_hands_it_on_for_saving()
        {
            ConcurrentUtil.LangsExist["确定"] = "OK";
            Assert.Equal("OK", LangTranslator.Translator("确定", false, "en"));
            Assert.Equal("新文字", LangTranslator.Translator("新文字", false, "en"));

            var rows = await LangUtils.SetLang("en");
            Assert.Contains(rows, r => (string)r["key"] == "新文字" && (string)r["value"] == "");
            // The first SetLang call took every queued text, so a second call with nothing new
            // returns null rather than an empty list.
            Assert.Null(await LangUtils.SetLang("en"));
        }
    }
}
