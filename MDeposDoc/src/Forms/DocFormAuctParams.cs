/*
 * Edits a deposit auction parameters document, showing one list of auction items both as a table
 * and as cards, with both views bound through itemsBindingSource to the document's Items. Most
 * editor change handlers call PostEdits, so each value is written to its item as soon as it
 * changes instead of when the editor closes. The selected tab decides which view the add and
 * remove buttons act on and which view is handed to the base form as activeErrorGridView. Choosing
 * a firm refills the instrument lists from that organizer's securities. The ribbon export builds
 * one print record per item and saves them as a Word file through ReportAuctionParams.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MDeposDoc.Documents;
using ReportAuctionParams = MDeposDoc.Reports.ReportAuctionParams;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Layout.Events;
using DevExpress.XtraLayout;
using DevExpress.XtraGrid.Views.Grid;

namespace MDeposDoc.Forms
{
  /// <summary>
  /// Форма параметров аукциона.
  /// </summary>
  public partial class DocFormAuctParams : DocFormBase
  {
    /// <summary>
    /// Typed view of the document passed to the constructor; it stays null with the parameterless
    /// constructor or when the document is of another type.
    /// </summary>
    readonly DocumentAuctionParams docParams;

    /// <summary>
    /// Y of the first visible card after the last wheel pan, compared on the next pan to detect
    /// that the card area no longer moves.
    /// </summary>
    private int lastCardY;
    /// <summary>
    /// Set when the card area stopped moving or showed no cards; the next wheel turn then makes one
    /// large pan instead of a step.
    /// </summary>
    private bool nextScrollRow;
    /// <summary>
    /// Backing field of TimeEditMode, which updateBarAndGridTimes reads to choose between absolute
    /// time columns and interval columns.
    /// </summary>
    private TimeEditMode timeEditMode;

    /// <summary>
    /// Constructor.
    /// </summary>
    public DocFormAuctParams()
    {
      InitializeComponent();
      tcgGrids.SelectedTabPage = lcgTableView;
      // Table tab is selected by default, so error reporting starts on the table view.
      activeErrorGridView = viewAuctions;
    }

    public TimeEditMode TimeEditMode {
      get {
        return timeEditMode;
      }
      set {
        timeEditMode = value;
      }
    }

    /// <summary>
    /// Shows either the absolute end times or the two intervals in the table, keeping orders start
    /// at index 13 and registry and auction end at 18 and 19. In Interval mode, Interval1 and
    /// Interval2 take indexes 14 and 15 and both end time columns are hidden; in Absolute mode the
    /// intervals are hidden. A value of TimeEditMode not named in the switch changes only the fixed
    /// indexes.
    /// </summary>
    void updateBarAndGridTimes() {
      colTimeOrdersStart.VisibleIndex = 13;
      switch (this.TimeEditMode) {
        case TimeEditMode.Absolute:
          this.colInterval1.Visible = false;
          this.colInterval2.Visible = false;
          colTimePrevOrdersEnd.Visible = true;
          colTimeOrdersEnd.Visible = true;
          colTimeOrdersEnd.VisibleIndex = 16;
          colTimePrevOrdersEnd.VisibleIndex = 17;
          break;
        case TimeEditMode.Interval:
          this.colInterval1.Visible = true;
          this.colInterval2.Visible = true;
          colTimePrevOrdersEnd.Visible = false;
          colTimeOrdersEnd.Visible = false;
          colInterval1.VisibleIndex = 14;
          colInterval2.VisibleIndex = 15;
          break;
      }
      colTimeRegistryEnd.VisibleIndex = 18;
      colTimeAuctionEnd.VisibleIndex = 19;
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    public DocFormAuctParams(DocumentBase document)
      : base(document)
    {
      InitializeComponent();

      // The document becomes the single source for both views through the child
      // itemsBindingSource.
      bsAuctionParams.DataSource = document;
      // Set again now that the parent source has the document: the designer sets it first, before the parent has a type.
      itemsBindingSource.DataMember = "Items";
      docParams = document as DocumentAuctionParams;
      // A MinValue auction date counts as empty and is drawn as blank text; empty times in the
      // shared time editor are also drawn blank.
      repositoryItemDateEdit1.NullDate = DateTime.MinValue;
      repositoryItemDateEdit1.NullText = string.Empty;
      riTimeEditCommon.NullText = String.Empty;
      tcgGrids.SelectedTabPage = lcgTableView;
      // Auction form edits in the table are posted at once, so display rules that depend on
      // AuctionForm see the new value.
      colAuctionForm.RealColumnEdit.EditValueChanged += RealColumnEdit_EditValueChanged;
      activeErrorGridView = viewAuctions;
    }

    private void RealColumnEdit_EditValueChanged(object sender, EventArgs e) {
      PostEdits();
    }

    /// <summary>
    /// Применить ручные изменения
    /// </summary>
    public override void PostEdits()
    {
      // Posts both views because either tab may hold an open editor; the base form and the change
      // handlers below call this.
      viewAuctions.PostEditor();
      viewAuctionsCards.PostEditor();
    }

    /// <summary>
    /// Фирма выбрана
    /// </summary>
    protected override void edtFirmId_EditValueChanged(object sender, EventArgs e)
    {
      base.edtFirmId_EditValueChanged(sender, e);
      // The base constructor's bindings may fire this before this form's editors exist; Shown fills the lists then.
      if (riSecCode == null) return;

      // Both instrument lists are cleared first, so an empty, DBNull or unknown firm leaves them
      // empty.
      riSecCode.Items.Clear();
      riSecsComboCard.Items.Clear();
      if (((sender as ComboBoxEdit)?.EditValue == null) ||
        ((ComboBoxEdit)sender).EditValue == System.DBNull.Value)
        return;

      // Organizer is matched by exact FirmId; when none matches, the lists stay empty.
      var firm = MainForm.Vocs.Organizers.FirstOrDefault(z => z.FirmId == (string)(sender as ComboBoxEdit)?.EditValue);
      if (firm==null)
        return;

      // The table and card combos get the same SecId values from the organizer's securities.
      riSecCode.Items.AddRange(firm.Secs?.Select(z=>z.SecId).Cast<object>().ToArray());
      riSecsComboCard.Items.AddRange(firm.Secs?.Select(z => z.SecId).Cast<object>().ToArray());
    }

    private void riSecCode_EditValueChanged(object sender, EventArgs e)
    {
      viewAuctions.PostEditor();
    }

    private void viewAuctionsCards_RowCellDefaultAlignment(object sender, RowCellAlignmentEventArgs e)
    {
      e.HorzAlignment = HorzAlignment.Near;
    }

    /// <summary>
    /// Table display rules: the preliminary end time is blanked for closed auctions and negative
    /// deposit days are blanked. Rows are read from docParams.Items by ListSourceRowIndex, so the
    /// item list and the bound list must stay in the same order.
    /// </summary>
    private void viewAuctions_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
    {
      if (viewAuctions.IsNewItemRow(viewAuctions.GetRowHandle(e.ListSourceRowIndex))) return;
      if (e.Column == colTimePrevOrdersEnd
          && docParams.Items[e.ListSourceRowIndex].AuctionForm == AuctionForm.Closed)
        e.DisplayText = "";
      if (e.Column == colDepositDays
          && docParams.Items[e.ListSourceRowIndex].DepositDays < 0)
        e.DisplayText = "";
    }

    private void viewAuctions_CellValueChanged(object sender, CellValueChangedEventArgs e)
    {

    }

    // Страница аукционов
    private void viewAuctionsCards_MouseWheel(object sender, MouseEventArgs e)
    {
      // Scrolls the card view by panning. Each wheel turn pans by Delta/6 pixels, for example a
      // Delta of 120 moves 20. When the first card's Y does not change after a pan, the end has
      // been reached; the next turn pans by int.MaxValue and resets lastCardY.
      LayoutViewInfo viewInfo = viewAuctionsCards.GetViewInfo() as LayoutViewInfo;
      if (viewInfo == null) return;
      if (viewInfo.VisibleCards.Count == 0)
      {
        nextScrollRow = true;
        return;
      }
      if (nextScrollRow)
      {
        nextScrollRow = false;
        lastCardY = 0;
        // Pan mode is switched on only around each PanCardArea call and switched off again
        // afterwards.
        if (!viewAuctionsCards.PanModeActive)
          viewAuctionsCards.PanModeSwitch();
        viewInfo.PanCardArea(0, int.MaxValue);
        if (viewAuctionsCards.PanModeActive)
          viewAuctionsCards.PanModeSwitch();
        viewAuctionsCards.Refresh();
      }
      else
      {
        if (!viewAuctionsCards.PanModeActive)
          viewAuctionsCards.PanModeSwitch();
        viewInfo.PanCardArea(0, e.Delta / 6);
        DevExpress.Utils.DXMouseEventArgs ea = e as DevExpress.Utils.DXMouseEventArgs;
        // Marks the wheel event handled so the view does not scroll it a second time.
        if (ea != null)
          ea.Handled = true;
        viewAuctionsCards.Refresh();

        if (viewAuctionsCards.PanModeActive)
          viewAuctionsCards.PanModeSwitch();
        if (viewInfo.VisibleCards[0].Bounds.Y == lastCardY)
          nextScrollRow = true;
        lastCardY = viewInfo.VisibleCards[0].Bounds.Y;
      }
    }

    private void tcgGrids_SelectedPageChanged(object sender, LayoutTabPageChangedEventArgs e)
    {
      // Open edits are posted and both views are refreshed, so the tab just shown displays values
      // entered in the other one.
      PostEdits();
      viewAuctions.BeginUpdate();
      viewAuctions.EndUpdate();
      viewAuctionsCards.BeginUpdate();
      viewAuctionsCards.EndUpdate();

      if (tcgGrids.SelectedTabPage == lcgTableView) {
        activeErrorGridView = viewAuctions;
      } else {
        activeErrorGridView = viewAuctionsCards;
      }
    }

    private void viewAuctionsCards_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
    {
      // Card view copy of the table rules: blank preliminary end time for closed auctions and
      // blank negative deposit days. The new card has no entry in docParams.Items yet.
      if (viewAuctionsCards.IsNewItemRow(viewAuctionsCards.GetRowHandle(e.ListSourceRowIndex))) return;
      if (e.Column == colTimePrevOrdersEndCard
          && docParams.Items[e.ListSourceRowIndex].AuctionForm == AuctionForm.Closed)
        e.DisplayText = "";
      if (e.Column == colDepositDaysCard
          && docParams.Items[e.ListSourceRowIndex].DepositDays < 0)
        e.DisplayText = "";
    }

    // Страница аукционов
    private void riSecsComboCard_EditValueChanged(object sender, EventArgs e)
    {
      PostEdits();
    }

    private void viewAuctionsCards_CustomRowCellEdit(object sender, LayoutViewCustomRowCellEditEventArgs e)
    {
      if (e.Column == colAuctionFormCard)
      {
        // The event fires repeatedly for the same repository item; removing the handler before
        // adding it keeps exactly one subscription.
        e.RepositoryItem.EditValueChanged -= auctionFormCardEdit_EditValueChanged;
        e.RepositoryItem.EditValueChanged += auctionFormCardEdit_EditValueChanged;
      }
    }

    private void auctionFormCardEdit_EditValueChanged(object sender, EventArgs e)
    {
      PostEdits();
    }

    private void viewAuctions_CustomRowCellEditForEditing(object sender, CustomRowCellEditEventArgs e)
    {
      if (e.Column == colAuctionForm)
      {
        e.RepositoryItem.EditValueChanged -= auctionFormEdit_EditValueChanged;
        e.RepositoryItem.EditValueChanged += auctionFormEdit_EditValueChanged;
      }
    }

    private void auctionFormEdit_EditValueChanged(object sender, EventArgs e)
    {
      PostEdits();
    }

    private void riEditAuctionDates_EditValueChanged(object sender, EventArgs e)
    {
      PostEdits();
    }

    private void riDepositDays_EditValueChanged(object sender, EventArgs e)
    {
      PostEdits();
    }

    private void riDateEditCommonCard_EditValueChanged(object sender, EventArgs e)
    {
      PostEdits();
    }

    private void viewAuctions_InitNewRow(object sender, InitNewRowEventArgs e)
    {

    }

    private void riMinRate_EditValueChanged(object sender, EventArgs e)
    {
      PostEdits();
    }

    private void riNumber2Digits_EditValueChanged(object sender, EventArgs e)
    {
      PostEdits();
    }

    private void gridAuctions_Click(object sender, EventArgs e) {

    }


    /// <summary>
    /// Keeps absolute times and intervals consistent for one item. In Absolute mode, with start
    /// 10:00, preliminary end 10:30 and orders end 11:00, Interval1 is 0:30; Interval2 is 0:30 for
    /// an open auction and 1:00 for a closed one. In Interval mode the times are rebuilt: start
    /// 10:00 with intervals 0:30 and 0:30 gives 10:30 and 11:00 when open, and an orders end of
    /// 10:30 when closed.
    /// </summary>
    void updateRecordTimes(AuctionItem item, TimeEditMode tem) {
      if (item == null)
        return;

      switch (tem) {
        case TimeEditMode.Absolute:
          item.Interval1 = item.TimePrevOrdersEnd.TimeOfDay.Subtract(item.TimeOrdersStart.TimeOfDay);
          switch (item.AuctionForm) {
            case AuctionForm.Opened:
              item.Interval2 = item.TimeOrdersEnd.TimeOfDay.Subtract(item.TimePrevOrdersEnd.TimeOfDay);
              break;
            case AuctionForm.Closed:
              item.Interval2 = item.TimeOrdersEnd.TimeOfDay.Subtract(item.TimeOrdersStart.TimeOfDay);
              break;
          }
          break;
        case TimeEditMode.Interval:
          item.TimePrevOrdersEnd = item.TimeOrdersStart.Add(item.Interval1);
          switch (item.AuctionForm) {
            case AuctionForm.Opened:
              item.TimePrevOrdersEnd = item.TimeOrdersStart.Add(item.Interval1);
              item.TimeOrdersEnd = item.TimePrevOrdersEnd.Add(item.Interval2);
              break;
            case AuctionForm.Closed:
              item.TimeOrdersEnd = item.TimeOrdersStart.Add(item.Interval2);
              break;
          }
          break;
      }
    }

    /// <summary>
    /// Shared by the common time editor and the interval editor; it hands the table grid to the
    /// base form's PostActiveTextEdit.
    /// </summary>
    private void riTimeEditCommon_EditValueChanged(object sender, EventArgs e) {
      PostActiveTextEdit(gridAuctions);
    }

    /// <summary>
    /// Adds a row in the view of the selected tab; because both views share one binding source, the
    /// new item shows in the other view too.
    /// </summary>
    private void bbAdd_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
      if (tcgGrids.SelectedTabPage == lcgTableView) {
        viewAuctions.AddNewRow();
      } else if (tcgGrids.SelectedTabPage == lcgCardView) {
        viewAuctionsCards.AddNewRow();
      }
    }

    private void bbRemove_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
      if (tcgGrids.SelectedTabPage == lcgTableView) {
        viewAuctions.DeleteSelectedRows();
      } else if (tcgGrids.SelectedTabPage == lcgCardView) {
        viewAuctionsCards.DeleteSelectedRows();
      }
    }

    private void bbTimeIntervals_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {

    }

    private void riCurrencyEdit_EditValueChanged(object sender, EventArgs e) {
      PostEdits();
    }

    private void bbExportToWord_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
      // Each auction item becomes its own print record, and every record carries the whole
      // document as Params.
      var listData = new List<ReportAuctionParams.ReportAuctionParamsPrintData>();
      var ra = new ReportAuctionParams();

      foreach (var item in docParams.Items) {
        var data = new ReportAuctionParams.ReportAuctionParamsPrintData { Params = docParams };
        // The organizer name is looked up by UserId ignoring case; when no organizer matches, the
        // raw UserId is printed.
        var firm = MainForm.Vocs.Organizers.FirstOrDefault(z => string.Compare(z.FirmId, docParams.UserId, StringComparison.OrdinalIgnoreCase) == 0);
        data.OrganizerText = firm == null ? docParams.UserId : firm.FirmName;
        data.TableData.Add(new ReportAuctionParams.PrintItem {
          Name = "Дата проведения депозитного аукциона",
          Value = item.AuctionDate.ToString("dd.MM.yyyy")
        });
        data.TableData.Add(new ReportAuctionParams.PrintItem { Name = "Валюта размещения", Value = item.CurrencyId });
        data.TableData.Add(new ReportAuctionParams.PrintItem {
          Name = "Максимальный размер размещаемых средств (в валюте размещения)",
          Value = item.MaxValue.ToString("n2", DocumentBase.CultureInfo)
        });
        data.TableData.Add(new ReportAuctionParams.PrintItem {
          Name = "Срок размещения, дней",
          Value = item.DepositDays.ToString()
        });
        data.TableData.Add(new ReportAuctionParams.PrintItem {
          Name = "Дата внесения средств",
          Value = item.IncomeDate.ToString("dd.MM.yyyy")
        });
        data.TableData.Add(new ReportAuctionParams.PrintItem {
          Name = "Дата возврата средств",
          Value = item.OutgoDate.ToString("dd.MM.yyyy")
        });
        // Rates at or below 0.0000036 are left out of the table rather than printed as zero.
        if (item.MinRate > 0.0000036d)
          data.TableData.Add(new ReportAuctionParams.PrintItem {
            Name = "Минимальная процентная ставка размещения, % годовых",
            Value = item.MinRate.ToString("n2", DocumentBase.CultureInfo)
          });
        data.TableData.Add(new ReportAuctionParams.PrintItem {
          Name = "Условия заключения, срочный или особый",
          Value = item.DepositType == DepositType.Urgent ? "Срочный" : "Особый"
        });
        data.TableData.Add(new ReportAuctionParams.PrintItem {
          Name = "Минимальный размер размещаемых средств для одной заявки (в валюте размещения)",
          Value = item.MinOrderVolume.ToString("n2", DocumentBase.CultureInfo)
        });
        data.TableData.Add(new ReportAuctionParams.PrintItem {
          Name = "Максимальное количество заявок от одной организации, шт.",
          Value = item.MaxOrdersCount.ToString()
        });
        data.TableData.Add(new ReportAuctionParams.PrintItem {
          Name = "Форма аукциона, открытая или закрытая",
          Value = item.AuctionForm == AuctionForm.Opened ? "Открытая" : "Закрытая"
        });
        // Optional rows for additional conditions and agreement basis are added only when their
        // text is non-empty.
        if (!string.IsNullOrEmpty(item.AddCondition))
          data.TableData.Add(new ReportAuctionParams.PrintItem {
            Name = "Дополнительные условия ",
            Value = item.AddCondition
          });
        if (!string.IsNullOrEmpty(item.AgreementType)) {
          data.TableData.Add(new ReportAuctionParams.PrintItem {
            Name = "Основание Договора",
            Value = item.AgreementType
          });
        }

        data.TimesData.Add(new ReportAuctionParams.PrintItem {
          Name = "Время сбора заявок",
          Value = $"с {item.TimeOrdersStart:HH:mm} по {item.TimeOrdersEnd:HH:mm}"
        });
        // Only open auctions get the preliminary and competition rows, split at TimePrevOrdersEnd.
        if (item.AuctionForm == AuctionForm.Opened) {
          data.TimesData.Add(new ReportAuctionParams.PrintItem {
            Name = "Заявки в предварительном режиме",
            Value = $"с {item.TimeOrdersStart:HH:mm} по {item.TimePrevOrdersEnd:HH:mm}"
          });
          data.TimesData.Add(new ReportAuctionParams.PrintItem {
            Name = "Заявки в режиме конкуренции",
            Value = $"с {item.TimePrevOrdersEnd:HH:mm} по {item.TimeOrdersEnd:HH:mm}"
          });
        }
        data.TimesData.Add(new ReportAuctionParams.PrintItem {
          Name = "Установление процентной ставки отсечения или признание аукциона несостоявшимся",
          Value = $"до {item.TimeAuctionEnd:HH:mm}"
        });
        listData.Add(data);
      }
      ra.DataSource = listData;

      ra.ExportOptions.Docx.TableLayout = true;

      try {
        // The dialog starts in the document's folder with the document's file name changed to
        // .docx.
        sfdWord.InitialDirectory = System.IO.Path.GetDirectoryName(docParams.FileName);
        sfdWord.FileName = System.IO.Path.GetFileName(System.IO.Path.ChangeExtension(docParams.FileName, ".docx"));
        if (sfdWord.ShowDialog() != DialogResult.OK) return;

        Cursor.Current = Cursors.WaitCursor;
        // The wait cursor is restored in finally, so a failed export does not leave it showing.
        try {
          ra.ExportToDocx(sfdWord.FileName);
        } finally {
          Cursor.Current = Cursors.Default;
        }

        // The user is offered to open the file only when it exists after the export.
        if (System.IO.File.Exists(sfdWord.FileName)) {
          if (XtraMessageBox.Show("Данные успешно сохранены.\n\nОткрыть файл?", "Подтверждение", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            System.Diagnostics.Process.Start(sfdWord.FileName);
        }
      } catch (Exception ex) {
        // Any failure from the dialog setup, export or opening the file is shown to the user and
        // written to the console.
        XtraMessageBox.Show($"Ошибка при сохранении\n\n{ex.Message}", "Ошибка", MessageBoxButtons.OK,
          MessageBoxIcon.Error);
        Console.WriteLine(ex);
      }
    }

    private void viewAuctions_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e) {
      e.Handled = false;
    }

    private void viewAuctions_RowStyle(object sender, RowStyleEventArgs e) {
      AuctionItem item = viewAuctions.GetRow(e.RowHandle) as AuctionItem;
      if (item == null) {
        return;
      }
      // Rows flagged DuplicateError are tinted pink, with a darker tint and red border when
      // selected; HighPriority keeps this color over the grid's own row styling.
      if (item.DuplicateError) {
        e.HighPriority = true;
        if ((e.State & GridRowCellState.Selected) == GridRowCellState.Selected) {
          e.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 252, 166, 166);
          e.Appearance.BorderColor = System.Drawing.Color.Red;
        } else {
          e.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 204, 204);
        }
      } else {
        // All other rows are forced to white.
        e.Appearance.BackColor = System.Drawing.Color.White;
      }
    }
  }
}
