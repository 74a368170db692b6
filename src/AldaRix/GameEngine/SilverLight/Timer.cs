/*
 * A start/stop timer over a DispatcherTimer whose Tick calls every listener added with
 * addEventListener, each with EventArgs.Empty. Whatever type string is passed, the listener joins
 * the same list, so every listener hears every tick.
 */
using System;

namespace AldaRix.GameEngine.SilverLight
{
    public static class TimerEvent
    {
        public const string TIMER = "timer";
    }

    /// <summary>
    /// A timer that raises its TIMER listeners every delay milliseconds of the engine's frame time while running.
    /// </summary>
    public class Timer
    {
        public delegate void TimerEventHnadler(EventArgs e);

        private readonly DispatcherTimer ticks = new DispatcherTimer("Timer");
        private TimerEventHnadler listeners;

        public Timer(double delay)
        {
            // The delay is in milliseconds. running mirrors IsEnabled, so it is true from start
            // until stop.
            ticks.Interval = TimeSpan.FromMilliseconds(delay);
            ticks.Tick = (s, e) =>
            {
                if (listeners != null)
                    listeners(EventArgs.Empty);
            };
        }

        public bool running
        {
            get { return ticks.IsEnabled; }
        }

        public void addEventListener(string type, TimerEventHnadler listener)
        {
            listeners += listener;
        }

        public void start()
        {
            ticks.Start();
        }

        public void stop()
        {
            ticks.Stop();
        }
    }

    /// <summary>An image element showing a bitmap.</summary>
    public class Bitmap : Image
    {
    }

    public static class ScrollBarVisibility
    {
        public const int Disabled = 0;
        public const int Auto = 1;
        public const int Hidden = 2;
    }
}
