namespace DatabaseSynchronizer
{
    /// <summary>
    /// Where errors are reported from: the installation being worked on.
    /// </summary>
    public static class Error
    {
        public static string AccountingExePath { get; set; }
    }
}
