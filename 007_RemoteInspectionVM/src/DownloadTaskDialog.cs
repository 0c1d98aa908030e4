namespace RemoteInspection.VM
{
    /// <summary>
    /// The progress dialog of a download or upload task. CloseTask tells the view that shows it
    /// (through evtCloseTask) to close it.
    /// </summary>
    public static class DownloadTaskDialog
    {
        public static event BelriniaNotification evtCloseTask;

        public static void CloseTask()
        {
            if (evtCloseTask != null)
            {
                evtCloseTask();
            }
        }
    }
}
