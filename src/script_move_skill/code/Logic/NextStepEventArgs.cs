using System;
using GameClient.Domain;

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
