using System.Threading;
using CommonTypes;
using NLog;
using Global;

namespace DllChannelTester
{
    public interface ICheckingInteraction
    {
        void UpdateResults(bool check);
        ChannelState GetChannel();
        string GetParentPath();
        int GetParentId();
        bool IsReady();
    }

    /// <summary>
    /// Shares state between the pipe request thread and the checking unit, which polls GetChannel
    /// and reports through UpdateResults.
    /// </summary>
    public class CheckingInstance : ICheckingInteraction
    {
        #region Fields        

        private ChannelState _channel = new ChannelState();

        private bool _canGetChannel;
        private string _channelAddress;
        private readonly IChannelTester _processor;
        private bool _finishCheck;    
        private bool _finishCheckChannel;
        private static readonly Logger _log = LogManager.GetCurrentClassLogger();
        #endregion

        #region Properties

        public bool IsCanWork { get; set; }

        #endregion

        #region ctor

        public CheckingInstance(IChannelTester processor)
        {
            _processor = processor;
            IsCanWork = true;
        }

        #endregion     

        #region SetResults

        public ChannelState GetChannelState(string address)
        {
            // The address must be stored before the ready flag is raised, or GetChannel could hand
            // out the previous address.
            _channelAddress = address;
            _finishCheckChannel = false;
            _canGetChannel = true;
            // Polls once a second with no timeout, so the call waits until UpdateResults(false)
            // arrives.
            while (!_finishCheckChannel)
            {
                Thread.Sleep(1000);
            }
            return _channel;
        }

        public void UpdateResults(bool check)
        {
            // A true value only marks a general check as done and does not release a waiting
            // GetChannelState.
            if (check)
            {
                _finishCheck = true;
                return;
            }
            _finishCheckChannel = true;
        }
        #endregion

        #region GetProxy

        public ChannelState GetChannel()
        {
            // Returns an empty address when nothing is pending; each request's address is handed
            // out only once.
            if (_canGetChannel)
            {
                _canGetChannel = false;
                _channel = new ChannelState { Address = _channelAddress };
                return _channel;
            }
            return new ChannelState { Address = string.Empty };
        }
        
        #endregion

        #region Interaction
        public string GetParentPath() => _processor.GetParentPath();

        public int GetParentId() => _processor.GetParentId();

        /// <summary>
        /// Stays not ready until the parent has sent a non-empty path through SetInitInfo.
        /// </summary>
        public bool IsReady() => !string.IsNullOrEmpty(_processor.GetParentPath());


        #endregion
    }
}
