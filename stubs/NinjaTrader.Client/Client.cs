// Stand-in for the NinjaTrader 7 platform's order client (NinjaTrader.Client.dll): the order route
// of a platform that is not a Direct edition. Commands act on the stand-in platform's accounts, so
// the account's order and position events follow as for an order submitted there.
using System;
using NinjaTrader.Cbi;

namespace NinjaTrader.Client
{
    public class Client
    {
        /// <summary>
        /// PLACE creates and submits an order on the account of that name. CHANGE and CANCEL find the
        /// account's order by its token (the order id argument); CANCEL names the account by its id.
        /// </summary>
        public void Command(string command, string account, string instrument, string action, int quantity, string orderType,
            double limitPrice, double stopPrice, string timeInForce, string oco, string orderId, string strategy, string strategyId)
        {
            Account target = Globals.Accounts.Find(a => a.Name == account || a.Id == account);
            Order order = target == null ? null : target.Orders.Find(o => o.Token == orderId);
            if (command == "PLACE" && target != null)
            {
                target.CreateOrder(new Instrument { FullName = instrument }, Parse<OrderAction>(action), Parse<OrderType>(orderType),
                    Parse<TimeInForce>(timeInForce), quantity, limitPrice, stopPrice, oco, strategy).Submit();
            }
            else if (command == "CHANGE" && order != null)
            {
                order.Quantity = quantity;
                order.LimitPrice = limitPrice;
                order.StopPrice = stopPrice;
                order.Change();
            }
            else if (command == "CANCEL" && order != null)
            {
                order.Cancel();
            }
        }

        public string NewOrderId()
        {
            return Guid.NewGuid().ToString("N");
        }

        private static T Parse<T>(string value)
        {
            return (T)Enum.Parse(typeof(T), value, true);
        }
    }
}
