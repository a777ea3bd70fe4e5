namespace WebSiteSyncInterface
{
    /// <summary>
    /// What the accounting client reaches through .NET Remoting: the settings and jobs of the
    /// sync service.
    /// </summary>
    public interface IWebActions
    {
        string ConnectionString { get; set; }
        bool SettingsISSetToService { get; }
        int? _ServiceType { get; set; }
        bool ConvertRialToTomanForWeb { get; set; }
        int xInterval { get; set; }
        int xUser_ { get; set; }
        int xDepot_ { get; set; }
        bool InsertNewMatterInSynch { get; set; }
        bool AutoRegCustomerFromWeb { get; set; }
        bool UpdateSellPriceInSynch { get; set; }
        bool UpdateOFFPriceInSynch { get; set; }
        bool UpdateMatterRemInSynch { get; set; }
        bool EnableAutoRegOrderFromWeb { get; set; }
        bool AutoRegNewMatterFromProduct { get; set; }
        bool IsInsertingFactor { get; set; }
        bool IsEnApplication { get; set; }
        bool MustDownloadImage { get; set; }

        void SetSettings();
        void StartService();
        void StoptService();
        bool GetEnableWebService();
        bool TFReadStoreInfo(string serial, string NewDb, string NewdbFarsi, string NewPeriod, ref string storeName, ref string storeId);
        void TFSaveRegistry(string pass, string storeid, string dbName, string dbFarsi, string Period);
        bool wCanConnect(string link, string key, string secret, string NewDb, string NewdbFarsi, string NewPeriod);
        bool wCanConnect();
        void GetStoreid(ref string storeid, ref string pass, ref string dbName, ref string dbFarsi, ref string Period);
        string ReadError();
        string ReadLoginError();
        void SaveKeySecretLink(string link, string key, string secret, string dbName, string dbFarsi, string Period, string ConnectionStr);
        void GetKeySecretLink(ref string link, ref string key, ref string secret, ref string DbName, ref string dbFarsi, ref string Period);
        bool IsServiceStartedForDBNow(string dbName, string Period, int ServiceType);
        void ResetServiceType();

        void UploadNewMatter(int xMatter_);
        void UploadNewCustomer(int Customer_);
        int InsertNewMatter(int Id);
        void UploadMatterRem(int id, decimal Rem);
        void SetNoRem(int Id);
        void SetShowRem(int Id);
        void SetNoVisible(int Id);
        void SetVisible(int Id);
        void SetOFFPrice(int Id, long SellPrice);
        void SetSellPrice(int Id, long SellPrice);
        void SetOFFPrice(int Id, decimal SellPrice);
        void SetSellPrice(int Id, decimal SellPrice);
        void SetManageStock(int Id, bool ManegeStock);
        void RegProductBarcode(string id, string Barcodes);
        void ReadProductBarcode();
        void RemoveBarcode(string Barcode);
        void SynchAllOnce();
        void SynchMatter(bool UpdatePrice = true, bool UpdateAmount = true);
        void ReadMatter(int id, bool MustReadAllMatter, bool WithRegRemInStartPeriod = false);
        int ReadMatterAsync(int id, bool MustReadAllMatter, bool WithRegRemInStartPeriod = false);
        void Act1();
        void UpdateProduct(int Id, bool UpdatePrice = true, bool UpdateAmount = true);
        int UpdateProductAsync(int Id, bool UpdatePrice = true, bool UpdateAmount = true, bool Manual = false);
        bool ReadPaymentGateway();
        void ReadPaymentGateway(string id);
        void SynchCustomer();
        int SynchCustomerAsync();
        void SynchFactor(bool ReadAll);
        int SynchFactorAsync(bool ReadAll, bool ReadRegedOrder = false);
        void GetLastOrderId(ref int id, ref string date);
        void RegFactorStatus(int id, string status);

        int GetTaskProgressPercent(int taskid);
        string GetTaskLog(int taskid);
        bool IsFinishedTask(int taskid);
        void PauseTask(int taskid);
    }
}
