/*
 * Runs timers on the engine's main loop: Start adds a timer to a shared list, Stop removes it, and
 * one hidden behaviour's Update advances every listed timer by the frame time, logging a failing
 * Tick without stopping the rest.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace AldaRix.GameEngine.SilverLight
{
    public delegate void DispatcherTimerEventHandler(object sender, object e);

    /// <summary>
    /// Raises Tick every Interval of the engine's frame time while started.
    /// </summary>
    public class DispatcherTimer
    {
        private static readonly List<DispatcherTimer> Running = new List<DispatcherTimer>();
        private static Ticker ticker;
        private float elapsed;

        public readonly string Name;
        public TimeSpan Interval;
        public DispatcherTimerEventHandler Tick;

        public DispatcherTimer(string name = null)
        {
            Name = name;
        }

        public bool IsEnabled
        {
            get { return Running.Contains(this); }
        }

        /// <summary>Ticks the started timers each frame.</summary>
        private class Ticker : MonoBehaviour
        {
            private void Update()
            {
                // Loops over a copy, so a Tick handler may start or stop timers.
                foreach (DispatcherTimer timer in Running.ToArray())
                {
                    try
                    {
                        timer.Advance();
                    }
                    catch (Exception e)
                    {
                        Debug.LogException(e);
                    }
                }
            }
        }

        public void Start()
        {
            if (ticker == null)
            {
                Running.Clear();
                ticker = new GameObject("DispatcherTimers") { layer = SpriteSL.UILayer }.AddComponent<Ticker>();
            }
            // Restarting a running timer resets its count; the list check keeps it from being
            // listed twice.
            elapsed = 0;
            if (!IsEnabled)
                Running.Add(this);
        }

        public void Stop()
        {
            Running.Remove(this);
        }

        private void Advance()
        {
            elapsed += Time.deltaTime;
            // The tolerance lets a float sum just short of the interval still fire, e.g. 0.49995 s
            // for 0.5 s; at most one Tick per frame, any overshoot dropped.
            if (elapsed + 1e-4f < Interval.TotalSeconds)
                return;
            elapsed = 0;
            if (Tick != null)
                Tick(this, null);
        }
    }
}
