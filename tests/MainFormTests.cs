using System.Linq;
using System.Reflection;
using DevExpress.XtraBars;
using Xunit;

namespace MDeposDoc.Tests
{
    public class MainFormTests
    {
        private static T field<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        [Fact]
        public void NewMenuListsTheFourDocumentTypes()
        {
            using (var f = new MainForm())
            {
                var names = field<PopupMenu>(f, "pmDocs").ItemLinks.Select(z => z.Caption).ToArray();
                Assert.Equal(new[] { "Параметры аукциона", "Лимиты участников", "Шаг цены", "Размер лота" }, names);
            }
        }
    }
}
