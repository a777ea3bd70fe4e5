namespace DatabaseSynchronizer
{
    /// <summary>
    /// The names of the values kept in the program's registry key.
    /// </summary>
    public static class ConStr
    {
        public const string ClientLogin = "ClientLogin";
        public const string ClientPasswoed = "ClientPassword";
        public const string ClientInstance = "ClientInstance";
        public const string ClientServer1 = "ClientServer1";
        public const string ClientDatabaseName = "ClientDatabaseName";
        public const string IsListDbVisible = "IsListDbVisible";
        public const string ServerLocalIp = "ServerLocalIp";
        public const string LocalDBSyncONOFF = "LocalDBSyncONOFF";
        public const string LocalDBSyncURI = "LocalDBSyncURI";
        public const string IsAutoUpdate = "IsAutoUpdate";
    }
}
