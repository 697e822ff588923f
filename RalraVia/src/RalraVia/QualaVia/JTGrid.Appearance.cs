using System;
using System.Drawing;

namespace RalraVia.QualaVia
{
    /// <summary>
    /// Colours, fonts and columns. The getters read Data; the Change methods write Data and the
    /// cells take the new values when they are next drawn.
    /// </summary>
    public partial class JTGrid
    {
        #region Colours
        public Color AddOrderHistogram
        { get { return data.AddOrderHistogram.GetColor(); } }

        public Color AlertBack
        { get { return data.AlertBack.GetColor(); } }

        public Color AlertFore
        { get { return data.AlertFore.GetColor(); } }

        public Color AlertHighlight
        { get { return data.AlertHighlight.GetColor(); } }

        public Color AskCurrentBack
        { get { return data.AskCurrentBack.GetColor(); } }

        public Color AskCurrentFore
        { get { return data.AskCurrentFore.GetColor(); } }

        public Color AskCurrentHistogram
        { get { return data.AskCurrentHistogram.GetColor(); } }

        public Color AskCurrentInsideBack
        { get { return data.AskCurrentInsideBack.GetColor(); } }

        public Color AskDepthBack
        { get { return data.AskDepthBack.GetColor(); } }

        public Color AskDepthFore
        { get { return data.AskDepthFore.GetColor(); } }

        public Color AskDepthHighlight
        { get { return data.AskDepthHighlight.GetColor(); } }

        public Color AskDepthTotalFore
        { get { return data.AskDepthTotalFore.GetColor(); } }

        public Color AskOrderHistogram
        { get { return data.AskOrderHistogram.GetColor(); } }

        public Color AskSnapshotBack
        { get { return data.AskSnapshotBack.GetColor(); } }

        public Color AskSnapshotFore
        { get { return data.AskSnapshotFore.GetColor(); } }

        public Color AskSnapshotInsideBack
        { get { return data.AskSnapshotInsideBack.GetColor(); } }

        public Color AskTotalBack
        { get { return data.AskTotalBack.GetColor(); } }

        public Color AskTotalFore
        { get { return data.AskTotalFore.GetColor(); } }

        public Color AskTotalHighlight
        { get { return data.AskTotalHighlight.GetColor(); } }

        public Color AskTotalHistogram
        { get { return data.AskTotalHistogram.GetColor(); } }

        public Color BidCurrentBack
        { get { return data.BidCurrentBack.GetColor(); } }

        public Color BidCurrentFore
        { get { return data.BidCurrentFore.GetColor(); } }

        public Color BidCurrentHistogram
        { get { return data.BidCurrentHistogram.GetColor(); } }

        public Color BidCurrentInsideBack
        { get { return data.BidCurrentInsideBack.GetColor(); } }

        public Color BidDepthBack
        { get { return data.BidDepthBack.GetColor(); } }

        public Color BidDepthFore
        { get { return data.BidDepthFore.GetColor(); } }

        public Color BidDepthHighlight
        { get { return data.BidDepthHighlight.GetColor(); } }

        public Color BidDepthTotalFore
        { get { return data.BidDepthTotalFore.GetColor(); } }

        public Color BidOrderHistogram
        { get { return data.BidOrderHistogram.GetColor(); } }

        public Color BidSnapshotBack
        { get { return data.BidSnapshotBack.GetColor(); } }

        public Color BidSnapshotFore
        { get { return data.BidSnapshotFore.GetColor(); } }

        public Color BidSnapshotInsideBack
        { get { return data.BidSnapshotInsideBack.GetColor(); } }

        public Color BidTotalBack
        { get { return data.BidTotalBack.GetColor(); } }

        public Color BidTotalFore
        { get { return data.BidTotalFore.GetColor(); } }

        public Color BidTotalHighlight
        { get { return data.BidTotalHighlight.GetColor(); } }

        public Color BidTotalHistogram
        { get { return data.BidTotalHistogram.GetColor(); } }

        public Color BuyButtonBack
        { get { return data.BuyButtonBack.GetColor(); } }

        public Color BuyButtonFore
        { get { return data.BuyButtonFore.GetColor(); } }

        public Color CancelButtonBack
        { get { return data.CancelButtonBack.GetColor(); } }

        public Color CancelButtonFore
        { get { return data.CancelButtonFore.GetColor(); } }

        public Color CenterLineColor
        { get { return data.CenterLineColor.GetColor(); } }

        public Color FlatButtonBack
        { get { return data.FlatButtonBack.GetColor(); } }

        public Color FlatButtonFore
        { get { return data.FlatButtonFore.GetColor(); } }

        public Color GridLineColor
        { get { return data.GridLineColor.GetColor(); } }

        public Color Histogram
        { get { return data.Histogram.GetColor(); } }

        public Color LastTradedPriceBack
        { get { return data.LastTradedPriceBack.GetColor(); } }

        public Color LastTradedPriceFore
        { get { return data.LastTradedPriceFore.GetColor(); } }

        public Color NonTradedPriceBack
        { get { return data.NonTradedPriceBack.GetColor(); } }

        public Color NonTradedPriceFore
        { get { return data.NonTradedPriceFore.GetColor(); } }

        public Color OrderDataBack
        { get { return data.OrderDataBack.GetColor(); } }

        public Color OrderDataBuyBack
        { get { return data.OrderDataBuyBack.GetColor(); } }

        public Color OrderDataBuyFore
        { get { return data.OrderDataBuyFore.GetColor(); } }

        public Color OrderDataHighlight
        { get { return data.OrderDataHighlight.GetColor(); } }

        public Color OrderDataSellBack
        { get { return data.OrderDataSellBack.GetColor(); } }

        public Color OrderDataSellFore
        { get { return data.OrderDataSellFore.GetColor(); } }

        public Color OrderGridLine
        { get { return data.OrderGridLine.GetColor(); } }

        public Color PointOfControlColor
        { get { return data.PointOfControlColor.GetColor(); } }

        public Color PullOrderHistogram
        { get { return data.PullOrderHistogram.GetColor(); } }

        public Color SellButtonBack
        { get { return data.SellButtonBack.GetColor(); } }

        public Color SellButtonFore
        { get { return data.SellButtonFore.GetColor(); } }

        public Color SimBackColor
        { get { return data.SimBackColor.GetColor(); } }

        public Color TradedPriceBack
        { get { return data.TradedPriceBack.GetColor(); } }

        public Color TradedPriceFore
        { get { return data.TradedPriceFore.GetColor(); } }

        public Color ValueAreaColor
        { get { return data.ValueAreaColor.GetColor(); } }

        public Color VolProfileBack
        { get { return data.VolProfileBack.GetColor(); } }

        public Color VolProfileFore
        { get { return data.VolProfileFore.GetColor(); } }

        public Color VolProfileHighlight
        { get { return data.VolProfileHighlight.GetColor(); } }

        /// <summary>
        /// The VWAP row colour of the volume profile histogram.
        /// </summary>
        public Color VwapLineColor
        { get { return data.VWAPColor.GetColor(); } }

        public Color BidCurrentHighlight
        {
            get { return data.BidCurrentHighlight.GetColor(); }
            set { SetColor(data.BidCurrentHighlight, value); }
        }

        public Color AskCurrentHighlight
        {
            get { return data.AskCurrentHighlight.GetColor(); }
            set { SetColor(data.AskCurrentHighlight, value); }
        }

        private static Color WithAlpha(int alpha, Color color)
        {
            return Color.FromArgb(Math.Max(0, Math.Min(255, alpha)), color.R, color.G, color.B);
        }

        private void SetColor(ColorSetting setting, Color color)
        {
            setting.SetColor(color);
            repaintPending = true;
            Invalidate();
        }
        #endregion

        #region Change methods
        public void ChangeAlertBackColor(Color color)
        { SetColor(data.AlertBack, color); }

        public void ChangeAlertForeColor(Color color)
        { SetColor(data.AlertFore, color); }

        public void ChangeAlertHighlightColor(Color color)
        { SetColor(data.AlertHighlight, color); }

        public void ChangeAskCurrentBackColor(Color color)
        { SetColor(data.AskCurrentBack, color); }

        public void ChangeAskCurrentForeColor(Color color)
        { SetColor(data.AskCurrentFore, color); }

        public void ChangeAskCurrentHistogramColor(Color color)
        { SetColor(data.AskCurrentHistogram, color); }

        public void ChangeAskCurrentInsideBackColor(Color color)
        { SetColor(data.AskCurrentInsideBack, color); }

        public void ChangeAskDepthHighlightColor(Color color)
        { SetColor(data.AskDepthHighlight, color); }

        public void ChangeAskDepthTotalForeColor(Color color)
        { SetColor(data.AskDepthTotalFore, color); }

        public void ChangeAskSnapshotBackColor(Color color)
        { SetColor(data.AskSnapshotBack, color); }

        public void ChangeAskSnapshotForeColor(Color color)
        { SetColor(data.AskSnapshotFore, color); }

        public void ChangeAskSnapshotInsideBackColor(Color color)
        { SetColor(data.AskSnapshotInsideBack, color); }

        public void ChangeAskTotalBackColor(Color color)
        { SetColor(data.AskTotalBack, color); }

        public void ChangeAskTotalForeColor(Color color)
        { SetColor(data.AskTotalFore, color); }

        public void ChangeAskTotalHighlightColor(Color color)
        { SetColor(data.AskTotalHighlight, color); }

        public void ChangeAskTotalHistogramColor(Color color)
        { SetColor(data.AskTotalHistogram, color); }

        public void ChangeBidCurrentBackColor(Color color)
        { SetColor(data.BidCurrentBack, color); }

        public void ChangeBidCurrentForeColor(Color color)
        { SetColor(data.BidCurrentFore, color); }

        public void ChangeBidCurrentHistogramColor(Color color)
        { SetColor(data.BidCurrentHistogram, color); }

        public void ChangeBidCurrentInsideBackColor(Color color)
        { SetColor(data.BidCurrentInsideBack, color); }

        public void ChangeBidDepthHighlightColor(Color color)
        { SetColor(data.BidDepthHighlight, color); }

        public void ChangeBidDepthTotalForeColor(Color color)
        { SetColor(data.BidDepthTotalFore, color); }

        public void ChangeBidSnapshotBackColor(Color color)
        { SetColor(data.BidSnapshotBack, color); }

        public void ChangeBidSnapshotForeColor(Color color)
        { SetColor(data.BidSnapshotFore, color); }

        public void ChangeBidSnapshotInsideBackColor(Color color)
        { SetColor(data.BidSnapshotInsideBack, color); }

        public void ChangeBidTotalBackColor(Color color)
        { SetColor(data.BidTotalBack, color); }

        public void ChangeBidTotalForeColor(Color color)
        { SetColor(data.BidTotalFore, color); }

        public void ChangeBidTotalHighlightColor(Color color)
        { SetColor(data.BidTotalHighlight, color); }

        public void ChangeBidTotalHistogramColor(Color color)
        { SetColor(data.BidTotalHistogram, color); }

        public void ChangeCenterLineColor(Color color)
        { SetColor(data.CenterLineColor, color); }

        public void ChangeHistogramColor(Color color)
        { SetColor(data.Histogram, color); }

        public void ChangeLatestTradedPriceBackColor(Color color)
        { SetColor(data.LastTradedPriceBack, color); }

        public void ChangeLatestTradedPriceForeColor(Color color)
        { SetColor(data.LastTradedPriceFore, color); }

        public void ChangeNonTradedPriceBackColor(Color color)
        { SetColor(data.NonTradedPriceBack, color); }

        public void ChangeNonTradedPriceForeColor(Color color)
        { SetColor(data.NonTradedPriceFore, color); }

        public void ChangeOrderDataBackColor(Color color)
        { SetColor(data.OrderDataBack, color); }

        public void ChangeOrderDataHighlightColor(Color color)
        { SetColor(data.OrderDataHighlight, color); }

        public void ChangePointOfControlColor(Color color)
        { SetColor(data.PointOfControlColor, color); }

        public void ChangeTradedPriceBackColor(Color color)
        { SetColor(data.TradedPriceBack, color); }

        public void ChangeTradedPriceForeColor(Color color)
        { SetColor(data.TradedPriceFore, color); }

        public void ChangeVWAPColor(Color color)
        { SetColor(data.VWAPColor, color); }

        public void ChangeValueAreaColor(Color color)
        { SetColor(data.ValueAreaColor, color); }

        public void ChangeVolumeProfileBackColor(Color color)
        { SetColor(data.VolProfileBack, color); }

        public void ChangeVolumeProfileForeColor(Color color)
        { SetColor(data.VolProfileFore, color); }

        public void ChangeVolumeProfileHighlightColor(Color color)
        { SetColor(data.VolProfileHighlight, color); }

        public void ChangeBidDepthForeColor(Color color)
        {
            SetColor(data.BidDepthFore, color);
            ChangeMeterColors();
        }

        public void ChangeBidDepthBackColor(Color color)
        {
            SetColor(data.BidDepthBack, color);
            ChangeMeterColors();
        }

        public void ChangeAskDepthForeColor(Color color)
        {
            SetColor(data.AskDepthFore, color);
            ChangeMeterColors();
        }

        public void ChangeAskDepthBackColor(Color color)
        {
            SetColor(data.AskDepthBack, color);
            ChangeMeterColors();
        }

        /// <summary>
        /// The grid line is the cells' border pen, the window's background and the meter's border.
        /// </summary>
        public void ChangeGridLineColor(Color color)
        {
            gridPen.Color = color;
            BackColor = color;
            SetColor(data.GridLineColor, color);
            ChangeMeterColors();
        }

        private void ChangeMeterColors()
        {
            if (strengthMeter != null)
                strengthMeter.ChangeColors();
        }

        public void ChangeOrderGridColor(Color color)
        {
            orderGridPen.Color = color;
            SetColor(data.OrderGridLine, color);
        }

        public void ChangeSimBackColor(Color color)
        {
            SetColor(data.SimBackColor, color);
            ChangeTradingMode(liveMode);
        }

        public void ChangeOrderDataBack(bool isBuy, Color color)
        {
            SetColor(isBuy ? data.OrderDataBuyBack : data.OrderDataSellBack, color);
        }

        public void ChangeOrderDataFore(bool isBuy, Color color)
        {
            SetColor(isBuy ? data.OrderDataBuyFore : data.OrderDataSellFore, color);
        }

        public void ChangeBuyButtonsBackColor(Color color)
        {
            data.BuyButtonBack.SetColor(color);
            if (tradingInterface != null)
                tradingInterface.ChangeBuyButtonsBack(color);
        }

        public void ChangeBuyButtonsForeColor(Color color)
        {
            data.BuyButtonFore.SetColor(color);
            if (tradingInterface != null)
                tradingInterface.ChangeBuyButtonsFore(color);
        }

        public void ChangeSellButtonsBackColor(Color color)
        {
            data.SellButtonBack.SetColor(color);
            if (tradingInterface != null)
                tradingInterface.ChangeSellButtonsBack(color);
        }

        public void ChangeSellButtonsForeColor(Color color)
        {
            data.SellButtonFore.SetColor(color);
            if (tradingInterface != null)
                tradingInterface.ChangeSellButtonsFore(color);
        }

        public void ChangeFlatButtonBackColor(Color color)
        {
            data.FlatButtonBack.SetColor(color);
            if (tradingInterface != null)
                tradingInterface.ChangeFlatButtonBack(color);
        }

        public void ChangeFlatButtonForeColor(Color color)
        {
            data.FlatButtonFore.SetColor(color);
            if (tradingInterface != null)
                tradingInterface.ChangeFlatButtonFore(color);
        }

        public void ChangeCancelButtonBackColor(Color color)
        {
            data.CancelButtonBack.SetColor(color);
            if (tradingInterface != null)
                tradingInterface.ChangeCancelButtonBack(color);
        }

        public void ChangeCancelButtonForeColor(Color color)
        {
            data.CancelButtonFore.SetColor(color);
            if (tradingInterface != null)
                tradingInterface.ChangeCancelButtonFore(color);
        }

        /// <summary>
        /// Add (fromAdd) or pull colour of the order book overview. The cells draw it with the
        /// stored alpha, so the opaque dialog colour is what is kept.
        /// </summary>
        public void AddOrdersHistogram(Color color, bool fromAdd, Color dialogColor)
        {
            SetColor(fromAdd ? data.AddOrderHistogram : data.PullOrderHistogram, dialogColor);
        }

        /// <summary>
        /// Bid (fromBid) or ask colour of the order book overview.
        /// </summary>
        public void AskBidOrdersHistogram(Color color, bool fromBid, Color dialogColor)
        {
            SetColor(fromBid ? data.BidOrderHistogram : data.AskOrderHistogram, dialogColor);
        }
        #endregion

        #region Fonts, options and columns
        /// <summary>
        /// A new font changes the row height, so the ladder is built again.
        /// </summary>
        public void ChangeFont(Font font)
        {
            int row = CenterRow;
            data.DisplayFont.StoreFont(font);
            BuildCells();
            LayoutColumns();
            ScrollToRow(row);
        }

        public void ChangeAlwaysOnTop(bool onTop)
        {
            data.AlwaysOnTop = onTop;
            TopMost = onTop;
            if (tradingInterface != null)
                tradingInterface.TopMost = onTop;
            if (strengthMeter != null)
                strengthMeter.TopMost = onTop;
        }

        public void ChangeAutoCenter(bool autoCenter)
        {
            data.AutoCenter = autoCenter;
            if (autoCenter)
                AutoCenter();
        }

        public void ChangeCenterLine(bool centerLine)
        {
            data.CenterLine = centerLine;
            Invalidate();
        }

        /// <summary>
        /// The dialog has set the depth histogram flag of the side; the side is drawn again.
        /// </summary>
        public void ChangeShowDepthHistogram(bool show, bool fromBid)
        {
            if (fromBid)
                data.BidDepthHistogram = show;
            else
                data.AskDepthHistogram = show;
            repaintPending = true;
            Invalidate();
        }

        /// <summary>
        /// With depth history the depth columns keep the last size seen at the prices that left
        /// the book; without it those prices are blank.
        /// </summary>
        public void ChangeShowDepthHistory(bool show)
        {
            data.ShowDepthHistory = show;
            repaintPending = true;
            Invalidate();
        }

        /// <summary>
        /// Shows a column as the rightmost one.
        /// </summary>
        public void SwitchColumnOn(int column)
        {
            if (data.ColumnPositions[column] != 0)
                return;
            data.ColumnPositions[column] = NumberOfColumns + 1;
            LayoutColumns();
        }

        /// <summary>
        /// Hides a column; the columns to its right move one place left.
        /// </summary>
        public void SwitchColumnOff(int column)
        {
            int position = data.ColumnPositions[column];
            if (position == 0)
                return;
            data.ColumnPositions[column] = 0;
            for (int c = 0; c < data.ColumnPositions.Length; c++)
                if (data.ColumnPositions[c] > position)
                    data.ColumnPositions[c]--;
            LayoutColumns();
        }
        #endregion
    }
}
