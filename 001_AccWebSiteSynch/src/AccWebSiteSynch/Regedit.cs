using System;
using Microsoft.Win32;

namespace AccWebSiteSynch
{
    /// <summary>
    /// Settings of the sync service, kept in the registry under HKCU\Software\AccWebSiteSynch
    /// (Mono keeps it under ~/.mono/registry).
    /// </summary>
    public static class Regedit
    {
        public static string KeyPath = @"Software\AccWebSiteSynch";

        static RegistryKey Key()
        {
            return Registry.CurrentUser.CreateSubKey(KeyPath);
        }
        public static string GetStr(string name, string def = "")
        {
            using (var k = Key())
                return (k.GetValue(name) ?? def).ToString();
        }
        public static void SetStr(string name, object value)
        {
            using (var k = Key())
                k.SetValue(name, (value ?? "").ToString());
        }
        static int GetInt(string name, int def)
        {
            int v;
            return int.TryParse(GetStr(name), out v) ? v : def;
        }
        static bool GetBool(string name, bool def = false)
        {
            bool v;
            return bool.TryParse(GetStr(name), out v) ? v : def;
        }

        public static void GetKeySecretLink(ref string link, ref string key, ref string secret, ref string dbName, ref string dbFarsi, ref string period, ref string connStr)
        {
            link = GetStr("Link"); key = GetStr("Key"); secret = GetStr("Secret");
            dbName = GetStr("DbName"); dbFarsi = GetStr("DbFarsi"); period = GetStr("Period");
            connStr = GetStr("KeySecretConnectionString");
        }
        public static void SaveKeySecretLink(string link, string key, string secret, string dbName, string dbFarsi, string period, string connStr)
        {
            SetStr("Link", link); SetStr("Key", key); SetStr("Secret", secret);
            SetStr("DbName", dbName); SetStr("DbFarsi", dbFarsi); SetStr("Period", period);
            SetStr("KeySecretConnectionString", connStr);
        }
        public static void GetDbAndPeriod(ref string dbName, ref string period)
        {
            dbName = GetStr("DbName"); period = GetStr("Period");
        }
        public static void TFSaveRegistry(string pass, string storeid, string dbName, string dbFarsi, string period)
        {
            SetStr("TFPass", pass); SetStr("TFStoreId", storeid);
            SetStr("DbName", dbName); SetStr("DbFarsi", dbFarsi); SetStr("Period", period);
        }
        public static void GetStoreid(ref string storeid, ref string pass, ref string dbName, ref string dbFarsi, ref string period)
        {
            storeid = GetStr("TFStoreId"); pass = GetStr("TFPass");
            dbName = GetStr("DbName"); dbFarsi = GetStr("DbFarsi"); period = GetStr("Period");
        }

        public static string GetConnectionStr() { return GetStr("ConnectionString"); }
        public static void SetConnectionStr(string v) { SetStr("ConnectionString", v); }
        public static int GetServiceType() { return GetInt("ServiceType", 0); }
        public static void SetServiceType(int v) { SetStr("ServiceType", v); }
        public static void ResetServiceType() { SetStr("ServiceType", -1); }
        public static int GetInterval() { return GetInt("Interval", 60000); }
        public static void SetInterval(int v) { SetStr("Interval", v); }
        public static int GetDepot() { return GetInt("Depot", 50046); }
        public static void SetDepot(int v) { SetStr("Depot", v); }
        public static int GetUser() { return GetInt("User", 0); }
        public static void SetUser(int v) { SetStr("User", v); }
        public static int GetRemotingPort() { return GetInt("RemotingPort", 9095); }

        public static bool GetAutoRegCustomerFromWeb() { return GetBool("AutoRegCustomerFromWeb"); }
        public static void SetAutoRegCustomerFromWeb(bool v) { SetStr("AutoRegCustomerFromWeb", v); }
        public static bool GetInsertNewMatterInSynch() { return GetBool("InsertNewMatterInSynch"); }
        public static void SetInsertNewMatterInSynch(bool v) { SetStr("InsertNewMatterInSynch", v); }
        public static bool GetUpdateSellPriceInSynch() { return GetBool("UpdateSellPriceInSynch"); }
        public static void SetUpdateSellPriceInSynch(bool v) { SetStr("UpdateSellPriceInSynch", v); }
        public static bool GetUpdateOFFPriceInSynch() { return GetBool("UpdateOFFPriceInSynch"); }
        public static void SetUpdateOFFPriceInSynch(bool v) { SetStr("UpdateOFFPriceInSynch", v); }
        public static bool GetAutoRegNewMatterFromProduct() { return GetBool("AutoRegNewMatterFromProduct", true); }
        public static void SetAutoRegNewMatterFromProduct(bool v) { SetStr("AutoRegNewMatterFromProduct", v); }
        public static bool GetUpdateMatterRemInSynch() { return GetBool("UpdateMatterRemInSynch"); }
        public static void SetUpdateMatterRemInSynch(bool v) { SetStr("UpdateMatterRemInSynch", v); }
        public static bool GetAutoRegOrderFromWeb() { return GetBool("AutoRegOrderFromWeb"); }
        public static void SetAutoRegOrderFromWeb(bool v) { SetStr("AutoRegOrderFromWeb", v); }
        public static bool GetConvertRialToTomanForWeb() { return GetBool("ConvertRialToTomanForWeb", true); }
        public static void SetConvertRialToTomanForWeb(bool v) { SetStr("ConvertRialToTomanForWeb", v); }
        public static bool GetIsEnApplication() { return GetBool("IsEnApplication"); }
        public static void SetIsEnApplication(bool v) { SetStr("IsEnApplication", v); }
        public static bool GetMustDownloadImage() { return GetBool("MustDownloadImage"); }
        public static void SetMustDownloadImage(bool v) { SetStr("MustDownloadImage", v); }
        public static bool GetEnableWebService() { return GetBool("EnableWebService"); }
        public static void SetEnableWebService(bool v) { SetStr("EnableWebService", v); }

        public static string GetLastUpdateTime() { return GetStr("LastUpdateTime"); }
        public static void SetLastUpdateTime(string v) { SetStr("LastUpdateTime", v); }
        public static void SetTimer(long v) { SetStr("Timer", v); }
        public static void SetConnectionStatus(string code, string text) { SetStr("ConnectionStatus", code); SetStr("ConnectionStatusText", text); }
        public static void SetError(string v) { SetStr("Error", v); }
        public static string ReadError() { return GetStr("Error"); }
        public static void SetLoginError(string v) { SetStr("LoginError", v); }
        public static string ReadLoginError() { return GetStr("LoginError"); }
        public static void SetLogined(bool v) { SetStr("Logined", v); }
        public static void SetValueTest(string v) { SetStr("ValueTest", v); }
    }
}
