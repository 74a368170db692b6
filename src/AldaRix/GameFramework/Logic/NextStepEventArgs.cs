/*
 * Event arguments for a step event: an ID, a StepType and a Tag that can hold an object of any
 * type.
 */
using System;

namespace AldaRix.GameFramework.Logic {
    public class NextStepEventArgs:EventArgs
    {
        public int ID;
        public object Tag;

        public int StepType
        {
            get;
            set;
        }
    }

}
