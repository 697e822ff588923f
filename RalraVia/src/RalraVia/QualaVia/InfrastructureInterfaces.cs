using System.Collections.Generic;

namespace RalraVia.QualaVia
{
    /// <summary>
    /// Account and order access for the ladder; the bool Update methods report whether the refresh
    /// succeeded or changed anything.
    /// </summary>
    public interface IAccountProvider
    {
        List<string> GetAccountList();
        List<string> GetAccountOrders();
        JTPositionDetails GetPositionDetails();
        void FindAccountChanges();
        void FindAccountDisconnect();
        bool GetOCOSupported();
        void ChangeAccountDetails(string accountName);
        void InitializeAccountDetails();
        /// <summary>
        /// Caller passes true when the position is flat.
        /// </summary>
        void SetCurrentPosition(bool isFlat);
        bool UpdateOrders();
        bool UpdateAccounts();
    }

    /// <summary>
    /// Create and change take the same parameters; ocoId links orders together, so a filled or
    /// cancelled order can cancel its OCO partner.
    /// </summary>
    public interface IOrderEntry
    {
        void OrderCreateAPI(bool isBuy, long quantity, string orderType, double limitPrice, double stopPrice, string orderName, string ocoId, string strategyName);
        void OrderChangeAPI(bool isBuy, long quantity, string orderType, double limitPrice, double stopPrice, string orderName, string ocoId, string strategyName);
        void OrderCancelAPI(string orderName);
    }
}
