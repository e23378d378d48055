using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;

namespace MDeposDoc
{
    /// <summary>
    /// Общая настройка таблиц формы
    /// </summary>
    public static class XtraGridConfigurator
    {
        /// <summary>
        /// Навигаторы таблиц формы: после добавления строки и по кнопке правки фокус переходит в
        /// таблицу и открывается редактор ячейки, так что значение можно сразу вводить.
        /// </summary>
        public static void ConfigureXtraGrid(Form form)
        {
            foreach (var grid in controls(form).OfType<GridControl>())
                grid.EmbeddedNavigator.ButtonClick += embeddedNavigator_ButtonClick;
        }

        private static void embeddedNavigator_ButtonClick(object sender, NavigatorButtonClickEventArgs e)
        {
            if (!(sender is GridControl grid) || !(grid.FocusedView is ColumnView view))
                return;
            if (e.Button.ButtonType == NavigatorButtonType.Append)
                view.AddNewRow();
            else if (e.Button.ButtonType != NavigatorButtonType.Edit)
                return;
            grid.Focus();
            view.ShowEditor();
            e.Handled = true;
        }

        private static IEnumerable<Control> controls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (var child in controls(c))
                    yield return child;
            }
        }
    }
}
