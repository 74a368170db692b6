/*
 * Event data for a selection: a set of public fields the sender fills as needed. Two handler
 * shapes use it, one returning nothing and one returning a bool to whoever raises it.
 */
using System;

namespace AldaRix.GameFramework.Logic
{
    public delegate void DPSelectedItemEventHandler(object sender, DPSelectedItemEventArgs e);

    public delegate bool DPSelectedItemBoolEventHandler(object sender, DPSelectedItemEventArgs e);

    /// <summary>
    /// A choice made in a part: its ID and the kind of ID.
    /// </summary>
    public class DPSelectedItemEventArgs : EventArgs
    {
        public int ID;
        public int IDType;
        public int Type;
        public int Index;
        public int Flag;
        public int MyID;
        public bool ShowFlagUpdate;
        public int Quality;
        public int Level;
        public int MagicType;
        public int GetThingOpt;
        public object Tag;
        public string Title;
        public object Data;
        public int[] EquipIDs;
        public Server.Data.BufferData MyBufferData;
    }
}
