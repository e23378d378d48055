/*
 * Drives the document windows through the main form's private newDoc method and through their
 * grid, card and navigator controls, which are reached by reflection. Each test checks that a row
 * added or removed there appears in, or leaves, the document's ITEMS errors. Every test gets a
 * fresh, shown MainForm, and Dispose closes it. Dispose also deletes the layouts folder, but only
 * when the test created it. open calls newDoc with the factory entry whose form type matches,
 * pumps messages so the child window appears, and then takes the single MDI child of that type, so
 * a test can hold only one window of each type.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using MDeposDoc.Documents;
using MDeposDoc.Forms;
using Xunit;

namespace MDeposDoc.Tests
{
    /// <summary>
    /// The document windows as the New menu opens them: a row added through the window's view and
    /// the document's error list following it.
    /// </summary>
    public class DocFormTests : IDisposable
    {
        private readonly MainForm main = new MainForm();
        /// <summary>
        /// Read before any window runs, so Dispose can tell whether the layouts folder was already
        /// there when the test started.
        /// </summary>
        private readonly bool layoutsExisted = Directory.Exists(DocFormBase.LayoutsPath);

        public DocFormTests()
        {
            // The document windows open as MDI children of this form, and open reads them from its
            // MdiChildren.
            main.Show();
        }

        public void Dispose()
        {
            // Disposed before the folder check, so the check sees whatever the windows saved while
            // closing.
            main.Dispose();
            // Layouts the windows saved are removed again when there were none before.
            if (!layoutsExisted && Directory.Exists(DocFormBase.LayoutsPath))
                Directory.Delete(DocFormBase.LayoutsPath, true);
        }

        /// <summary>
        /// Looks the field up on the runtime type, so private fields declared only on a base class
        /// are not found. A wrong name gives a null FieldInfo and then a NullReferenceException.
        /// </summary>
        private static T field<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        /// <summary>
        /// Takes the declaring type as an argument, because a private method of a base class such
        /// as DocFormBase is not found through the runtime type.
        /// </summary>
        private static void call(object o, Type type, string method, params object[] args) =>
            type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);

        /// <summary>A new document's window, opened by MainForm.newDoc and shown.</summary>
        private T open<T>() where T : DocFormBase
        {
            call(main, typeof(MainForm), "newDoc", DocumentFactory.Items.First(z => z.DocumentFormType == typeof(T)));
            // Lets queued window messages run, so the new child window is fully shown before
            // MdiChildren is read.
            Application.DoEvents();
            return main.MdiChildren.OfType<T>().Single();
        }

        /// <summary>
        /// Keeps only errors tagged ITEMS that point at this row object by reference, leaving out
        /// header errors and the errors of other rows.
        /// </summary>
        private static List<DocumentError> itemErrors(DocFormBase f, object item) =>
            f.Document.DocumentErrors.Where(z => z.Tag == "ITEMS" && z.DocumentItem == item).ToList();

        [Fact]
        public void AuctionAddedAndRemovedInCardViewComesAndGoesInErrors()
        {
            var f = open<DocFormAuctParams>();
            // Switches to the card view tab first, so the add and remove buttons below act through
            // that view.
            field<TabbedControlGroup>(f, "tcgGrids").SelectedTabPage = field<LayoutControlGroup>(f, "lcgCardView");
            field<BarButtonItem>(f, "bbAUAdd").PerformClick();

            var item = f.Document.BaseItems.Cast<AuctionItem>().Single();
            // The row was just added empty, so it is expected to carry at least an error on SecId.
            Assert.Contains(itemErrors(f, item), z => z.PropertyInfo?.Name == "SecId");

            field<BarButtonItem>(f, "bbAURemove").PerformClick();
            Assert.Empty(f.Document.BaseItems);
            // The removed row object is still held here, so this checks that its own errors were
            // dropped, not only that the list got shorter.
            Assert.Empty(itemErrors(f, item));
        }

        [Fact]
        public void LimitFirmIdTypedInGridFillsShortNameAndClearsItsErrors()
        {
            var members = MainForm.Vocs.Members;
            // Replaces the shared member list with one firm, so the FirmId typed below has a known
            // match. The finally block puts the original list back even when an assertion fails.
            MainForm.Vocs.Members = new List<Member> { new Member { FirmId = "MEMB00000001", FirmName = "Банк" } };
            try
            {
                var f = open<DocFormLimits>();
                var grid = field<GridControl>(f, "gridLimits");
                grid.EmbeddedNavigator.Click(grid.EmbeddedNavigator.Buttons.Append);
                var item = f.Document.BaseItems.Cast<LimitsItem>().Single();
                Assert.Contains(itemErrors(f, item), z => z.PropertyInfo?.Name == "ShortName");

                var dgv = ((GridView)grid.MainView).DataGridView;
                // The column is found by its bound property rather than by position; row 0 is the
                // only row.
                dgv.CurrentCell = dgv[dgv.Columns.Cast<DataGridViewColumn>().First(c => c.DataPropertyName == "FirmId").Index, 0];
                dgv.BeginEdit(true);
                // The text goes into the live editing control, so the value reaches the row
                // through EndEdit as a user's edit would.
                dgv.EditingControl.Text = "MEMB00000001";
                dgv.EndEdit();

                // The short name is taken from the member's FirmName. With it filled in, the
                // errors on both ShortName and FirmId must be gone.
                Assert.Equal("Банк", item.ShortName);
                Assert.DoesNotContain(itemErrors(f, item), z => z.PropertyInfo?.Name == "ShortName" || z.PropertyInfo?.Name == "FirmId");
            }
            finally
            {
                MainForm.Vocs.Members = members;
            }
        }

        [Fact]
        public void DoubleClickOnPriceStepErrorFocusesItsRowAndColumn()
        {
            var f = open<DocFormPriceStep>();
            var view = field<GridView>(f, "viewPriceStep");
            // Two rows are added so that the chosen error belongs to row 1 while focus sits on row
            // 0; a change of focus then shows that locateError moved it.
            view.AddNewRow();
            view.AddNewRow();
            var item = f.Document.BaseItems[1];
            var error = itemErrors(f, item).First(z => z.PropertyInfo?.Name == "Delta");
            view.FocusedRowHandle = 0;

            // locateError is private to DocFormBase, which is why the declaring type is passed.
            call(f, typeof(DocFormBase), "locateError", error);

            Assert.Equal(1, view.FocusedRowHandle);
            Assert.Equal("Delta", view.FocusedColumn.FieldName);
        }

        [Fact]
        public void LotSizeRowRemovedByNavigatorButtonTakesItsErrors()
        {
            var f = open<DocFormLotSize>();
            var grid = field<GridControl>(f, "gridLotSize");
            ((GridView)grid.MainView).AddNewRow();
            var item = f.Document.BaseItems[0];
            Assert.NotEmpty(itemErrors(f, item));

            // The remove button is the custom navigator button whose Tag is 1. Equals is used
            // because Tag holds a boxed object.
            grid.EmbeddedNavigator.Click(grid.EmbeddedNavigator.Buttons.CustomButtons.Single(z => Equals(z.Tag, 1)));

            Assert.Empty(f.Document.BaseItems);
            Assert.Empty(itemErrors(f, item));
        }
    }
}
