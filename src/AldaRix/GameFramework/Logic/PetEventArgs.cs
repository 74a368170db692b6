/*
 * Event arguments for a pet event, carrying an ID and a StepType, both defaulting to zero.
 */
using System;

namespace AldaRix.GameFramework.Logic {
    public class PetEventArgs : EventArgs
    {
        public int ID;
        public int StepType
        {
            get;
            set;
        }
    }
}
