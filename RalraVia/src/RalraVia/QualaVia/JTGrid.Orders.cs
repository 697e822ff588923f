using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace RalraVia.QualaVia
{
    /// <summary>
    /// Own orders, the position, queue positions and the price alerts.
    /// </summary>
    public partial class JTGrid
    {
        #region Orders
        // working orders by order id, with the price each one shows at
        private Dictionary<string, JTOrderDetails> orderStructure = new Dictionary<string, JTOrderDetails>();
        private Dictionary<string, double> orderPrices = new Dictionary<string, double>();
        // per row: [row, 0] sell orders, [row, 1] buy orders, null when there are none
        private JTOrderItem[,] odcItems;

        private double positionPrice;
        private bool positionDirection;
        private int positionVolume;

        private HashSet<double> firedAlerts = new HashSet<double>();

        public bool AllowTrading
        {
            get { return allowTrading; }
        }

        /// <summary>
        /// Orders can be sent from the ladder and the trading window; switched by
        /// EnableDisableTrades.
        /// </summary>
        public bool PlaceOrders
        {
            get { return placeOrders; }
        }

        /// <summary>
        /// The engine may replace the grid's orders with the account's, except while an order is
        /// being moved or edited here.
        /// </summary>
        public bool OrderRefresh
        {
            get { return !orderMoving && orderEditor == null; }
        }

        public bool PositionRefresh
        {
            get { return !orderMoving; }
        }

        public Dictionary<string, JTOrderDetails> OrderStructure
        {
            get { return orderStructure; }
        }

        public TradingInterface JTTradingInterface
        {
            get { return tradingInterface; }
        }

        /// <summary>
        /// A working order: its remaining quantity shows in the order column at price.
        /// typeCode is the account's order type (L, S, SL, M).
        /// </summary>
        public void AddOrder(double price, int quantity, bool isLong, string typeCode, string orderId, int strategyId)
        {
            if (orderId == null)
                return;
            orderStructure[orderId] = new JTOrderDetails(quantity, isLong, typeCode, 0);
            orderPrices[orderId] = CleanUpPrice(price);
            RebuildOrderItems();
        }

        public void ChangeOrder(double price, int remainingQuantity, string orderId)
        {
            JTOrderDetails order;
            if (orderId == null || !orderStructure.TryGetValue(orderId, out order))
                return;
            order.Quantity = remainingQuantity;
            orderPrices[orderId] = CleanUpPrice(price);
            if (remainingQuantity <= 0)
            {
                orderStructure.Remove(orderId);
                orderPrices.Remove(orderId);
            }
            RebuildOrderItems();
        }

        public void CancelOrder(string orderId)
        {
            if (orderId == null)
                return;
            orderStructure.Remove(orderId);
            orderPrices.Remove(orderId);
            RebuildOrderItems();
        }

        public void ClearOrderStructure()
        {
            orderStructure.Clear();
            orderPrices.Clear();
            RebuildOrderItems();
        }

        /// <summary>
        /// The ids of the orders on the ladder, to compare with the account.
        /// </summary>
        public List<string> CloneScreenStructure()
        {
            return new List<string>(orderStructure.Keys);
        }

        public bool CloseOutstandingOrdersState()
        {
            return data.CancelOutstandingOrders;
        }

        /// <summary>
        /// Sums the orders per row and side; a side without orders stops tracking its queue.
        /// </summary>
        private void RebuildOrderItems()
        {
            if (odcItems == null)
                return;
            JTOrderItem[,] items = new JTOrderItem[numberOfRows, 2];
            foreach (KeyValuePair<string, JTOrderDetails> pair in orderStructure)
            {
                int row = RowOf(orderPrices[pair.Key]);
                if (!IsRow(row))
                    continue;
                int side = pair.Value.Direction ? 1 : 0;
                JTOrderItem item = items[row, side];
                if (item == null)
                {
                    item = new JTOrderItem(0, pair.Value.Direction, pair.Value.OrderType, 0);
                    items[row, side] = item;
                }
                item.IncQuantity = (int)pair.Value.Quantity;
                item.TotalOrders = item.TotalOrders + 1;
                item.TotalQuantity = item.TotalQuantity + pair.Value.Quantity;
            }
            for (int r = 0; r < numberOfRows; r++)
                for (int side = 0; side < 2; side++)
                {
                    if (items[r, side] == null)
                        epiqVolume[r, side] = 0;
                    else if (odcItems[r, side] != null)
                        items[r, side].QueuePos = odcItems[r, side].QueuePos;
                }
            odcItems = items;
            CalculateQueuePositions();
            repaintPending = true;
        }

        private int OrdersAt(int row, bool isBuy)
        {
            JTOrderItem item = odcItems[row, isBuy ? 1 : 0];
            return item == null ? 0 : item.Quantity;
        }

        /// <summary>
        /// Before a limit order goes out, the size resting at its price on its side is what is
        /// ahead of it in the queue (at least 1, the front). A price already tracked keeps its
        /// count.
        /// </summary>
        public void PreCalculateQueuePosition(double price, bool isBuySide, string type, int quantity)
        {
            if (!data.QueuePosition || type != "LIMIT")
                return;
            int row = RowOf(CleanUpPrice(price));
            if (!IsRow(row))
                return;
            int side = isBuySide ? 1 : 0;
            if (epiqVolume[row, side] == 0)
                epiqVolume[row, side] = Math.Max(1, isBuySide ? bidDepth[row] : askDepth[row]);
        }

        /// <summary>
        /// Prints lower the volume ahead (the engine does that); here a queue is cut down to the
        /// size now resting at the price. With PulledOrders only PulledOrdersPercentage of the
        /// size that left is counted as ahead of the own orders.
        /// </summary>
        public void CalculateQueuePositions()
        {
            if (odcItems == null)
                return;
            for (int r = 0; r < numberOfRows; r++)
            {
                for (int side = 0; side < 2; side++)
                {
                    JTOrderItem item = odcItems[r, side];
                    if (item == null || epiqVolume[r, side] == 0)
                        continue;
                    int resting = side == 1 ? bidDepth[r] : askDepth[r];
                    int ahead = epiqVolume[r, side];
                    if (resting > 0 && resting < ahead + item.Quantity)
                    {
                        int left = ahead + item.Quantity - resting;
                        if (data.PulledOrders)
                            ahead -= left * data.PulledOrdersPercentage / 100;
                        else
                            ahead = Math.Min(ahead, Math.Max(1, resting - item.Quantity));
                        epiqVolume[r, side] = Math.Max(1, ahead);
                    }
                    item.QueuePos = epiqVolume[r, side];
                    item.NumberBehind = Math.Max(0, resting - item.QueuePos - item.Quantity);
                }
            }
            repaintPending = true;
        }

        /// <summary>
        /// Builds the order column again, with the order font and the order grid line.
        /// </summary>
        public void BuildODCColumn()
        {
            if (cells == null)
                return;
            bool reduced = data.ReduceOrderFont;
            for (int r = 0; r < numberOfRows; r++)
            {
                JTCell cell = cells[r, (int)Column.LadderPrice];
                cell.CellFont = reduced ? orderDataFont : displayFont;
                cell.GridPen = orderGridPen;
            }
            repaintPending = true;
        }

        public void ChangeOrderDataColumn()
        {
            BuildODCColumn();
            Invalidate();
        }

        private static string OrderText(JTOrderItem item, bool queue)
        {
            if (item == null)
                return "";
            string text = item.Quantity.ToString();
            if (queue && item.QueuePos > 0)
                text += " [" + item.QueuePos + "]";
            return text;
        }

        /// <summary>
        /// Buy and sell orders share the cell: side by side, or buy above sell with
        /// DisplayOrdersVertical. The position's entry row is marked when no order is there.
        /// </summary>
        private void RenderOrderCell(int r)
        {
            JTCell cell = cells[r, (int)Column.LadderPrice];
            JTOrderItem buy = odcItems[r, 1];
            JTOrderItem sell = odcItems[r, 0];
            string buyText = OrderText(buy, data.QueuePosition);
            string sellText = OrderText(sell, data.QueuePosition);

            if (data.DisplayOrdersVertical)
            {
                cell.Contents = buyText;
                cell.LowerContents = sellText;
            }
            else
            {
                cell.Contents = buy != null && sell != null ? buyText + " / " + sellText : buyText + sellText;
                cell.LowerContents = "";
            }

            if (buy != null && sell != null)
            {
                cell.ForeColor = data.OrderDataFore.GetColor();
                cell.BackColor = data.OrderDataHighlight.GetColor();
            }
            else if (buy != null)
            {
                cell.ForeColor = data.OrderDataBuyFore.GetColor();
                cell.BackColor = data.OrderDataBuyBack.GetColor();
            }
            else if (sell != null)
            {
                cell.ForeColor = data.OrderDataSellFore.GetColor();
                cell.BackColor = data.OrderDataSellBack.GetColor();
            }
            else if (positionVolume != 0 && r == RowOf(positionPrice))
            {
                cell.Contents = (positionDirection ? "+" : "-") + positionVolume;
                cell.ForeColor = data.OrderDataFore.GetColor();
                cell.BackColor = positionDirection ? data.OrderDataBuyBack.GetColor() : data.OrderDataSellBack.GetColor();
            }
            else
            {
                cell.ForeColor = data.OrderDataFore.GetColor();
                cell.BackColor = liveMode ? data.OrderDataBack.GetColor() : data.SimBackColor.GetColor();
            }
        }

        /// <summary>
        /// Opens the quantity editor over the orders of a row (buy orders first).
        /// </summary>
        private void BeginODCEditing(int row)
        {
            if (orderEditor != null)
                return;
            JTOrderItem item = odcItems[row, 1] ?? odcItems[row, 0];
            if (item == null)
                return;
            orderEditPrice = PriceOfRow(row);
            orderEditor = new JTOrderControl(this, cells[row, (int)Column.LadderPrice], new JTOrderItem(item));
            Controls.Add(orderEditor);
            orderEditor.BringToFront();
            orderEditor.Focus();
        }

        /// <summary>
        /// The quantity editor closed. A quantity of 0 means cancelled or unchanged; any other
        /// quantity becomes the new total at the price, orders being added or reduced by the
        /// difference.
        /// </summary>
        public void EndODCEditing(JTOrderItem order)
        {
            if (orderEditor != null)
            {
                Controls.Remove(orderEditor);
                orderEditor.Dispose();
                orderEditor = null;
            }
            int row = RowOf(orderEditPrice);
            if (order != null && order.Quantity != 0 && IsRow(row) && tradingInterface != null)
            {
                int current = OrdersAt(row, order.Direction);
                if (order.Quantity != current)
                    tradingInterface.ChangeOrdersAtPrice(orderEditPrice, order.Quantity - current);
            }
            Focus();
        }

        /// <summary>
        /// Marks the ladder as trading on a live account (true) or a simulation account.
        /// </summary>
        public void ChangeTradingMode(bool mode)
        {
            liveMode = mode;
            modeToolStripLabel.Text = mode ? "Live" : "Sim";
            modeToolStripLabel.BackColor = mode ? SystemColors.Control : data.SimBackColor.GetColor();
            repaintPending = true;
            Invalidate();
        }

        /// <summary>
        /// Switches sending orders on and off, for the ladder and the trading window.
        /// </summary>
        public void EnableDisableTrades()
        {
            placeOrders = !placeOrders;
            if (tradingInterface != null)
                tradingInterface.EnableDisableTrading(allowTrading && placeOrders);
            SetArmedButton();
        }

        /// <summary>
        /// The orders button shows whether orders can be sent from the ladder: checked while they
        /// are switched off; without the order column it is disabled.
        /// </summary>
        public void SetArmedButton()
        {
            disableTradeToolStripButton.Enabled = allowTrading && data.ColumnPositions[(int)Column.LadderPrice] != 0;
            disableTradeToolStripButton.Checked = !placeOrders;
            disableTradeToolStripButton.Text = placeOrders ? "Orders On" : "Orders Off";
            toolStrip.Invalidate();
        }
        #endregion

        #region Position
        public double PositionPrice
        {
            get { return positionPrice; }
        }

        public bool PositionDirection
        {
            get { return positionDirection; }
        }

        public int PositionVolume
        {
            get { return positionVolume; }
        }

        public void NewPosition(double price, bool isLong, int quantity)
        {
            SetPosition(price, isLong, quantity);

            if (data.ClearCurrentTradesNewPositionAllWin)
                JTGridTracker.ClearAll();
            else if (data.ClearCurrentTradesNewPosition)
                ClearTotalColumns(false);

            if (data.ReCenterNewPositionAllWin)
                JTGridTracker.AutoCenterAll();
            else if (data.ReCenterNewPosition)
                AutoCenter();

            if ((data.ResetNewPosition || data.ActivePositionOn) && strengthMeter != null)
                strengthMeter.ResetTradeStrength();
        }

        public void ChangePosition(double price, bool isLong, int quantity)
        {
            SetPosition(price, isLong, quantity);
        }

        public void RemovePosition()
        {
            bool hadPosition = positionVolume != 0;
            SetPosition(0, false, 0);
            if (hadPosition && (data.ResetClearPosition || data.ActivePositionOn) && strengthMeter != null)
                strengthMeter.ResetTradeStrength();
        }

        private void SetPosition(double price, bool isLong, int quantity)
        {
            positionPrice = CleanUpPrice(price);
            positionDirection = isLong;
            positionVolume = quantity;
            // the trading window may still be under construction when the account reports
            if (tradingInterface != null)
                tradingInterface.UpdatePosition(isLong, quantity);
            repaintPending = true;
        }
        #endregion

        #region Alerts
        /// <summary>
        /// An alert at price with its text, kept in Data.AlertDictionary.
        /// </summary>
        public void AppendAlert(double price, string text)
        {
            price = CleanUpPrice(price);
            data.AlertDictionary[price] = text;
            firedAlerts.Remove(price);
            jtPersistence.CurrentAppearance = data;
            repaintPending = true;
        }

        public void ClearAlerts()
        {
            data.AlertDictionary.Clear();
            firedAlerts.Clear();
            jtPersistence.CurrentAppearance = data;
            Invalidate();
        }

        private void BeginAlertEditing(int row)
        {
            if (alertEditor != null)
                EndAlertEditing();
            alertEditPrice = PriceOfRow(row);
            RenderRow(row);
            alertEditor = new CellEditor(this, cells[row, (int)Column.Alert]);
            Controls.Add(alertEditor);
            alertEditor.BringToFront();
            alertEditor.Focus();
        }

        /// <summary>
        /// The alert editor committed its text: a text sets the alert at the edited price, an
        /// empty text removes it.
        /// </summary>
        public void EndAlertEditing()
        {
            if (alertEditor == null)
                return;
            string text = alertEditor.Text;
            Controls.Remove(alertEditor);
            alertEditor.Dispose();
            alertEditor = null;

            if (string.IsNullOrEmpty(text))
            {
                data.AlertDictionary.Remove(alertEditPrice);
                firedAlerts.Remove(alertEditPrice);
                jtPersistence.CurrentAppearance = data;
            }
            else
                AppendAlert(alertEditPrice, text);
            Focus();
            Invalidate();
        }

        /// <summary>
        /// An alert fires when the price trades at it or moves through it: its cell turns to the
        /// alert highlight colour and the alert is logged.
        /// </summary>
        private void FireAlerts(double from, double to)
        {
            if (data.AlertDictionary.Count == 0)
                return;
            double low = from == 0 ? to : Math.Min(from, to);
            double high = from == 0 ? to : Math.Max(from, to);
            foreach (double price in data.AlertDictionary.Keys)
            {
                if (price >= low && price <= high && firedAlerts.Add(price) && debugger != null)
                    debugger.DebugMessages("Alert " + instrument + " " + FormatPrice(price) + " " + data.AlertDictionary[price]);
            }
        }
        #endregion
    }
}
