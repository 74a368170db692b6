namespace AldaRix.GameEngine.Logic
{
    /// <summary>
    /// The real-time voice of the army's and alliance's maps: which of them the role is talking in.
    /// </summary>
    public class MUVoiceManager
    {
        private static readonly MUVoiceManager instance = new MUVoiceManager();

        public static MUVoiceManager GetInstance()
        {
            return instance;
        }

        /// <summary>The real-time voice scene the role is in: "JunTuan", "ZhanMeng" or none.</summary>
        public string RealTimeScene { get; set; }

        public bool IsJunTuanRealTimeMap()
        {
            return RealTimeScene == "JunTuan";
        }

        public bool IsZhanMengRealTimeMap()
        {
            return RealTimeScene == "ZhanMeng";
        }

        public void ExitRealTimeScene()
        {
            RealTimeScene = null;
        }

        public void ExitRealTimeSceneWhenChangeSystemSetting()
        {
            ExitRealTimeScene();
        }
    }
}
