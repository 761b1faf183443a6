/*
 * Shows a live, filterable log grid fed by InternalError. Reloads, clears and pushed errors run on
 * _dataQueue. Pushed errors pass the ListGuids filter into _newErrorQueue, and a background thread
 * drains that queue in batches into _dataTable and _dataMap. Each data change enqueues
 * RefreshControl on _viewQueue, which refreshes the grid and keeps the newest row in view while
 * auto-scroll is on. Writers and the refresher take turns through the volatile flags
 * _refreshDataSync and _refreshViewSync, sleeping briefly while the other side holds them.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.Utils.Text;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Global;
using Global.EnumTypes;
using Global.Interfaces;
using Global.Queues;
using Global.ZenvalorExtensions;
using CyneRex.GlobalControls.Helpers;
using CyneRex.InterfacesLibrary.Enums.Log;
using CyneRex.LogControl.Properties;
using CyneRex.LogLibrary;

namespace CyneRex.LogControl
{
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public partial class LogControlV5 : XtraUserControl, IHelpableElement
    {
        /// <summary>
        /// Rows bound to the grid as its DataSource, in arrival order. Index 0 is the oldest and is
        /// the row dropped when the size cap is reached. This list is also the lock object that
        /// guards both it and _dataMap.
        /// </summary>
        private List<TableRows> _dataTable;
        /// <summary>
        /// The same rows keyed by error Id. Used to skip an Id that is already shown and to collect
        /// the Ids handed to InternalError.ClearSpecialErrors.
        /// </summary>
        private SortedList<long, TableRows> _dataMap;
        private readonly bool _isExtendedLog;
        private readonly bool _isShowDate;
        /// <summary>
        /// Row cap, recomputed by the ListGuids setter as _maxCountForGuid times the number of
        /// GUIDs, counting at least one.
        /// </summary>
        private int _maxCountForLog;
        private readonly int _maxCountForGuid;
        /// <summary>
        /// Upper bound in pixels for a row's height, enforced in GridView1CalcRowHeight.
        /// </summary>
        private readonly int _maxMessageHeight;

        /// <summary>
        /// Set while a writer (FillData, AddErrorToData) or RefreshControl holds the rows; the
        /// others sleep in short loops until it clears.
        /// </summary>
        private volatile bool _refreshDataSync;

        /// <summary>
        /// Set by RefreshControl for its whole run, so writers and the queue worker wait before
        /// touching the rows.
        /// </summary>
        private volatile bool _refreshViewSync;

        /// <summary>
        /// Guards _guidsInitialized together with the saved filter string and auto-filter-row
        /// values.
        /// </summary>
        private volatile object _syncGuidInitializing = new object();

        private bool _isEnable = true;

        /// <summary>
        /// True means the user is reading the log, so auto-scroll to the newest row is off.
        /// </summary>
        private bool _isFocused ;

        /// <summary>
        /// Time auto-scroll was last switched on. For three seconds after it, attempts to set
        /// IsFocused to true are ignored; DateTime.MinValue turns that window off.
        /// </summary>
        private DateTime _lastEnableAutoFocus;

        /// <summary>
        /// Set while IsFocused writes the auto-scroll check item, so its CheckedChanged handler
        /// does not feed the change back.
        /// </summary>
        private bool _isInnerChange;

        private List<Guid> _listGuids;

        [DefaultValue(true)]
        [Category("Appearance")]
        [Browsable(true)]
        public bool ColumnTimeVisible
        {
            get { return gcolTime.Visible; }
            set { gcolTime.Visible = value; }
        }
        [DefaultValue(true)]
        [Category("Appearance")]
        [Browsable(true)]
        public bool ColumnMessageVisible
        {
            get { return gcolMessage.Visible; }
            set { gcolMessage.Visible = value; }
        }

        /// <summary>
        /// When false, FillData, PutNewError and RefreshControl all return without doing anything.
        /// </summary>
        [DefaultValue(true)]
        public bool GetFromQueue { get; set; } = true;

        [DefaultValue(true)]
        public bool IsEnable
        {
            get { return _isEnable; }
            // Re-enabling queues a refresh, so rows gathered while RefreshControl was skipping
            // appear at once.
            set
            {
                _isEnable = value;
                if (value)
                {
                    _viewQueue.Enqueue(RefreshControl);
                }
            }
        }

        /// <summary>
        /// Serial queue for data work: reloads, clears and forwarding of pushed errors.
        /// </summary>
        private readonly DefaultEventQueue _dataQueue;

        [DefaultValue(true)]
        public bool IsResizable { get; set; } = true;

        /// <summary>
        /// Queue for RefreshControl calls; its Timeout is exposed as
        /// IntervalRefreshLogInMilliSeconds.
        /// </summary>
        private readonly DefaultReplacementEventQueue _viewQueue;

        [Bindable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        private bool IsFocused
        {
            get { return _isFocused; }
            // Setting true is dropped within three seconds of auto-scroll being enabled. For
            // example, if scrolling is enabled at second 0, a hover at second 2 is ignored but one
            // at second 4 stops scrolling. Setting false re-checks the auto-scroll item, jumps the
            // top row to the end and restarts that window.
            set
            {
                if (value == true && DateTime.Now - _lastEnableAutoFocus <= TimeSpan.FromSeconds(3))
                {
                    return;
                }

                _isInnerChange = true;
                _isFocused = value;
                bciEnableAutoScrol.Checked = !value;
                if (!_isFocused)
                {
                    var rc = gvMain.RowCount;
                    if (rc > 0)
                    {
                        // A TopRowIndex equal to RowCount is past the last row, so the grid
                        // scrolls as far down as it can.
                        gvMain.TopRowIndex = rc;
                    }
                    _lastEnableAutoFocus = DateTime.Now;
                }
                _isInnerChange = false;
            }
        }

        [DefaultValue(300)]
        public int IntervalRefreshLogInMilliSeconds
        {
            get { return _viewQueue.Timeout; }
            set { _viewQueue.Timeout = value; }
        }

        [DefaultValue(null)]
        public List<Guid> ListGuids
        {
            get { return _listGuids; }
            // The lists count as unchanged only when both are non-null, have equal counts and
            // every new GUID is found in the old list; order does not matter. A null or
            // different-size list, or one unknown GUID, marks the filter state for re-applying and
            // triggers a reload of the rows.
            set
            {
                var isGuidsChanged = false;
                if (value != null && _listGuids != null && _listGuids.Count == value.Count)
                {
                    foreach (var newGuid in value)
                    {
                        var isContain = true;
                        foreach (var oldGuid in _listGuids)
                        {
                            // A match clears isContain. If isContain is still true after the inner
                            // loop, this GUID is new.
                            if (newGuid.Equals(oldGuid))
                            {
                                isContain = false;
                            }
                        }
                        if (isContain)
                        {
                            isGuidsChanged = true;
                            lock (_syncGuidInitializing)
                            {
                                _guidsInitialized = false;
                            }
                            break;
                        }
                    }
                }
                else
                {
                    isGuidsChanged = true;
                    lock (_syncGuidInitializing)
                    {
                        _guidsInitialized = false;
                    }
                }
                if (!isGuidsChanged)
                    return;
                
                _listGuids = value;
                // For example, 300 per GUID with three GUIDs gives a cap of 900; a null or empty
                // list gives 300.
                _maxCountForLog = _maxCountForGuid * ((value != null && value.Count > 0) ? value.Count : 1);
                // Turns auto-scroll back on for the new set of rows. The next line then lifts the
                // three-second guard that this call just started.
                IsFocused = false;
                _lastEnableAutoFocus = DateTime.MinValue;
                // The reload runs later on the data queue, not inside this setter.
                _dataQueue.Enqueue(FillData);
            }
        }

        [DefaultValue(false)]
        public bool SavedShowAutoFilterRow
        {
            get { return _savedShowAutoFilterRow; }
            set
            {
                // Pushed into the grid at once only after the GUID-dependent restore has run.
                // Otherwise RefreshControl applies it the next time it sees _guidsInitialized set
                // to false.
                lock (_syncGuidInitializing)
                {
                    _savedShowAutoFilterRow = value;
                    if (_guidsInitialized)
                    {
                        Init_ShowAutoFilterRow();
                    }
                }
            }
        }

        [DefaultValue("")]
        public string SavedFilterSettings
        {
            get { return _savedfilterSettings; }
            set
            {
                // Same deferral as SavedShowAutoFilterRow: the value is stored now and reaches the
                // grid only once _guidsInitialized is true.
                lock (_syncGuidInitializing)
                {
                    _savedfilterSettings = value;
                    if (_guidsInitialized)
                    {
                        Init_FilterSettings();
                    }
                }
            }
        }
        public bool DrawBorder
        {
            set
            {
                gvMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            }
        }

        public HelpLinks Link => HelpLinks.LogControl;

        /// <summary>
        /// Raised on a row double-click with that row's associated log object.
        /// </summary>
        public event EventHandler<LogRecordEventArgs> OnLogRecordDoubleClick;

        /// <summary>
        /// Carries the grid's active filter string whenever the filter or the auto-filter row is
        /// changed from the grid.
        /// </summary>
        public event EventHandler<string> FilterLogChanged;

        /// <summary>
        /// Static, so subscribers receive requests from every instance of the control.
        /// </summary>
        public static event EventHandler<ErrorActionArgs> NeedOpenActionInPM;

        /// <summary>
        /// Patterns stripped from ErrorWay, one after another, to build the short message shown
        /// when the extended log is off.
        /// </summary>
        private readonly Regex[] _cleanRegexps = new Regex[]
        {
            new Regex(CyneRex_LogControlStringResources.действия_id__, RegexOptions.IgnoreCase),
            new Regex(CyneRex_LogControlStringResources.действие_id__, RegexOptions.IgnoreCase),
            new Regex(CyneRex_LogControlStringResources.дейтсвие_id__, RegexOptions.IgnoreCase),
            new Regex(CyneRex_LogControlStringResources.группы_действий_id_, RegexOptions.IgnoreCase),
            new Regex(@" id: .*? ", RegexOptions.IgnoreCase),
            new Regex(@"动作id.*? ", RegexOptions.IgnoreCase),
        };

        /// <summary>
        /// Hand-off between PutNewError and the background thread. FillData replaces it with a new
        /// instance sized from the row cap.
        /// </summary>
        private LimitedConcurrentQueue<InternalErrorStruct> _newErrorQueue =
            new LimitedConcurrentQueue<InternalErrorStruct>(100);

        /// <summary>
        /// Cleared by FilterStringParse while it sets the level check items, so their
        /// CheckedChanged handlers do not rebuild the filter.
        /// </summary>
        private bool _allowActionsFilter = true;

        private bool _allowTruncLogSearchMessage = true;

        /// <summary>
        /// Cleared while saved settings are pushed into the grid, so that step is not reported back
        /// as a user change.
        /// </summary>
        private bool _allowFilterChangedEvents = true;

        private string _savedfilterSettings = string.Empty;

        /// <summary>
        /// False after ListGuids changes, until RefreshControl restores the saved filter and
        /// auto-filter row.
        /// </summary>
        private bool _guidsInitialized = true;

        private bool _savedShowAutoFilterRow = false;

        /// <summary>
        /// Set while FillData rebuilds the rows and the queue. The worker thread waits on it and
        /// drops the rest of its current batch.
        /// </summary>
        private bool _newErrorQueueCreateAgain;

        private volatile bool _stopErrorThread;

        private readonly string _processName;

        /// <summary>
        /// True when running inside devenv, judged by the process name.
        /// </summary>
        public bool DesignMode => _processName == "devenv";

        public LogControlV5()
        {
            _processName = Process.GetCurrentProcess().ProcessName;
            InitializeComponent();
            bmngMain.ForceInitialize();
            ReorderItems();
            InitMenuColors();
            // The worker that moves queued errors into the rows runs for the control's lifetime.
            // Disposing the control sets the flag that ends its loop.
            var thread = new Thread(AddErrorFromQueue) { Name = "LogControlNewError", IsBackground = true };
            thread.Start();
            Disposed += (s, e) => _stopErrorThread = true;
            // In the designer only the two queues are created; no settings are read and no
            // InternalError events are subscribed.
            if (DesignMode)
            {
                _dataQueue = new DefaultEventQueue("LogControlV5.LogQueue", 30);
                _viewQueue = new DefaultReplacementEventQueue("LogControlV5.RefreshQueue", 300);
                return;
            }
            try
            {
                bbiOpenInPM.Caption = Variables.IsProjectMaker ? CyneRex_LogControlStringResources.показать_действие : CyneRex_LogControlStringResources.показать_действие_в_pm;
                // Settings supply the per-GUID row cap (default 300) and the row height cap
                // (default 100).
                _maxCountForGuid = GlobalSettings.Settings.ReadSetting<int>("ZenviRex", "Log", "MaxCountForGuid", 300, false);
                _maxMessageHeight = GlobalSettings.Settings.ReadSetting<int>("ProjectMaker", "ProjectEditor", "MaxLogMessageHeight", 100, false);
                _lastEnableAutoFocus = DateTime.MinValue;
                GetFromQueue = true;
                _isExtendedLog = GlobalSettings.Settings.ReadSetting<bool>("ProjectMaker", "ProjectPlayer", "ExtendedLog", false, false);
                _allowTruncLogSearchMessage = GlobalSettings.Settings.ReadSetting<bool>("ZenviRex", "Log", "TruncLogSearchMessage", false, false);
                // Extended mode shows column headers and the Way column, and binds the raw message
                // instead of the cleaned one.
                gvMain.OptionsView.ShowColumnHeaders = gcolWay.Visible = _isExtendedLog;
                gvMain.OptionsView.RowAutoHeight = bciAutoHeight.Checked = GlobalSettings.Settings.ReadSetting<bool>(Variables.GetProductState(), "ProjectEditor", "LogRowAutoHeight", true, false);
                    bciAutoHeight.CheckedChanged += CbAutoHeight_ItemClick;
                _isShowDate = GlobalSettings.Settings.ReadSetting<bool>("ZenviRex", "Log", "ShowDateInLog", false, false);
                // Shows the full date with milliseconds when ShowDateInLog is set, otherwise only
                // the time of day.
                gcolTime.DisplayFormat.FormatString = _isShowDate ? "yyyy-MM-dd   H:mm:ss.fff" : "HH:mm:ss";
                InitDataTable();
                IsResizable = true;
                _dataQueue = new DefaultEventQueue("LogControlV5.LogQueue", 30);
                _viewQueue = new DefaultReplacementEventQueue("LogControlV5.RefreshQueue", 300);
                // Both InternalError events only enqueue PutNewError on the data queue, so the
                // raising thread does not wait for the grid.
                InternalError.ErrorArrayPutted += InternalError_ErrorPutted;
                InternalError.ErrorPutted += InternalError_ErrorPutted1;
            }
            catch (Exception ex)
            {
                InternalError.PutError(InternalErrorStruct.ErrorType.Error, "Init log", ex.ToString(), "Log", LogColor.Default);
            }

            // Hovering over the message editor counts as reading the log.
            repositoryItemMemoEdit1.MouseEnter += (o, e) =>
            {
                CheckStopScroll();
            };
            Subscribe();
            // Goes through the setter so that an initial refresh is queued.
            IsEnable = true;
        }

        private void Subscribe()
        {
            // Enter and hover go to GcMainMouseEnter. Click, down, move and up go to
            // GcMainMouseClick, which stops auto-scroll on a real click and otherwise defers to
            // CheckStopScroll.
            gcMain.MouseClick += GcMainMouseClick;
            gcMain.MouseDown += GcMainMouseClick;
            gcMain.MouseEnter += GcMainMouseEnter;
            gcMain.MouseLeave += GcMainMouseLeave;
            gcMain.MouseHover += GcMainMouseEnter;
            gcMain.MouseMove += GcMainMouseClick;
            gcMain.MouseUp += GcMainMouseClick;
            gvMain.ColumnFilterChanged += GridView1OnColumnFilterChanged;
            gvMain.PopupMenuShowing += GridView1_PopupMenuShowing;
            gvMain.MouseDown += GridViewMouseDown;
            gvMain.RowStyle += GridView1_RowStyle;
            gvMain.CustomDrawCell += GridView1_CustomDrawCell;
            gvMain.CalcRowHeight += GridView1CalcRowHeight;
            gvMain.DoubleClick += GridView1DoubleClick;

            // Every bar item click reorders the recent list.
            bmngMain.ItemClick += BarManager1_ItemClick;

            bciColorFilter.ItemClick += BciColorFilter_ItemClick;
            
            bciErrors.CheckedChanged += ErrorsCheckedChanged;
            bciWarnings.CheckedChanged += WarningsCheckedChanged;
            bciMessages.CheckedChanged += MessagesCheckedChanged;
            bciEnableAutoScrol.CheckedChanged += CbEnableAutoScrolCheckedChanged;
            
            bbiClearLog.ItemClick += ClearLogClick;
           
            bbiCopyActionId.ItemClick += CopyActionIdItemClick;
            bbiOpenInPM.ItemClick += OpenInPMItemClick;
            bbiCopyInternalActionId.ItemClick += CopyInternalActionIdItemClick;
            bbiCopyMessage.ItemClick += CopyMessageItemClick;
        }

        

        private void BciColorFilter_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Resets the button's checked state from the current color selection before the popup
            // opens, so the button reads as on only when at least one color is chosen.
            ColorFilterButtonUpdateState();
            ShowColorMenu();
        }

        private void Item_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A color item click rebuilds the whole filter from both the level checks and the
            // color checks.
            UpdateFilterString();
            ColorFilterButtonUpdateState();
        }

        private void GridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // Rows with a non-default color type get that background from StyleInfo.
            if (gvMain.GetRow(e.RowHandle) is TableRows logTableRow)
            {
                if (logTableRow.ClnBackColorType != LogColor.Default)
                {
                    e.Appearance.BackColor = StyleInfo.Instance.GetLogBackColor(logTableRow.ClnBackColorType);
                }
            }
            var view = sender as GridView;
            // Long cells (over 500 characters) that contain the grid's find text are drawn here on
            // one line with the match highlighted, unless truncated search messages are allowed.
            // The search is case-insensitive through ToUpper on both sides. When no match is
            // found, the grid draws the cell normally.
            if (e.DisplayText.Length > 500 && !string.IsNullOrEmpty(view.FindFilterText) && !_allowTruncLogSearchMessage)
            {
                var indexOf = e.DisplayText.ToUpper().IndexOf(view.FindFilterText.ToUpper());
                if (indexOf >= 0)
                {
                    e.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
                    TextHighLight ti = new TextHighLight(indexOf, view.FindFilterText.Length,
                        Color.FromArgb(255, 210, 0),
                        e.Appearance.ForeColor);
                    TextUtils.DrawString(e.Graphics, e.DisplayText, e.Appearance.Font, e.Appearance.ForeColor, e.Bounds,
                        e.Appearance.GetStringFormat(), ti);
                    e.Handled = true;
                }
            }
        }

        private List<LogColor> GetSelectedLogColors()
        {
            var logColors = new List<LogColor>();
            // Each checked item's Tag is parsed back to a LogColor. Tags that do not parse are
            // skipped, and a duplicate is added only once.
            foreach (var itemLink in pmnColors.ItemLinks.Where(lnk => (lnk.Item as BarCheckItem)?.Checked ?? false))
            {
                if (Enum.TryParse(itemLink.Item.Tag.ToString(), out LogColor logColor))
                {
                    if (!logColors.Contains(logColor))
                    {
                        logColors.Add(logColor);
                    }
                }
            }
            return logColors;
        }

        private void ColorFilterButtonUpdateState()
        {
            bciColorFilter.Checked = GetSelectedLogColors().Count() > 0;
        }
        private void ShowColorMenu()
        {
            // The popup opens at the top-left corner of the color button's link on bar1; if that
            // link is missing, nothing is shown.
            var link = bar1.ItemLinks.FirstOrDefault(lnk => lnk.Item == bciColorFilter);
            if (link == null)
                return;
            pmnColors.Activator = link;
            pmnColors.ShowPopup(new Point(link.ScreenBounds.Left, link.ScreenBounds.Top));
        }
        private void InitMenuColors()
        {
            pmnColors.ClearLinks();
            // Rebuilt from scratch on each call, with one check item per entry in
            // LogBackColorInfo.DefaultInfo.
            foreach (var colorInfo in LogBackColorInfo.DefaultInfo)
            {
                pmnColors.AddItem(GetColorItem(colorInfo));
            }
        }

        private BarCheckItem GetColorItem(LogBackColorInfo colorInfo)
        {
            // The color type is stored in Tag, and GetSelectedLogColors and FilterStringParse
            // later match it by its string form. The menu stays open after a click so several
            // colors can be picked.
            var checkItem = new BarCheckItem(bmngMain)
            {
                Caption = colorInfo.Name,
                Tag = colorInfo.ColorType,
                ImageOptions = { Image = colorInfo.Image },
                CloseSubMenuOnClick = false
            };
            checkItem.ItemClick += Item_ItemClick;
            return checkItem;
        }
        private void Init_ShowAutoFilterRow()
        {
            try
            {
                // Filter-changed events are muted around the assignment and restored in finally,
                // even if the grid throws.
                _allowFilterChangedEvents = false;
                gvMain.OptionsView.ShowAutoFilterRow = SavedShowAutoFilterRow;
            }
            finally
            {
                _allowFilterChangedEvents = true;
            }
        }

        private void Init_FilterSettings()
        {
            try
            {
                _allowFilterChangedEvents = false;
                // After the saved string is applied, the toolbar checks are rebuilt from it.
                gvMain.ActiveFilterString = SavedFilterSettings;
                FilterStringParse();
            }
            finally
            {
                _allowFilterChangedEvents = true;
            }
        }

        private void InitDataTable()
        {
            // Creates a fresh list and map. The list becomes the grid's DataSource, so later
            // changes to it show after gvMain.RefreshData.
            _dataTable = new List<TableRows>();
            _dataMap = new SortedList<long, TableRows>();
            if (_isShowDate)
            {
                gcolTime.Width = 150;
                gcolTime.MinWidth = 150;
            }
            gcolTime.FieldName = "ClnTime";
            gcolWay.FieldName = "ClnWay";
            gcolWay.OptionsColumn.AllowEdit = _isExtendedLog;
            // ClnMessageNew is the cleaned way plus the message, built by FillData and
            // AddErrorToData.
            gcolMessage.FieldName = _isExtendedLog ? "ClnMessage" : "ClnMessageNew";
            gcolMessage.OptionsColumn.AllowEdit = _isExtendedLog;
            gcMain.DataSource = _dataTable;
        }

        private void GcMainMouseEnter(object sender, EventArgs e)
        {
            // An empty grid never stops auto-scroll.
            if (gvMain.RowCount <= 0)
            {
                return;
            }
            CheckStopScroll();
        }

        private void GcMainMouseLeave(object sender, EventArgs e)
        {
        }

        private void GcMainMouseClick(object sender, MouseEventArgs e)
        {
            if (gvMain.RowCount <= 0)
            {
                return;
            }
            // A real click stops auto-scroll right away, ignoring StopAutoScrollByClickOnly. Moves
            // and other events with no clicks go through CheckStopScroll.
            if (e.Clicks > 0)
            {
                IsFocused = true;
                return;
            }
            CheckStopScroll();
        }

        private void CheckStopScroll()
        {
            // Reads the setting inside Task.Run. When StopAutoScrollByClickOnly is set, only
            // clicks stop auto-scroll. Otherwise IsFocused is set to true through InvokeSelf and
            // is still subject to its three-second guard.
            Task.Run(() =>
            {
                if (GlobalSettings.Settings.ReadSetting<bool>("ZenviRex", "Log", "StopAutoScrollByClickOnly", false, false))
                {
                    return;
                }
                this.InvokeSelf(() => { IsFocused = true; });
            }).ConfigureAwait(continueOnCapturedContext: false);
        }

        private void GridView1CalcRowHeight(object sender, RowHeightEventArgs e)
        {
            // Caps auto row height; for example, a 240-pixel message with the default cap of 100
            // is drawn 100 pixels tall.
            if (e.RowHeight > _maxMessageHeight)
            {
                e.RowHeight = _maxMessageHeight;
            }
        }

        private List<string> GetAllFilterOperands()
        {
            // Returns the operands of a flat Or group as strings, or the whole criteria as a
            // single string when it is not a group. An And group, an Or that nests any group, or
            // no filter at all each yield an empty list, so FilterStringParse then leaves every
            // check cleared.
            var criteria = gvMain.ActiveFilter.Criteria;
            if (criteria == null)
            {
                return new List<string>();
            }
            if (criteria is GroupOperator binaryCriteria)
            {
                var operands = new List<string>();
                if (binaryCriteria.OperatorType.ToString().ToLowerInvariant() != "or")
                {
                    return operands;
                }
                if (!binaryCriteria.Operands.Any(operand => operand is GroupOperator))
                {
                    foreach (var operand in binaryCriteria.Operands)
                    {
                        operands.Add(operand.LegacyToString());
                    }
                }
                return operands;
            }
            return new List<string>() { criteria.LegacyToString() };
        }

        private void FilterStringParse()
        {
            _allowActionsFilter = false;
            // Captures everything after the first '=' of an operand. For example, "[ClnType] =
            // '2'" gives " '2'", which the Trim of spaces and ')' and then FixValue turn into 2.
            var regex = new Regex(@"((?<==)[\w\W]+)");
            var operands = GetAllFilterOperands();
            // All checks are cleared first, so only values still present in the filter end up
            // checked.
            bciErrors.Checked = false;
            bciWarnings.Checked = false;
            bciMessages.Checked = false;
            UnselectLogColors();
            foreach (var operand in operands)
            {
                if(operand.Contains("[ClnType]"))
                {
                    var match = regex.Match(operand);
                    // Enum.TryParse accepts both names and numeric strings, so the quoted numbers
                    // written by GetFilterString parse here.
                    if (match.Success && Enum.TryParse(FixValue(match.Value.Trim(" )".ToCharArray())), out InternalErrorStruct.ErrorType errorType))
                    {
                        switch (errorType)
                        {
                            case InternalErrorStruct.ErrorType.Error:
                                bciErrors.Checked = true;
                                break;
                            case InternalErrorStruct.ErrorType.Warning:
                                bciWarnings.Checked = true;
                                break;
                            case InternalErrorStruct.ErrorType.Message:
                                bciMessages.Checked = true;
                                break;
                            default:                                    
                                break;
                        }
                    }

                }
                else if(operand.Contains("[ClnBackColorType]"))
                {
                    var match = regex.Match(operand);
                    if (match.Success && Enum.TryParse(FixValue(match.Value), out LogColor colorType))
                    {
                        // The color item is found by comparing its Tag string with the parsed
                        // LogColor name.
                        var pmnCheckItem = pmnColors.ItemLinks.FirstOrDefault(lnk => lnk.Item.Tag.ToString() == colorType.ToString());
                        if (pmnCheckItem != null)
                        {
                            if (pmnCheckItem.Item is BarCheckItem itemCheckItem)
                            {
                                itemCheckItem.Checked = true;
                            }
                        }
                    }
                }
            }
            ColorFilterButtonUpdateState();
            _allowActionsFilter = true;
        }

        private string FixValue(string value)
        {
            // Strips one leading and one trailing quote, single or double, after trimming
            // whitespace; for example, 'Error' becomes Error. The value must have at least one
            // character after trimming.
            var list = value.Trim().ToCharArray().ToList();
            if (list[0] == "'".ToCharArray()[0] || list[0] == '"')
            {
                list.RemoveAt(0);
            }
            if (list[list.Count - 1] == "'".ToCharArray()[0] || list[list.Count - 1] == '"')
            {
                list.RemoveAt(list.Count - 1);
            }
            return string.Join("", list);
        }

        private string GetFilterString()
        {
            // Each checked level and color adds one equality term, and the terms are joined with "
            // Or ". For example, errors and warnings checked gives "[ClnType] = '0' Or [ClnType] =
            // '2'". Nothing checked gives an empty string, which clears the grid filter.
            int filtersCount = 0;
            List<string> list = new List<string>(0);
            if (bciErrors.Checked)
            {
                filtersCount++;
                list.Add("[ClnType] = '" + 0 + "'");
            }
            if (bciWarnings.Checked)
            {
                filtersCount++;
                list.Add("[ClnType] = '" + 2 + "'");
            }
            if (bciMessages.Checked)
            {
                filtersCount++;
                list.Add("[ClnType] = '" + 1 + "'");
            }

            foreach (var logColor in GetSelectedLogColors())
            {
                filtersCount++;
                list.Add($"[ClnBackColorType] = '{logColor.ToString()}'");
            }
            var text = string.Join(" Or ", list.ToArray());
            return text;
        }

        private void ErrorsCheckedChanged(object sender, EventArgs e)
        {
            if (_allowActionsFilter)
            {
                // Skipped while FilterStringParse is setting the checks itself.
                UpdateFilterString();
            }
        }

        private void WarningsCheckedChanged(object sender, EventArgs e)
        {
            if (_allowActionsFilter)
            {
                UpdateFilterString();
            }
        }

        private void MessagesCheckedChanged(object sender, EventArgs e)
        {
            if (_allowActionsFilter)
            {
                UpdateFilterString();
            }
        }

        private void UpdateFilterString()
        {
            try
            {
                // Setting the filter raises ColumnFilterChanged, which parses it back, saves it
                // and raises FilterLogChanged. An exception here is reported to InternalError
                // instead.
                gvMain.ActiveFilterString = GetFilterString();
            }
            catch (Exception exception)
            {
                InternalError.PutError(InternalErrorStruct.ErrorType.Error,
                    CyneRex_LogControlStringResources.фильтры_лога,
                    exception.Message, "Log", LogColor.Default);
            }
        }

        private void ClearLogClick(object sender, EventArgs e)
        {
            try
            {
                Clear();
                // Clearing also turns auto-scroll back on.
                SetAutoScrolling(true);
            }
            catch (Exception exception)
            {
                InternalError.PutError(InternalErrorStruct.ErrorType.Error,
                    CyneRex_LogControlStringResources.очистка_лога,
                    exception.Message, "Log", LogColor.Default);
            }
        }

        public void SetAutoScrolling(bool isEnable)
        {
            bciEnableAutoScrol.Checked = isEnable;
        }

        public void Clear()
        {
            // The clear runs on the data queue, in order with reloads and new errors.
            _dataQueue.ReplaceEnqueue(ClearData);
        }

        private void ClearData()
        {
            // When rows are present, only their Ids are removed from InternalError; an empty
            // control clears every stored error.
            var ids = _dataMap.Keys.ToList();
            if (ids.Count > 0)
            {
                InternalError.ClearSpecialErrors(ids);
            }
            else
            {
                InternalError.ClearAllErrors();
            }
            // Locks on the same list that the other writers use.
            lock (_dataTable)
            {
                _dataTable.Clear();
                _dataMap.Clear();
            }
            _viewQueue.Enqueue(RefreshControl);
        }

        private void FillData()
        {
            // Returns early on shutdown, in the designer, or when GetFromQueue is false.
            if (Variables.IsClosePending)
            {
                return;
            }
            if (DesignMode)
            {
                return; 
            }

            if (!GetFromQueue)
            {
                return;
            }

            // Waits until neither a refresh nor another writer holds the rows, then claims them
            // and tells the worker thread to pause.
            while (_refreshViewSync || _refreshDataSync)
            {
                Thread.Sleep(30);
            }
            
            _refreshDataSync = true;
            _newErrorQueueCreateAgain = true;
            try
            {
                lock (_dataTable)
                {
                    _dataTable.Clear();
                    _dataMap.Clear();
                    // Replacing the pending queue drops any errors still waiting in the old one;
                    // the reload below reads errors from InternalError instead. Capacity is the
                    // row cap clamped to 100..3000; for example, 1200 stays 1200, 6000 becomes
                    // 3000 and 0 becomes 100.
                    _newErrorQueue = new LimitedConcurrentQueue<InternalErrorStruct>(Math.Min(3000, Math.Max(100, _maxCountForLog)));
                }
                List<InternalErrorStruct> errors;
                // A non-empty ListGuids loads only those GUIDs' errors; null or empty loads all
                // errors.
                if (ListGuids != null && ListGuids.Count > 0)
                {
                    errors = InternalError.GetErrors(ListGuids);
                }
                else
                {
                    errors = InternalError.GetErrors();
                }
                // A null result returns here, and the finally block still releases the flags.
                if (errors == null)
                {
                    return;
                }
                lock (_dataTable)
                {
                    foreach (var err in errors)
                    {
                        // An Id that appears more than once in the result is added only once.
                        if (!_dataMap.ContainsKey(err.Id))
                        {
                            var tableRow = new TableRows(err)
                            {
                                IsUseShortTimeString = !_isShowDate,
                                ClnMessageNew = $"{TryClean(err.ErrorWay)} {err.ErrorMessage}"
                            };
                            _dataTable.Add(tableRow);
                            _dataMap.Add(err.Id, tableRow);
                        }
                    }
                }
                _viewQueue.Enqueue(RefreshControl);
            }
            catch (Exception ex)
            {
                InternalError.PutError(InternalErrorStruct.ErrorType.Error, CyneRex_LogControlStringResources.обновление_лога, ex.Message, "Log", LogColor.Default);
            }
            finally
            {
                // Releases the worker thread and the other writers.
                _newErrorQueueCreateAgain = false; 
                _refreshDataSync = false;
                _newErrorQueueCreateAgain = false;
            }
        }

        private void GridView1OnColumnFilterChanged(object sender, EventArgs e)
        {
            // Muted while saved settings are being applied.
            if (!_allowFilterChangedEvents)
                return;
            FilterStringParse();
            _savedfilterSettings = gvMain.ActiveFilterString;
            FilterLogChanged?.Invoke(this, gvMain.ActiveFilterString);
        }

        private void GridView1_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // The Copy internal id item is shown only when the first selected row's message has ":
            // " followed somewhere by an 8-4-4-4-12 character group.
            var rowIndexes = gvMain.GetSelectedRows();
            if (rowIndexes == null || !rowIndexes.Any())
            {
                return;
            }
            var dataRecord = (TableRows)gvMain.GetRow(rowIndexes[0]);
            bbiCopyInternalActionId.Visibility =
                Regex.IsMatch(dataRecord.ClnMessage, "(?<=:\\ ).*(.{8}-.{4}-.{4}-.{4}-.{12})")
                    ? BarItemVisibility.Always
                    : BarItemVisibility.Never;
        }

        private void InternalError_ErrorPutted(InternalErrorStruct[] errors)
        {
            // Array events and single-error events both become PutNewError calls on the data
            // queue.
            _dataQueue.Enqueue(() => PutNewError(errors));
        }

        private void InternalError_ErrorPutted1(InternalErrorStruct obj)
        {
            _dataQueue.Enqueue(() => PutNewError(new[] {obj}));
        }

        private void PutNewError(InternalErrorStruct[] errors)
        {
            if (Variables.IsClosePending)
            {
                return;
            }
            if (DesignMode)
            {
                return; 
            }
            if (!GetFromQueue)
            {
                return;
            }
            // A null ListGuids lets nothing through, and an empty list lets everything through.
            // Otherwise only errors whose AssociatedGuid is listed pass.
            var okErrors = errors.Where(err => ListGuids != null && (ListGuids.Contains(err.AssociatedGuid) || ListGuids.Count == 0));
            foreach (var error in okErrors)
            {
                _newErrorQueue.Enqueue(error);
            }
        }

        /// <summary>
        /// Background loop: waits while a reload or refresh holds the rows, then polls every 50 ms
        /// for a batch and adds it row by row. The batch size is a tenth of the queue length but at
        /// least 5; for example, 200 queued gives 20 and 30 queued gives 5.
        /// </summary>
        private void AddErrorFromQueue(object st)
        {
            InternalErrorStruct[] array = default(InternalErrorStruct[]);
            while (!_stopErrorThread)
            {
                // Any exception in a pass is swallowed, so the loop keeps running until the
                // control is disposed.
                try
                {
                    while (_newErrorQueueCreateAgain || _refreshViewSync || _refreshDataSync)
                    {
                        Thread.Sleep(50);
                    }
                    while (!_stopErrorThread && !_newErrorQueue.TryArrayDequeue(Math.Max(5, (int)(_newErrorQueue.Count * 0.1)), ref array))
                    {
                        Thread.Sleep(50);
                    }
                    if (_stopErrorThread)
                    {
                        break;
                    }

                    // Stops mid-batch once FillData starts; the remaining errors of this batch are
                    // not added.
                    foreach (var error in array)
                    {
                        AddErrorToData(error);
                        if (_newErrorQueueCreateAgain)
                        {
                            break;
                        }
                    }
                    Thread.Sleep(20);
                }
                catch
                {
                    // ignored
                }
            }
        }

        private void AddErrorToData(InternalErrorStruct obj)
        {
            // Claims the rows the same way FillData does, one error at a time.
            while (_refreshViewSync || _refreshDataSync)
            {
                Thread.Sleep(30);
            }
            _refreshDataSync = true;
            try
            {
                // Here a null or empty ListGuids accepts the error; otherwise its AssociatedGuid
                // must be listed.
                if (ListGuids != null && ListGuids.Count > 0 && !ListGuids.Contains(obj.AssociatedGuid))
                {
                    return;
                }
                lock (_dataTable)
                {
                    if (!_dataMap.ContainsKey(obj.Id))
                    {
                        var tableRow = new TableRows(obj)
                        {
                            IsUseShortTimeString = !_isShowDate,
                            ClnMessageNew = $"{TryClean(obj.ErrorWay)} {obj.ErrorMessage}"
                        };
                        _dataTable.Add(tableRow);
                        _dataMap.Add(obj.Id, tableRow);
                    }
                    // After adding, a table at or over the cap drops its oldest row. For example,
                    // with a cap of 300, the add that makes 300 rows removes row 0 and leaves 299.
                    if (_dataTable.Count >= _maxCountForLog)
                    {
                        var removedRow = _dataTable[0];
                        _dataTable.RemoveAt(0);
                        _dataMap.Remove(removedRow.Id);
                    }
                }
                // One refresh is queued for each added error.
                _viewQueue.Enqueue(RefreshControl);
            }
            catch (Exception ex)
            {
                InternalError.PutError(InternalErrorStruct.ErrorType.Error, CyneRex_LogControlStringResources.добавление_сообщения_в_лог, ex.Message, "Log", LogColor.Default);
            }
            finally
            {
                _refreshDataSync = false;
            }
        }

        private void RefreshControl()
        {
            // The same exit conditions are checked before and after the wait, since they can
            // change while a writer holds the rows. A minimized main form also skips the refresh.
            if (Variables.IsClosePending)
            {
                return;
            }
            if (DesignMode)
            {
                return; 
            }
            if (!GetFromQueue)
            {
                return;
            }
            if (!IsEnable)
            {
                return;
            }
            if (UIVariables.MainForm != null && UIVariables.MainForm.WindowState == FormWindowState.Minimized)
            {
                return;
            }
            // Claim order: mark the view busy so new writers wait, wait out the current writer,
            // then take the data flag as well.
            _refreshViewSync = true;

            try
            {
                while (_refreshDataSync)
                {
                    Thread.Sleep(30);
                }
                if (Variables.IsClosePending)
                {
                    return;
                }
                if (DesignMode)
                {
                    return; 
                }
                if (!GetFromQueue)
                {
                    return;
                }
                if (!IsEnable)
                {
                    return;
                }
                if (UIVariables.MainForm != null && UIVariables.MainForm.WindowState == FormWindowState.Minimized)
                {
                    return;
                }
                _refreshDataSync = true;

                try
                {
                    // Without a window handle the grid cannot be updated yet, so the refresh
                    // re-queues itself after a short pause.
                    if (!IsHandleCreated)
                    {
                        Thread.Sleep(30);
                        _viewQueue.Enqueue(RefreshControl);
                        return;
                    }
                    this.InvokeSelf(() =>
                    {
                        gvMain.BeginUpdate();
                        // Restores the saved filter and auto-filter row after ListGuids has
                        // changed. The flag is then set even if the restore failed, so the restore
                        // is not retried.
                        if (!_guidsInitialized)
                        {
                            lock (_syncGuidInitializing)
                            {
                                try
                                {
                                    Init_FilterSettings();
                                    Init_ShowAutoFilterRow();
                                }
                                catch (Exception ex)
                                {
                                    InternalError.PutError(InternalErrorStruct.ErrorType.Error,
                                        CyneRex_LogControlStringResources.восстановление_настроек_фильтра, ex.Message, "Log", LogColor.Default);
                                }
                                _guidsInitialized = true;
                            }
                        }
                        try
                        {
                            // Rereads the bound list, then sizes the time column to its content.
                            gvMain.RefreshData();

                            gcolTime.BestFit();
                        }
                        catch (Exception ex)
                        {
                            InternalError.PutError(InternalErrorStruct.ErrorType.Error, CyneRex_LogControlStringResources.вывод_элементов_на_экран, ex.Message, "Log", LogColor.Default);
                        }
                        finally
                        {
                            gvMain.EndUpdate();
                        }

                        try
                        {
                            var rowCount = gvMain.DataRowCount;
                            if (rowCount <= 0)
                            {
                                return;
                            }

                            // With auto-scroll on, the grid jumps to the last row.
                            if (!IsFocused)
                            {
                                gvMain.TopRowIndex = rowCount;
                            }
                        }
                        catch
                        {
                            // ignored
                        }
                    });
                }
                finally
                {
                    _refreshDataSync = false;
                }
            }
            finally
            {
                _refreshViewSync = false;
            }
            
        }

        private void GridView1DoubleClick(object sender, EventArgs e)
        {
            var rowIndexes = gvMain.GetSelectedRows();
            if (rowIndexes == null || !rowIndexes.Any())
            {
                return;
            }
            var dataRecord = (TableRows)gvMain.GetRow(rowIndexes.First());
            // Forwards the first selected row's associated object.
            InvokeOnLogRecordDoubleClick(new LogRecordEventArgs { AssociatedRecord = dataRecord.AssosciatedObject });
        }

        /// <summary>
        /// Tries the pattern on ClnWay first and then on ClnMessage. A match counts only if it
        /// trims to a valid GUID; otherwise Guid.Empty is returned.
        /// </summary>
        private Guid GetActionIdInternal(string regex, TableRows dataRecord)
        {
            var message = dataRecord.ClnWay;
            var regexp = new Regex(regex, RegexOptions.IgnoreCase);
            var match = regexp.Match(message);
            if (match.Success)
            {
                if (Guid.TryParse(match.Value.Trim(), out var gid))
                    return gid;
            }
            message = dataRecord.ClnMessage;
            match = regexp.Match(message);
            if (match.Success)
            {
                if (Guid.TryParse(match.Value.Trim(), out var gid))
                    return gid;
            }
            return Guid.Empty;
        }


        private string GetProjectPathInternal(string regex, TableRows dataRecord)
        {
            // Returns the trimmed first match from ClnWay, else from ClnMessage, else an empty
            // string.
            var projectPath = "";
            var message = dataRecord.ClnWay;
            var regexp = new Regex(regex, RegexOptions.IgnoreCase);
            var match = regexp.Match(message);
            if (match.Success)
            {
                projectPath = match.Value.Trim();
            }
            else
            {
                message = dataRecord.ClnMessage;
                match = regexp.Match(message);
                if (match.Success)
                {
                    projectPath = match.Value.Trim();
                }
            }
            return projectPath;
        }


        private bool CopyActionIdInternal(string regex, TableRows dataRecord)
        {
            // An empty pattern copies the row's ActionId when it is set. Otherwise the first match
            // in ClnWay, then in ClnMessage, is copied as text with no GUID check; for example,
            // the "id: " pattern on "step id: 42 done" copies 42. Returns whether anything was
            // copied.
            if (string.IsNullOrEmpty(regex))
            {
                if (dataRecord.AssosciatedObject.ActionId != Guid.Empty)
                {
                    Clipboard.SetText(dataRecord.AssosciatedObject.ActionId.ToString());
                    return true;
                }

                return false;
            }            
            var message = dataRecord.ClnWay;
            var regexp = new Regex(regex, RegexOptions.IgnoreCase);
            var match = regexp.Match(message);
            if (match.Success)
            {
                Clipboard.SetText(match.Value.Trim());
                return true;
            }
            message = dataRecord.ClnMessage;
            match = regexp.Match(message);
            if (match.Success)
            {
                Clipboard.SetText(match.Value.Trim());
                return true;
            }
            return false;
        }
        private void CopyActionIdItemClick(object sender, ItemClickEventArgs e)
        {
            var rowIndexes = gvMain.GetSelectedRows();
            if (rowIndexes == null || !rowIndexes.Any())
            {
                return;
            }
            var dataRecord = (TableRows)gvMain.GetRow(rowIndexes[0]);
            // Strategies run in the same order as the right-click check: stored ActionId, text
            // after "id: ", text after "id", then a GUID-shaped tail after ": ". The first one
            // that copies wins.
            if (CopyActionIdInternal(string.Empty, dataRecord))
                return;
            if (CopyActionIdInternal(@"(?<=id:\ ).*?(?=\ )", dataRecord))
                return;
            if (CopyActionIdInternal(@"(?<=id).*?(?=\ )", dataRecord))
                return;
            if (CopyActionIdInternal(@"(?<=:\ ).*(.{8}-.{4}-.{4}-.{4}-.{12})", dataRecord))
                return;
        }

        private void CopyInternalActionIdItemClick(object sender, ItemClickEventArgs e)
        {
            var rowIndexes = gvMain.GetSelectedRows();
            if (rowIndexes == null || !rowIndexes.Any())
            {
                return;
            }
            var dataRecord = (TableRows) gvMain.GetRow(rowIndexes[0]);
            // Copies the whole match, from just after ": " through the last GUID-shaped group.
            var match = Regex.Match(dataRecord.ClnMessage, "(?<=:\\ ).*(.{8}-.{4}-.{4}-.{4}-.{12})");
            if (match.Groups[0].Success)
            {
                Clipboard.SetText(match.Groups[0].Value.Trim());
            }
            
        }

        private void OpenInPMItemClick(object sender, ItemClickEventArgs e)
        {
            var rowIndexes = gvMain.GetSelectedRows();
            if (rowIndexes == null || !rowIndexes.Any())
            {
                return;
            }
            var dataRecord = (TableRows)gvMain.GetRow(rowIndexes[0]);
            var associatedGuid = dataRecord.AssosciatedObject.AssociatedGuid;
            var subprojectPath = dataRecord.AssosciatedObject.SubprojectPath;
            var actionId = dataRecord.AssosciatedObject.ActionId;
            // The project path is taken from just after "path: " to the end of the text, which has
            // to finish with a name that contains no slash or backslash.
            var projectPath=GetProjectPathInternal(@"(?<=path:\ ).*?((\\\\?([^\\\/]*[\\\/])*)([^\\\/]+)$)",
                dataRecord);
            // A missing ActionId falls back to the text patterns. Only values that parse as GUIDs
            // are accepted, so if every pattern fails, the event carries Guid.Empty.
            if (actionId == Guid.Empty)
            {
                actionId = GetActionIdInternal(@"(?<=id:\ ).*?(?=\ )", dataRecord);
            }
            if (actionId == Guid.Empty)
            {
                actionId = GetActionIdInternal(@"(?<=id).*?(?=\ )", dataRecord);
            }
            if (actionId == Guid.Empty)
            {
                actionId = GetActionIdInternal(@"(?<=:\ ).*(.{8}-.{4}-.{4}-.{4}-.{12})", dataRecord);
            }
            NeedOpenActionInPM?.Invoke(this, new ErrorActionArgs(associatedGuid, actionId, projectPath, subprojectPath));
        }

        private void CopyMessageItemClick(object sender, ItemClickEventArgs e)
        {
            var rowIndexes = gvMain.GetSelectedRows();
            if (rowIndexes == null || !rowIndexes.Any())
            {
                return;
            }
            StringBuilder sb = new StringBuilder();
            // Writes one line per selected row, in selection order. Extended mode copies the way
            // and the raw message; otherwise the cleaned message is copied.
            var dataRecords = rowIndexes.Select(handle => (TableRows)gvMain.GetRow(handle));
            foreach (var dataRecord in dataRecords)
            {
                sb.AppendLine(_isExtendedLog
                    ? $"{dataRecord.ClnWay} {dataRecord.ClnMessage}"
                    : dataRecord.ClnMessageNew);
            }
            Clipboard.SetText(sb.ToString());
        }


        private string TryClean(string message)
        {
            // Applies every pattern in turn to the previous result; for example, the " id: .*? "
            // pattern turns "Run id: abc step" into "Runstep".
            return _cleanRegexps.Aggregate(message, (current, regex) => regex.Replace(current, ""));
        }

        /// <summary>
        /// Decides whether the right-clicked row gets the action menu: an empty pattern needs a
        /// stored ActionId, and any other pattern only has to match ClnWay. On success the row
        /// becomes the only selection and the menu opens at the cursor. Open in PM is hidden when
        /// both the row's AssociatedGuid and ActionId are empty.
        /// </summary>
        private bool GridViewMouseDownInternal(string regex, TableRows dataRecord, GridHitInfo hi)
        {           
            if (!string.IsNullOrEmpty(regex))
            {
                var message = dataRecord.ClnWay;
                var regexp = new Regex(regex, RegexOptions.IgnoreCase);
                var match = regexp.Match(message);
                if (!match.Success)
                    return false;
            }
            else if (dataRecord.AssosciatedObject.ActionId == Guid.Empty)
            {
                return false;
            }
            gvMain.ClearSelection();
            gvMain.SelectRow(hi.RowHandle);            
            bbiOpenInPM.Visibility = dataRecord.AssosciatedObject.AssociatedGuid == Guid.Empty && dataRecord.AssosciatedObject.ActionId==Guid.Empty
                ? BarItemVisibility.Never
                : BarItemVisibility.Always;
            pmnMessageActions.ShowPopup(Control.MousePosition);            
            return true;
        }
        private void GridViewMouseDown(object sender, MouseEventArgs e)
        {
            var hi = gvMain.CalcHitInfo(e.Location);
            // Only right clicks on data rows (non-negative handles) are handled; if no strategy
            // succeeds, no menu appears.
            if (hi.InRow && e.Button == MouseButtons.Right)
            {
                if (hi.RowHandle > -1)
                {                    
                    if (!(gvMain.GetRow(hi.RowHandle) is TableRows dataRecord))
                    {
                        return;
                    }
                    if (GridViewMouseDownInternal(String.Empty, dataRecord, hi))
                        return;
                    if (GridViewMouseDownInternal(@"(?<=id:\ ).*?(?=\ )", dataRecord, hi))
                        return;
                    if (GridViewMouseDownInternal(@"(?<=id).*?(?=\ )", dataRecord, hi))
                        return;
                    if (GridViewMouseDownInternal(@"(?<=:\ ).*(.{8}-.{4}-.{4}-.{4}-.{12})", dataRecord, hi))
                        return;
                }
            }
        }

        private void GridView1_RowStyle(object sender, RowStyleEventArgs e)
        {
            // RowStyle fires while rows are painted and is used to notice the auto-filter row
            // being toggled in the grid. A difference from the saved value is recorded and
            // reported, but not during a restore or before the GUID restore has run.
            if (_guidsInitialized && _allowFilterChangedEvents && gvMain.OptionsView.ShowAutoFilterRow != this._savedShowAutoFilterRow)
            {
                _savedShowAutoFilterRow = gvMain.OptionsView.ShowAutoFilterRow;
                FilterLogChanged?.Invoke(this, gvMain.ActiveFilterString);
            }
        }

        private void CbEnableAutoScrolCheckedChanged(object sender, EventArgs e)
        {
            // Changes made by IsFocused itself are ignored.
            if (_isInnerChange)
                return;
            // A user toggle clears the three-second guard so it takes effect at once.
            _lastEnableAutoFocus = DateTime.MinValue;
            IsFocused = !bciEnableAutoScrol.Checked;
        }

        private void InvokeOnLogRecordDoubleClick(LogRecordEventArgs e)
        {
             OnLogRecordDoubleClick?.Invoke(this, e);
        }

        private void CbAutoHeight_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The choice is saved per product state, so the next control starts with it.
            gvMain.OptionsView.RowAutoHeight = bciAutoHeight.Checked;
            GlobalSettings.Settings.WriteSetting(Variables.GetProductState(), "ProjectEditor", "LogRowAutoHeight", bciAutoHeight.Checked, true);
        }

        private void BarManager1_ItemClick(object sender, ItemClickEventArgs e)
        {
            ReorderItems();
        }
        private void ReorderItems()
        {
            try
            {
                // Failures are ignored, for example when the link or the method is not found.
                MoveToTopInRecentList(bbiClearLog, bar1);
            }
            catch
            {
                // ignored
            }
        }

        private void MoveToTopInRecentList(BarItem item, Bar bar)
        {
            var link = bar.ItemLinks.Where(l => l.Item == item).FirstOrDefault();
            // Calls the link's non-public BringToTopInRecentList through reflection.
            var m = link.GetType().GetMethod("BringToTopInRecentList", BindingFlags.NonPublic | BindingFlags.Instance);
            m.Invoke(link, new object[] { true });
        }
        
    }
}
