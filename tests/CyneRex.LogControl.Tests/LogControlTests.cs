using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CyneRex.GlobalControls.Helpers;
using CyneRex.InterfacesLibrary.Enums.Log;
using CyneRex.LogLibrary;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Global;
using Global.SettingsManager;
using ThemeManager;
using Xunit;

namespace CyneRex.LogControl.Tests
{
    // The control refreshes through its own queues and Invoke: the test thread is its UI thread and
    // pumps messages while it waits.
    public class LogControlTests : IDisposable
    {
        private readonly string _settings = Path.Combine(Path.GetTempPath(), "LogControlTests" + Guid.NewGuid().ToString("N"));
        private readonly Form _form = new Form { Size = new Size(600, 150) };
        private LogControlV5 _log;

        static LogControlTests()
        {
            ZenvalorSkin.Init();
        }

        public LogControlTests()
        {
            SettingsLocationManager.Instance.Init(_settings);
            GlobalSettings.Init(true);
        }

        public void Dispose()
        {
            _form.Dispose();
            if (Directory.Exists(_settings))
                Directory.Delete(_settings, true);
        }

        private void Show(params Guid[] tasks)
        {
            _log = new LogControlV5 { Dock = DockStyle.Fill, ListGuids = tasks.ToList() };
            _form.Controls.Add(_log);
            _form.Show();
        }

        private T Get<T>(string name) => (T)typeof(LogControlV5).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_log);

        private GridView View => Get<GridView>("gvMain");

        private string Messages => string.Join(",", Enumerable.Range(0, View.DataRowCount).Select(handle => ((TableRows)View.GetRow(handle)).ClnMessage));

        private void WaitUntil(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "Timed out with " + Messages);
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        private static Func<bool> Pause(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            return () => DateTime.Now >= end;
        }

        private static void Put(Guid task, InternalErrorStruct.ErrorType type, string message, LogColor color = LogColor.Default, string way = "Action ", Guid actionId = default(Guid))
        {
            InternalError.PutError(type, way, message, actionId, task, "Test", color);
        }

        private static void Click(BarItem item) => typeof(BarItem).GetMethod("PerformClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(item, null);

        private static void Raise(Control control, string method, EventArgs e) => typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });

        [Fact]
        public void ShowsTheTasksRecords_ThenTheLiveOnes_UpToTheRowLimit()
        {
            GlobalSettings.Settings.WriteSetting("ZenviRex", "Log", "MaxCountForGuid", 4, false);
            Guid task = Guid.NewGuid(), other = Guid.NewGuid();
            Put(task, InternalErrorStruct.ErrorType.Message, "a1");
            Put(other, InternalErrorStruct.ErrorType.Message, "b1");
            Show(task);
            WaitUntil(() => Messages == "a1");

            Put(other, InternalErrorStruct.ErrorType.Message, "b2");
            Put(task, InternalErrorStruct.ErrorType.Error, "a2", LogColor.Red);
            WaitUntil(() => Messages == "a1,a2");
            Assert.Equal(0, ((TableRows)View.GetRow(1)).ClnType);
            Assert.Equal(LogColor.Red, ((TableRows)View.GetRow(1)).ClnBackColorType);

            foreach (string message in new[] { "a3", "a4", "a5" })
                Put(task, InternalErrorStruct.ErrorType.Message, message);
            WaitUntil(() => Messages == "a3,a4,a5");

            _log.ListGuids = null;
            WaitUntil(() => Messages.Contains("b2"));
            Put(task, InternalErrorStruct.ErrorType.Message, "a6");
            WaitUntil(Pause(700));
            Assert.DoesNotContain("a6", Messages);
        }

        [Fact]
        public void FiltersByTypeAndColour_AndParsesTheSavedFilterBackIntoTheChecks()
        {
            Guid task = Guid.NewGuid();
            Put(task, InternalErrorStruct.ErrorType.Error, "e", LogColor.Red);
            Put(task, InternalErrorStruct.ErrorType.Warning, "w");
            Put(task, InternalErrorStruct.ErrorType.Message, "m", LogColor.Green);
            Show(task);
            WaitUntil(() => Messages == "e,w,m");
            string reported = null;
            _log.FilterLogChanged += (sender, filter) => reported = filter;
            BarCheckItem errors = Get<BarCheckItem>("bciErrors"), warnings = Get<BarCheckItem>("bciWarnings"), colorFilter = Get<BarCheckItem>("bciColorFilter");
            BarCheckItem ColorItem(LogColor color) => (BarCheckItem)Get<LogPopupMenu>("pmnColors").ItemLinks.Single(link => (LogColor)link.Item.Tag == color).Item;

            errors.Checked = true;
            Assert.Equal("[ClnType] = '0'", View.ActiveFilterString);
            Assert.Equal("e", Messages);
            Click(ColorItem(LogColor.Green));
            Assert.Equal("[ClnType] = '0' Or [ClnBackColorType] = 'Green'", reported);
            Assert.Equal("e,m", Messages);
            Assert.True(colorFilter.Checked);

            _log.SavedFilterSettings = "[ClnType] = '2' Or [ClnBackColorType] = 'Red'";
            Assert.Equal("e,w", Messages);
            Assert.Equal("False,True,True,False,True", string.Join(",", errors.Checked, warnings.Checked, ColorItem(LogColor.Red).Checked, ColorItem(LogColor.Green).Checked, colorFilter.Checked));

            _log.SavedFilterSettings = "";
            Assert.Equal("e,w,m", Messages);
            Assert.Equal("False,False,False", string.Join(",", warnings.Checked, ColorItem(LogColor.Red).Checked, colorFilter.Checked));
        }

        [Fact]
        public void Clear_RemovesTheShownRecordsFromTheStore_OrAllWhenNoneIsShown()
        {
            Guid task = Guid.NewGuid(), other = Guid.NewGuid();
            Put(task, InternalErrorStruct.ErrorType.Message, "a1");
            Put(task, InternalErrorStruct.ErrorType.Message, "a2");
            Put(other, InternalErrorStruct.ErrorType.Message, "b1");
            Show(task);
            WaitUntil(() => Messages == "a1,a2");

            _log.Clear();
            WaitUntil(() => Messages == "");
            Assert.Empty(InternalError.GetErrors(new[] { task }));
            Assert.Single(InternalError.GetErrors(new[] { other }));
            _log.Clear();
            WaitUntil(() => InternalError.GetErrors(new[] { other }).Count == 0);
        }

        [Fact]
        public void AutoScroll_FollowsNewRows_UntilAClickStopsIt()
        {
            Guid task = Guid.NewGuid();
            for (int i = 0; i < 30; i++)
                Put(task, InternalErrorStruct.ErrorType.Message, "m" + i);
            Show(task);
            WaitUntil(() => View.DataRowCount == 30 && View.TopRowIndex > 0);
            int bottom = View.TopRowIndex;
            BarCheckItem autoScroll = Get<BarCheckItem>("bciEnableAutoScrol");
            Assert.True(autoScroll.Checked);

            Raise(Get<GridControl>("gcMain"), "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
            Assert.False(autoScroll.Checked);
            for (int i = 30; i < 40; i++)
                Put(task, InternalErrorStruct.ErrorType.Message, "m" + i);
            WaitUntil(() => View.DataRowCount == 40);
            Assert.Equal(bottom, View.TopRowIndex);

            _log.SetAutoScrolling(true);
            Assert.Equal(bottom + 10, View.TopRowIndex);
            Raise(Get<GridControl>("gcMain"), "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
            Assert.True(autoScroll.Checked);
        }

        [Fact]
        public void RowMenu_CopiesIdsAndMessages_AsksToOpenTheAction_AndDoubleClickTellsTheRecord()
        {
            Guid task = Guid.NewGuid(), action = Guid.NewGuid(), inner = Guid.NewGuid();
            Put(task, InternalErrorStruct.ErrorType.Error, "Cannot start: " + inner, way: "Action id: " + action + " path: C:\\projects\\a.zdproj");
            Show(task);
            WaitUntil(() => View.DataRowCount == 1);
            ErrorActionArgs asked = null;
            EventHandler<ErrorActionArgs> open = (sender, e) => asked = e;
            LogControlV5.NeedOpenActionInPM += open;
            LogRecordEventArgs doubleClicked = null;
            _log.OnLogRecordDoubleClick += (sender, e) => doubleClicked = e;
            try
            {
                Raise(Get<GridControl>("gcMain"), "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, 20, 5, 0));
                Assert.Equal(new[] { 0 }, View.GetSelectedRows());
                Assert.Equal(BarItemVisibility.Always, Get<BarButtonItem>("bbiCopyInternalActionId").Visibility);

                Click(Get<BarButtonItem>("bbiCopyActionId"));
                Assert.Equal(action.ToString(), Clipboard.GetText());
                Click(Get<BarButtonItem>("bbiCopyInternalActionId"));
                Assert.EndsWith(inner.ToString(), Clipboard.GetText());
                Click(Get<BarButtonItem>("bbiCopyMessage"));
                Assert.Equal("Actionpath: C:\\projects\\a.zdproj Cannot start: " + inner, Clipboard.GetText().TrimEnd());
                Click(Get<BarButtonItem>("bbiOpenInPM"));
                Assert.Equal(task + " " + action + " C:\\projects\\a.zdproj", asked.ProjectGuid + " " + asked.ActionGuid + " " + asked.ProjectPath);

                Raise(Get<GridControl>("gcMain"), "OnDoubleClick", EventArgs.Empty);
                Assert.Equal("Cannot start: " + inner, doubleClicked.AssociatedRecord.ErrorMessage);
            }
            finally
            {
                LogControlV5.NeedOpenActionInPM -= open;
            }
        }

        [Fact]
        public void DefaultColourInfo_ListsTheElevenColoursWithTheThemesSwatches()
        {
            Assert.Equal(string.Join(",", Enum.GetNames(typeof(LogColor))), string.Join(",", LogBackColorInfo.DefaultInfo.Select(info => info.ColorType)));
            LogBackColorInfo red = LogBackColorInfo.DefaultInfo[8];
            Assert.Equal("Красный", red.Name);
            Assert.Equal(new Size(14, 14), red.Image.Size);
            Assert.NotEqual(Color.Empty, StyleInfo.Instance.GetLogBackColor(LogColor.Red));
            Assert.Equal(StyleInfo.Instance.GetLogBackColor(LogColor.Red).ToArgb(), red.Image.GetPixel(7, 7).ToArgb());
        }
    }
}
