// Stand-in for the NinjaTrader 7 platform: a simulation account that takes orders and reports
// order state and position changes from what it was sent and from the trades the host replays.
using System;
using System.Collections.Generic;

namespace NinjaTrader.Cbi
{
    public delegate void OrderStatusEventHandler(object sender, OrderStatusEventArgs e);

    public delegate void PositionUpdateEventHandler(object sender, PositionUpdateEventArgs e);

    public class OrderStatusEventArgs : EventArgs
    {
        public Order Order { get; set; }
        public string OrderId { get; set; }
        public OrderState OrderState { get; set; }
        public double LimitPrice { get; set; }
        public double StopPrice { get; set; }
        public int Quantity { get; set; }
        public int Filled { get; set; }
        public double AvgFillPrice { get; set; }
    }

    public class PositionUpdateEventArgs : EventArgs
    {
        public Account Account { get; set; }
        public Instrument Instrument { get; set; }
        public MarketPosition MarketPosition { get; set; }
        public double AvgPrice { get; set; }
        public Operation Operation { get; set; }
        public int Quantity { get; set; }
    }

    public class Position
    {
        public Instrument Instrument { get; set; }
        public MarketPosition MarketPosition { get; set; }
        public double AvgPrice { get; set; }
        public int Quantity { get; set; }
    }

    public class Order
    {
        private static int nextId;

        public Account Account { get; set; }
        public Instrument Instrument { get; set; }
        public string OrderId { get; set; }
        public string Token { get; set; }
        public string Oco { get; set; }
        public string Name { get; set; }
        public OrderAction OrderAction { get; set; }
        public OrderType OrderType { get; set; }
        public OrderState OrderState { get; set; }
        public TimeInForce TimeInForce { get; set; }
        public int Quantity { get; set; }
        public int Filled { get; set; }
        public double LimitPrice { get; set; }
        public double StopPrice { get; set; }
        public double AvgFillPrice { get; set; }

        public bool Long
        {
            get { return OrderAction == OrderAction.Buy || OrderAction == OrderAction.BuyToCover; }
        }

        internal Order()
        {
            nextId++;
            OrderId = "SIM" + nextId;
            Token = Guid.NewGuid().ToString("N");
            OrderState = OrderState.Initialized;
        }

        public void Submit()
        {
            Account.Submit(this);
        }

        public void Change()
        {
            Account.Change(this);
        }

        public void Cancel()
        {
            Account.Cancel(this);
        }
    }

    /// <summary>
    /// A simulation account. Market orders fill at the last traded price; limit and stop orders
    /// stay working until a replayed trade reaches their price (see <see cref="OnLastPrice"/>).
    /// </summary>
    public class Account
    {
        public string Name { get; set; }
        public string Id { get; set; }
        public Mode Mode { get; set; }
        public List<Order> Orders { get; } = new List<Order>();
        public List<Position> Positions { get; } = new List<Position>();

        public event OrderStatusEventHandler OrderStatus;
        public event PositionUpdateEventHandler PositionUpdate;

        private readonly Dictionary<string, double> lastPrices = new Dictionary<string, double>();

        public Order CreateOrder(Instrument instrument, OrderAction action, OrderType orderType, TimeInForce timeInForce, int quantity, double limitPrice, double stopPrice, string oco, string name)
        {
            Order order = new Order
            {
                Account = this,
                Instrument = instrument,
                OrderAction = action,
                OrderType = orderType,
                TimeInForce = timeInForce,
                Quantity = quantity,
                LimitPrice = limitPrice,
                StopPrice = stopPrice,
                Oco = oco,
                Name = name
            };
            Orders.Add(order);
            return order;
        }

        internal void Submit(Order order)
        {
            if (order.Quantity <= 0)
            {
                SetState(order, OrderState.Rejected);
                return;
            }
            SetState(order, OrderState.PendingSubmit);
            SetState(order, OrderState.Accepted);
            SetState(order, OrderState.Working);
            double last;
            if (lastPrices.TryGetValue(order.Instrument.FullName, out last))
                TryFill(order, last);
        }

        internal void Change(Order order)
        {
            if (!IsActive(order)) return;
            SetState(order, OrderState.PendingChange);
            SetState(order, order.Filled > 0 ? OrderState.PartFilled : OrderState.Working);
            double last;
            if (lastPrices.TryGetValue(order.Instrument.FullName, out last))
                TryFill(order, last);
        }

        internal void Cancel(Order order)
        {
            if (!IsActive(order)) return;
            SetState(order, OrderState.PendingCancel);
            SetState(order, OrderState.Cancelled);
        }

        /// <summary>Host call for every replayed trade: fills the working orders the price reaches.</summary>
        public void OnLastPrice(Instrument instrument, double price)
        {
            lastPrices[instrument.FullName] = price;
            foreach (Order order in Orders.ToArray())
                if (order.Instrument.FullName == instrument.FullName && IsActive(order))
                    TryFill(order, price);
        }

        private static bool IsActive(Order order)
        {
            return order.OrderState == OrderState.Working || order.OrderState == OrderState.Accepted || order.OrderState == OrderState.PartFilled;
        }

        private void TryFill(Order order, double price)
        {
            bool buy = order.Long;
            bool reached;
            switch (order.OrderType)
            {
                case OrderType.Market: reached = true; break;
                case OrderType.Limit: reached = buy ? price <= order.LimitPrice : price >= order.LimitPrice; break;
                case OrderType.Stop:
                case OrderType.StopLimit: reached = buy ? price >= order.StopPrice : price <= order.StopPrice; break;
                default: reached = false; break;
            }
            if (!reached) return;
            double fillPrice = order.OrderType == OrderType.Limit ? order.LimitPrice : price;
            int quantity = order.Quantity - order.Filled;
            order.AvgFillPrice = (order.AvgFillPrice * order.Filled + fillPrice * quantity) / order.Quantity;
            order.Filled = order.Quantity;
            SetState(order, OrderState.Filled);
            UpdatePosition(order.Instrument, buy ? quantity : -quantity, fillPrice);
            if (!string.IsNullOrEmpty(order.Oco))
                foreach (Order other in Orders.ToArray())
                    if (other != order && other.Oco == order.Oco && IsActive(other))
                        Cancel(other);
        }

        private void SetState(Order order, OrderState state)
        {
            order.OrderState = state;
            OrderStatus?.Invoke(this, new OrderStatusEventArgs
            {
                Order = order,
                OrderId = order.OrderId,
                OrderState = state,
                LimitPrice = order.LimitPrice,
                StopPrice = order.StopPrice,
                Quantity = order.Quantity,
                Filled = order.Filled,
                AvgFillPrice = order.AvgFillPrice
            });
        }

        /// <summary>Nets a fill into the instrument's position and reports the change.</summary>
        private void UpdatePosition(Instrument instrument, int signedQuantity, double price)
        {
            Position position = Positions.Find(p => p.Instrument.FullName == instrument.FullName);
            Operation operation;
            if (position == null)
            {
                position = new Position { Instrument = instrument, AvgPrice = price, Quantity = Math.Abs(signedQuantity), MarketPosition = signedQuantity > 0 ? MarketPosition.Long : MarketPosition.Short };
                Positions.Add(position);
                operation = Operation.Insert;
            }
            else
            {
                int held = position.MarketPosition == MarketPosition.Short ? -position.Quantity : position.Quantity;
                int net = held + signedQuantity;
                if (net == 0)
                {
                    Positions.Remove(position);
                    position.Quantity = 0;
                    position.MarketPosition = MarketPosition.Flat;
                    operation = Operation.Remove;
                }
                else
                {
                    if (Math.Sign(net) != Math.Sign(held))
                        position.AvgPrice = price;
                    else if (Math.Abs(net) > Math.Abs(held))
                        position.AvgPrice = (position.AvgPrice * Math.Abs(held) + price * Math.Abs(signedQuantity)) / Math.Abs(net);
                    position.Quantity = Math.Abs(net);
                    position.MarketPosition = net > 0 ? MarketPosition.Long : MarketPosition.Short;
                    operation = Operation.Update;
                }
            }
            PositionUpdate?.Invoke(this, new PositionUpdateEventArgs
            {
                Account = this,
                Instrument = instrument,
                MarketPosition = position.MarketPosition,
                AvgPrice = position.AvgPrice,
                Operation = operation,
                Quantity = position.Quantity
            });
        }
    }
}
