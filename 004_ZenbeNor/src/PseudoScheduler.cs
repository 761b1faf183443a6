/*
 * Runs the Scheduler logic against a simulated clock instead of wall time, so weeks of launches
 * can be replayed quickly. Test resets and activates every setting, then advances the clock in
 * fixed steps, raising EventPseudoTimer and running one scheduling pass after each step.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using ZenbeNor.Settings;
using System.Timers;

namespace ZenbeNor
{
    public class PseudoScheduler : Scheduler
    {
        public override DateTime CurrentDateTime { get; set; } = DateTime.Now;

        public int PseudoTimerStep { get; set; } = 1;

        public int PseudoDaysCount { get; set; } = 60;

        public delegate void PseudoTimer(DateTime dateTime);

        public event PseudoTimer EventPseudoTimer;

        private Action<int> PseudoTimerTick => (seconds) => { CurrentDateTime = CurrentDateTime.AddSeconds(seconds); };

        public PseudoScheduler()
        {
            // Makes the connection check in DoAction pass throughout a simulation.
            ConnectionAlive = () => true;
        }

        public async Task Test(CancellationToken cancellationToken)
        {
            LogExecutes.Clear();
            CurrentDateTime = Scheduler.DateTimeNow;
            lock (_syncObj)
            {
                foreach (var setting in Settings)
                {
                    setting.Value.SchedulerHelpProp.ResetAll();
                    setting.Value.IsActive = true;
                }
            }

            await Task.Run(() =>
            {
                // Ticks = days × 1440 minutes × ticks per minute: the defaults give 60 × 1440 × 60
                // = 5,184,000 one-second steps. PseudoTimerStep must lie in 1..60: 0 throws on
                // division, and above 60 gives no ticks.
                for (int i = 0; i < PseudoDaysCount * 1440 * (60 / PseudoTimerStep); i++)
                {
                    if (cancellationToken.IsCancellationRequested)
                        return;
                    Timer_Elapsed(null, null);
                }
            });
        }

        private void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            PseudoTimerTick(PseudoTimerStep);
            EventPseudoTimer?.Invoke(CurrentDateTime);
            Timer_Elapsed_Body();
        }

        /// <summary>
        /// Runs one pass at the current simulated time without moving the clock.
        /// </summary>
        public void RiseEvent()
        {
            Timer_Elapsed_Body();
        }
    }
}
