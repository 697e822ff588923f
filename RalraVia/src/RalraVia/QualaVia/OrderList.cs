/*
 * Two plain data holders. OrderList carries one order's id, quantities, limit and stop prices,
 * state, type, side, OCO id, exit strategy, TIF and token; it is serializable and can copy itself.
 * JTPositionDetails carries a position's side, price and volume.
 */
using System;

namespace RalraVia.QualaVia
{
    [Serializable]
    public class OrderList
    {
        public string OrderId;
        public long Quantity;
        public long FilledQty;
        public string OrderState;
        public string OrderType;
        public double LimitPrice;
        public double StopPrice;
        public int StopQty;
        public bool Long;
        public string OCOid;
        public string ExitStrategy;
        public string TIF;
        public string OrderToken;

        /// <summary>
        /// Quantity and FilledQty arrive as int and widen into long fields, so values above
        /// int.MaxValue cannot come in through this constructor.
        /// </summary>
        public OrderList(string OrderId, int Quantity, int FilledQty, string OrderState, string OrderType, double LimitPrice, double StopPrice, int StopQty, bool Long, string OCOid, string ExitStrategy, string TIF, string OrderToken)
        {
            this.OrderId = OrderId;
            this.Quantity = Quantity;
            this.FilledQty = FilledQty;
            this.OrderState = OrderState;
            this.OrderType = OrderType;
            this.LimitPrice = LimitPrice;
            this.StopPrice = StopPrice;
            this.StopQty = StopQty;
            this.Long = Long;
            this.OCOid = OCOid;
            this.ExitStrategy = ExitStrategy;
            this.TIF = TIF;
            this.OrderToken = OrderToken;
        }

        public OrderList DeepClone()
        {
            // MemberwiseClone copies each field; all of them are strings or value types, so the
            // copy shares nothing mutable with the original.
            return (OrderList)MemberwiseClone();
        }

    }


    public class JTPositionDetails
    {
        public bool Direction; //true if Long
        public double Price;
        public int Volume;
        /// <summary>
        /// Starts flat: Direction false (not long), price 0 and volume 0.
        /// </summary>
        public JTPositionDetails()
        {
            Direction = false;
            Price = 0.00;
            Volume = 0;
        }

    }

}
