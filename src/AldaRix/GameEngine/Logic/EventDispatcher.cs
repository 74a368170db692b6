using System;

namespace AldaRix.GameEngine.Logic
{
    /// <summary>The NPC script a panel event asks for.</summary>
    public class ScriptEventArgs : EventArgs
    {
        public int NpcID;
        public int ScriptID;
        public int Hint;
    }

    /// <summary>A game-control event: its type ("OpenPanel") and the script it names.</summary>
    public class PlayGameContolEvent
    {
        public readonly string Type;
        public readonly ScriptEventArgs Args;

        public PlayGameContolEvent(string type, ScriptEventArgs args)
        {
            Type = type;
            Args = args;
        }
    }

    /// <summary>Hands each event to the listeners.</summary>
    public class EventDispatcher
    {
        public event Action<PlayGameContolEvent> Listeners;

        public void dispatchEvent(PlayGameContolEvent e)
        {
            if (Listeners != null)
                Listeners(e);
        }
    }
}
