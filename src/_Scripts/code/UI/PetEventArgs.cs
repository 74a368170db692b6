using System;
using GameClient.Domain;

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
