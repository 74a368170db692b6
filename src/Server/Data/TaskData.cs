namespace Server.Data
{
    /// <summary>
    /// A task the role is doing: its progress on the two targets, whether it is tracked, when it was taken and
    /// how often it was done today.
    /// </summary>
    public class TaskData
    {
        public int DoingTaskID;
        public int DoingTaskVal1;
        public int DoingTaskVal2;
        public int DoingTaskFocus;
        public long AddDateTime;
        public int DoneCount;
    }
}
