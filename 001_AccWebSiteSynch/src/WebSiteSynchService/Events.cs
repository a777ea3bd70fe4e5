namespace Events
{
    /// <summary>
    /// A job's log line and the id of the task that wrote it.
    /// </summary>
    public delegate void ActLogEventHandler(string text, int taskId);
}
