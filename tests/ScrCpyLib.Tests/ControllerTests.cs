using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using Xunit;

namespace ScrCpyLib.Tests
{
    public class ControllerSession : IDisposable
    {
        internal readonly Session Session = new Session(new Size(720, 1280), CaptureScreenMethod.MJPEG).Start();

        public ControllerSession()
        {
            Assert.True(Session.Running.Wait(30000));
        }

        public void Dispose()
        {
            Session.Dispose();
        }
    }

    /// <summary>
    /// The device is 720x1280 and the server's frame 360x640 (quality 0, max_size 640).
    /// </summary>
    public class ControllerTests : IClassFixture<ControllerSession>
    {
        readonly Session _session;
        readonly ScrCpyController _controller;

        public ControllerTests(ControllerSession fixture)
        {
            _session = fixture.Session;
            _controller = _session.Capture.ScrCpyController;
        }

        /// <summary>
        /// Sends, checks the result and returns what the device received meanwhile, waiting for the
        /// count of messages expected.
        /// </summary>
        string[] Sent(int count, Func<bool> send, bool expected = true)
        {
            var before = _session.Device.ControlMessages.Length;
            Assert.Equal(expected, send());
            SpinWait.SpinUntil(() => _session.Device.ControlMessages.Length >= before + count, 5000);
            return _session.Device.ControlMessages.Skip(before).ToArray();
        }

        [Fact]
        public void TouchesAreScaledToTheFrame()
        {
            Assert.Equal(new[]
            {
                "INJECT_TOUCH_EVENT action=0 pointer=1 180,320 screen=360x640 pressure=65535 action_button=1 buttons=1",
                "INJECT_TOUCH_EVENT action=1 pointer=1 180,320 screen=360x640 pressure=0 action_button=1 buttons=1"
            }, Sent(2, () => _controller.FingerTouch(360, 640)));
            Assert.Equal(new[]
            {
                "INJECT_TOUCH_EVENT action=0 pointer=2 50,100 screen=360x640 pressure=65535 action_button=1 buttons=1",
                "INJECT_TOUCH_EVENT action=2 pointer=2 150,300 screen=360x640 pressure=65535 action_button=1 buttons=1",
                "INJECT_TOUCH_EVENT action=1 pointer=2 150,300 screen=360x640 pressure=0 action_button=1 buttons=1"
            }, Sent(3, () => _controller.FingerDown(100, 200, 2) && _controller.FingerMove(300, 600, 2) && _controller.FingerUp(300, 600, 2)));
        }

        [Fact]
        public void KeysAreSentAsAndroidKeyEvents()
        {
            Assert.Equal(new[]
            {
                "INJECT_KEYCODE action=0 keycode=4 repeat=0 metastate=0",
                "INJECT_KEYCODE action=1 keycode=4 repeat=0 metastate=0"
            }, Sent(2, () => _controller.KeyPress(4)));
            Assert.Equal(new[]
            {
                "INJECT_KEYCODE action=0 keycode=3 repeat=0 metastate=0",
                "INJECT_KEYCODE action=1 keycode=3 repeat=0 metastate=0"
            }, Sent(2, () => _controller.KeyDown(3) && _controller.KeyUp(3)));
            Assert.Equal(new[]
            {
                "INJECT_KEYCODE action=0 keycode=24 repeat=0 metastate=0",
                "INJECT_KEYCODE action=1 keycode=24 repeat=0 metastate=0"
            }, Sent(2, () => !_controller.KeyPress(0) && _controller.KeyPress(24)));
        }

        [Fact]
        public void TextIsSentAsUtf8AndTheDeviceEchoesIt()
        {
            Assert.Equal(new[] { "INJECT_TEXT héllo мир" }, Sent(1, () => _controller.Text("héllo мир")));
            Assert.Equal(new[] { "INJECT_TEXT_INTENT 🙂 ok" }, Sent(1, () => _controller.TextIntent("🙂 ok")));
            Assert.Equal(new[] { "REMOVE_TASK 7" }, Sent(1, () => _controller.RemoveTask(7)));

            var sent = Sent(1, () => _controller.Text(new string('я', 1100)), false);
            Assert.Equal(2000, Encoding.UTF8.GetByteCount(Assert.Single(sent).Substring("INJECT_TEXT ".Length)));
        }

        [Fact]
        public void ClipboardIsSetOnTheDeviceAndReadBack()
        {
            Assert.Equal(new[] { "SET_CLIPBOARD sequence=0 paste=1 copied text" }, Sent(1, () => _controller.SetDeviceClipboard("copied text", true)));
            Assert.Equal("copied text", _session.Device.Clipboard);

            _session.Device.Clipboard = "from the device";
            Assert.Equal("from the device", _controller.GetDeviceClipboard());
            Assert.Equal("GET_CLIPBOARD copy_key=0", _session.Device.ControlMessages.Last());
        }

        [Fact]
        public void SwipesAreSentInDeviceCoordinatesAndAnswered()
        {
            Assert.Equal(new[] { "INJECT_SWIPE_EVENT 10,20 30,40 duration=300" }, Sent(1, () => _controller.Swipe(10, 20, 30, 40, 300)));
            Assert.Equal(new[] { "INJECT_LONG_SWIPE_EVENT 10,20 30,40 duration=300 tap=500" }, Sent(1, () => _controller.LongTapSwipe(10, 20, 30, 40, 300, 500)));
            Assert.Equal(new[] { "INJECT_SWIPE_CURVED_EVENT 1,2 3,4 5,6 duration=100" }, Sent(1, () => _controller.SwipeCurved(1, 2, 3, 4, 5, 6, 100)));
            Assert.Equal(new[] { "INJECT_LONG_SWIPE_CURVED_EVENT 1,2 3,4 5,6 duration=100 tap=200" }, Sent(1, () => _controller.LongTapSwipeCurved(1, 2, 3, 4, 5, 6, 100, 200)));
            Assert.Equal(new[] { "INJECT_TWO_FINGER_EVENT 1,2 5,6 3,4 7,8 duration=400" },
                Sent(1, () => _controller.SendSwipeTwoFinger(new Point(1, 2), new Point(3, 4), new Point(5, 6), new Point(7, 8), 400)));
        }

        [Fact]
        public void QueriesReturnWhatTheDeviceAnswers()
        {
            _session.Device.Notification = "[{\"package\":\"com.example\",\"text\":\"new message\"}]";
            _session.Device.ApplicationInfo = "com.example 1.0";

            Assert.Equal(_session.Device.Notification, _controller.GetNotification());
            Assert.Equal("com.example 1.0", _controller.GetApplicationInfo());
            Assert.Equal(new[] { "GET_NOTIFICATION", "GET_APPLICATION_INFO" }, _session.Device.ControlMessages.Skip(_session.Device.ControlMessages.Length - 2));
        }
    }
}
