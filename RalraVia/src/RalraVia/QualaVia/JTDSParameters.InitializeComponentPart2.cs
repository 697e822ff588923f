/*
 * Positions labels, color buttons, checkboxes and a size spinner on several settings tab pages,
 * and attaches their event handlers.
 */
#region Using declarations
using System;
using NinjaTrader.Cbi;
using NinjaTrader.Framework.Plugins;
using System.Windows.Forms;
using System.Drawing;
using NinjaTrader.Gui.SuperDom;
using System.Drawing.Design;
using NinjaTrader.Data;
#endregion

namespace RalraVia.QualaVia {
    public partial class JTDSParameters : Form {
        /// <summary>
        /// Rows are 30 pixels apart, with a caption near x 5, a button at 160 and a color-name
        /// label at 260.
        /// </summary>
        private void InitializeComponentPart2() {

            lastTradrdPriceBackLabel.AutoSize = true;
            lastTradrdPriceBackLabel.Location = new System.Drawing.Point(5, 15);
            lastTradrdPriceBackLabel.Name = "lastTradrdPriceBackLabel";
            lastTradrdPriceBackLabel.Size = new System.Drawing.Size(136, 13);
            lastTradrdPriceBackLabel.TabIndex = 29;
            lastTradrdPriceBackLabel.Text = "Highlight Background Color";
            // 
            // lastTradedPriceBackButton
            // 
            lastTradedPriceBackButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            lastTradedPriceBackButton.Location = new System.Drawing.Point(160, 15);
            lastTradedPriceBackButton.Margin = new System.Windows.Forms.Padding(2);
            lastTradedPriceBackButton.Name = "lastTradedPriceBackButton";
            lastTradedPriceBackButton.Size = new System.Drawing.Size(89, 13);
            lastTradedPriceBackButton.TabIndex = 28;
            lastTradedPriceBackButton.UseVisualStyleBackColor = true;
            lastTradedPriceBackButton.Click += new System.EventHandler(lastTradedPriceBackButton_Click);
            lastTradedPriceBackButton.KeyDown += new System.Windows.Forms.KeyEventHandler(JTDSParameters_KeyDown);
            lastTradedPriceBackButton.KeyUp += new System.Windows.Forms.KeyEventHandler(JTDSParameters_KeyUp);
            // 
            // lastTradedPriceBackColorNameLabel
            // 
            lastTradedPriceBackColorNameLabel.AutoSize = true;
            lastTradedPriceBackColorNameLabel.Location = new System.Drawing.Point(260, 15);
            lastTradedPriceBackColorNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lastTradedPriceBackColorNameLabel.Name = "lastTradedPriceBackColorNameLabel";
            lastTradedPriceBackColorNameLabel.Size = new System.Drawing.Size(35, 13);
            lastTradedPriceBackColorNameLabel.TabIndex = 88;
            lastTradedPriceBackColorNameLabel.Text = "label1";
            // 
            // lastTradedPriceForeLabel
            // 
            lastTradedPriceForeLabel.AutoSize = true;
            lastTradedPriceForeLabel.Location = new System.Drawing.Point(5, 45);
            lastTradedPriceForeLabel.Name = "lastTradedPriceForeLabel";
            lastTradedPriceForeLabel.Size = new System.Drawing.Size(142, 13);
            lastTradedPriceForeLabel.TabIndex = 31;
            lastTradedPriceForeLabel.Text = "Last Traded Price Font Color";
            // 
            // lastTradedPriceForeButton
            // 
            lastTradedPriceForeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            lastTradedPriceForeButton.Location = new System.Drawing.Point(160, 45);
            lastTradedPriceForeButton.Margin = new System.Windows.Forms.Padding(2);
            lastTradedPriceForeButton.Name = "lastTradedPriceForeButton";
            lastTradedPriceForeButton.Size = new System.Drawing.Size(89, 13);
            lastTradedPriceForeButton.TabIndex = 30;
            lastTradedPriceForeButton.UseVisualStyleBackColor = true;
            lastTradedPriceForeButton.Click += new System.EventHandler(lastTradedPriceForeButton_Click);
            lastTradedPriceForeButton.KeyDown += new System.Windows.Forms.KeyEventHandler(JTDSParameters_KeyDown);
            lastTradedPriceForeButton.KeyUp += new System.Windows.Forms.KeyEventHandler(JTDSParameters_KeyUp);
            // 
            // lastTradedPriceFontColorNameLabel
            // 
            lastTradedPriceFontColorNameLabel.AutoSize = true;
            lastTradedPriceFontColorNameLabel.Location = new System.Drawing.Point(260, 45);
            lastTradedPriceFontColorNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lastTradedPriceFontColorNameLabel.Name = "lastTradedPriceFontColorNameLabel";
            lastTradedPriceFontColorNameLabel.Size = new System.Drawing.Size(35, 13);
            lastTradedPriceFontColorNameLabel.TabIndex = 89;
            lastTradedPriceFontColorNameLabel.Text = "label1";
            // 
            // nonTradrdPriceBackLabel
            // 
            nonTradrdPriceBackLabel.AutoSize = true;
            nonTradrdPriceBackLabel.Location = new System.Drawing.Point(5, 75);
            nonTradrdPriceBackLabel.Name = "nonTradrdPriceBackLabel";
            nonTradrdPriceBackLabel.Size = new System.Drawing.Size(146, 13);
            nonTradrdPriceBackLabel.TabIndex = 33;
            nonTradrdPriceBackLabel.Text = "Non Traded Price Back Color";
            // 
            // nonTradedPriceBackButton
            // 
            nonTradedPriceBackButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            nonTradedPriceBackButton.Location = new System.Drawing.Point(160, 75);
            nonTradedPriceBackButton.Margin = new System.Windows.Forms.Padding(2);
            nonTradedPriceBackButton.Name = "nonTradedPriceBackButton";
            nonTradedPriceBackButton.Size = new System.Drawing.Size(89, 13);
            nonTradedPriceBackButton.TabIndex = 32;
            nonTradedPriceBackButton.UseVisualStyleBackColor = true;
            nonTradedPriceBackButton.Click += new System.EventHandler(nonTradedPriceBackButton_Click);
            nonTradedPriceBackButton.KeyDown += new System.Windows.Forms.KeyEventHandler(JTDSParameters_KeyDown);
            nonTradedPriceBackButton.KeyUp += new System.Windows.Forms.KeyEventHandler(JTDSParameters_KeyUp);
            // 
            // nonTradedPriceBackColorNameLabel
            // 
            nonTradedPriceBackColorNameLabel.AutoSize = true;
            nonTradedPriceBackColorNameLabel.Location = new System.Drawing.Point(260, 75);
            nonTradedPriceBackColorNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            nonTradedPriceBackColorNameLabel.Name = "nonTradedPriceBackColorNameLabel";
            nonTradedPriceBackColorNameLabel.Size = new System.Drawing.Size(35, 13);
            nonTradedPriceBackColorNameLabel.TabIndex = 90;
            nonTradedPriceBackColorNameLabel.Text = "label1";
            // 
            // nonTradrdPriceForeLabel
            // 
            nonTradrdPriceForeLabel.AutoSize = true;
            nonTradrdPriceForeLabel.Location = new System.Drawing.Point(4, 105);
            nonTradrdPriceForeLabel.Name = "nonTradrdPriceForeLabel";
            nonTradrdPriceForeLabel.Size = new System.Drawing.Size(142, 13);
            nonTradrdPriceForeLabel.TabIndex = 35;
            nonTradrdPriceForeLabel.Text = "Non Traded Price Font Color";
            // 
            // nonTradedPriceForeButton
            // 
            nonTradedPriceForeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            nonTradedPriceForeButton.Location = new System.Drawing.Point(160, 105);
            nonTradedPriceForeButton.Margin = new System.Windows.Forms.Padding(2);
            nonTradedPriceForeButton.Name = "nonTradedPriceForeButton";
            nonTradedPriceForeButton.Size = new System.Drawing.Size(89, 13);
            nonTradedPriceForeButton.TabIndex = 34;
            nonTradedPriceForeButton.UseVisualStyleBackColor = true;
            nonTradedPriceForeButton.Click += new System.EventHandler(nonTradedPriceForeButton_Click);
            nonTradedPriceForeButton.KeyDown += new System.Windows.Forms.KeyEventHandler(JTDSParameters_KeyDown);
            nonTradedPriceForeButton.KeyUp += new System.Windows.Forms.KeyEventHandler(JTDSParameters_KeyUp);
            // 
            // nonTradedPriceFontColorNameLabel
            // 
            nonTradedPriceFontColorNameLabel.AutoSize = true;
            nonTradedPriceFontColorNameLabel.Location = new System.Drawing.Point(260, 105);
            nonTradedPriceFontColorNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            nonTradedPriceFontColorNameLabel.Name = "nonTradedPriceFontColorNameLabel";
            nonTradedPriceFontColorNameLabel.Size = new System.Drawing.Size(35, 13);
            nonTradedPriceFontColorNameLabel.TabIndex = 91;
            nonTradedPriceFontColorNameLabel.Text = "label1";
            // 
            // tradedPriceBackLabel
            // 
            tradedPriceBackLabel.AutoSize = true;
            tradedPriceBackLabel.Location = new System.Drawing.Point(5, 135);
            tradedPriceBackLabel.Name = "tradedPriceBackLabel";
            tradedPriceBackLabel.Size = new System.Drawing.Size(123, 13);
            tradedPriceBackLabel.TabIndex = 41;
            tradedPriceBackLabel.Text = "Traded Price Back Color";
            // 
            // tradedPriceBackButton
            // 
            tradedPriceBackButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            tradedPriceBackButton.Location = new System.Drawing.Point(160, 135);
            tradedPriceBackButton.Margin = new System.Windows.Forms.Padding(2);
            tradedPriceBackButton.Name = "tradedPriceBackButton";
            tradedPriceBackButton.Size = new System.Drawing.Size(89, 13);
            tradedPriceBackButton.TabIndex = 40;
            tradedPriceBackButton.UseVisualStyleBackColor = true;
            tradedPriceBackButton.Click += new System.EventHandler(tradedPriceBackButton_Click);
            tradedPriceBackButton.KeyDown += new System.Windows.Forms.KeyEventHandler(JTDSParameters_KeyDown);
            tradedPriceBackButton.KeyUp += new System.Windows.Forms.KeyEventHandler(JTDSParameters_KeyUp);
            // 
            // tradedPriceBackColorNameLabel
            // 
            tradedPriceBackColorNameLabel.AutoSize = true;
            tradedPriceBackColorNameLabel.Location = new System.Drawing.Point(260, 135);
            tradedPriceBackColorNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            tradedPriceBackColorNameLabel.Name = "tradedPriceBackColorNameLabel";
            tradedPriceBackColorNameLabel.Size = new System.Drawing.Size(35, 13);
            tradedPriceBackColorNameLabel.TabIndex = 92;
            tradedPriceBackColorNameLabel.Text = "label1";
            // 
            // tradedPriceForeLabel
            // 
            tradedPriceForeLabel.AutoSize = true;
            tradedPriceForeLabel.Location = new System.Drawing.Point(5, 165);
            tradedPriceForeLabel.Name = "tradedPriceForeLabel";
            tradedPriceForeLabel.Size = new System.Drawing.Size(119, 13);
            tradedPriceForeLabel.TabIndex = 43;
            tradedPriceForeLabel.Text = "Traded Price Font Color";
            // 
            // tradedPriceForeButton
            // 
            tradedPriceForeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            tradedPriceForeButton.Location = new System.Drawing.Point(160, 165);
            tradedPriceForeButton.Margin = new System.Windows.Forms.Padding(2);
            tradedPriceForeButton.Name = "tradedPriceForeButton";
            tradedPriceForeButton.Size = new System.Drawing.Size(89, 13);
            tradedPriceForeButton.TabIndex = 42;
            tradedPriceForeButton.UseVisualStyleBackColor = true;
            tradedPriceForeButton.Click += new System.EventHandler(tradedPriceForeButton_Click);
            tradedPriceForeButton.KeyDown += new System.Windows.Forms.KeyEventHandler(JTDSParameters_KeyDown);
            tradedPriceForeButton.KeyUp += new System.Windows.Forms.KeyEventHandler(JTDSParameters_KeyUp);
            // 
            // tradedPriceFontColorNameLabel
            // 
            tradedPriceFontColorNameLabel.AutoSize = true;
            tradedPriceFontColorNameLabel.Location = new System.Drawing.Point(260, 165);
            tradedPriceFontColorNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            tradedPriceFontColorNameLabel.Name = "tradedPriceFontColorNameLabel";
            tradedPriceFontColorNameLabel.Size = new System.Drawing.Size(35, 13);
            tradedPriceFontColorNameLabel.TabIndex = 93;
            tradedPriceFontColorNameLabel.Text = "label1";
            // 
            // tabPage6
            //

            tabPage6.Controls.Add(bidTotalHistogramColorNameLabel);
            tabPage6.Controls.Add(bidTotalHistogramColorButton);
            tabPage6.Controls.Add(label7);
            tabPage6.Controls.Add(bidTotalHistogramStateCheckBox);
            tabPage6.Controls.Add(bidTotalBackLabel);
            tabPage6.Controls.Add(bidTotalBackButton);
            tabPage6.Controls.Add(totalTradesAtBidBackColorNameLabel);
            tabPage6.Controls.Add(bidTotalForeLabel);
            tabPage6.Controls.Add(bidTotalForeButton);
            tabPage6.Controls.Add(totalTradesAtBidFontColorNameLabel);
            tabPage6.Controls.Add(totalTradesAtBidHighlightColorLabel);
            tabPage6.Controls.Add(totalTradesAtBidHighlightColorButton);
            tabPage6.Controls.Add(totalTradesAtBidHighlightColorNameLabel);
            tabPage6.Location = new System.Drawing.Point(4, 40);
            tabPage6.Name = "tabPage6";
            tabPage6.Padding = new System.Windows.Forms.Padding(3);
            tabPage6.Size = new System.Drawing.Size(606, 199);
            tabPage6.TabIndex = 3;
            tabPage6.Text = "Total At Bid";
            tabPage6.UseVisualStyleBackColor = true;
            // 
            // bidTotalHistogramColorNameLabel
            // 
            bidTotalHistogramColorNameLabel.AutoSize = true;
            bidTotalHistogramColorNameLabel.Location = new System.Drawing.Point(261, 106);
            bidTotalHistogramColorNameLabel.Name = "bidTotalHistogramColorNameLabel";
            bidTotalHistogramColorNameLabel.Size = new System.Drawing.Size(35, 13);
            bidTotalHistogramColorNameLabel.TabIndex = 153;
            bidTotalHistogramColorNameLabel.Text = "label1";
            // 
            // bidTotalHistogramColorButton
            // 
            bidTotalHistogramColorButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bidTotalHistogramColorButton.Location = new System.Drawing.Point(160, 106);
            bidTotalHistogramColorButton.Margin = new System.Windows.Forms.Padding(2);
            bidTotalHistogramColorButton.Name = "bidTotalHistogramColorButton";
            bidTotalHistogramColorButton.Size = new System.Drawing.Size(89, 13);
            bidTotalHistogramColorButton.TabIndex = 152;
            bidTotalHistogramColorButton.UseVisualStyleBackColor = true;
            bidTotalHistogramColorButton.Click += new System.EventHandler(bidTotalHistogramColorButton_Click);
            bidTotalHistogramColorButton.KeyDown += new System.Windows.Forms.KeyEventHandler(JTDSParameters_KeyDown);
            bidTotalHistogramColorButton.KeyUp += new System.Windows.Forms.KeyEventHandler(JTDSParameters_KeyUp);
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(6, 106);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(81, 13);
            label7.TabIndex = 151;
            label7.Text = "Histogram Color";
            label7.Click += new System.EventHandler(this.label7_Click);
            // 
            // bidTotalHistogramStateCheckBox
            // 
            bidTotalHistogramStateCheckBox.AutoSize = true;
            bidTotalHistogramStateCheckBox.Location = new System.Drawing.Point(391, 14);
            bidTotalHistogramStateCheckBox.Name = "bidTotalHistogramStateCheckBox";
            bidTotalHistogramStateCheckBox.Size = new System.Drawing.Size(131, 17);
            bidTotalHistogramStateCheckBox.TabIndex = 148;
            bidTotalHistogramStateCheckBox.Text = "Total At Bid Histogram";
            bidTotalHistogramStateCheckBox.UseVisualStyleBackColor = true;
            bidTotalHistogramStateCheckBox.CheckedChanged += new System.EventHandler(bidTotalHistogramStateCheckBox_CheckedChanged);
            bidTotalHistogramStateCheckBox.KeyDown += new System.Windows.Forms.KeyEventHandler(JTDSParameters_KeyDown);
            bidTotalHistogramStateCheckBox.KeyUp += new System.Windows.Forms.KeyEventHandler(JTDSParameters_KeyUp);
            // 
            // bidTotalBackLabel
            // 
            bidTotalBackLabel.AutoSize = true;
            bidTotalBackLabel.Location = new System.Drawing.Point(5, 15);
            bidTotalBackLabel.Name = "bidTotalBackLabel";
            bidTotalBackLabel.Size = new System.Drawing.Size(92, 13);
            bidTotalBackLabel.TabIndex = 37;
            bidTotalBackLabel.Text = "Background Color";
            // 
            // bidTotalBackButton
            // 
            bidTotalBackButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bidTotalBackButton.Location = new System.Drawing.Point(160, 15);
            bidTotalBackButton.Margin = new System.Windows.Forms.Padding(2);
            bidTotalBackButton.Name = "bidTotalBackButton";
            bidTotalBackButton.Size = new System.Drawing.Size(89, 13);
            bidTotalBackButton.TabIndex = 36;
            bidTotalBackButton.UseVisualStyleBackColor = true;
            bidTotalBackButton.Click += new System.EventHandler(bidTotalBackButton_Click);
            bidTotalBackButton.KeyDown += new System.Windows.Forms.KeyEventHandler(JTDSParameters_KeyDown);
            bidTotalBackButton.KeyUp += new System.Windows.Forms.KeyEventHandler(JTDSParameters_KeyUp);
            // 
            // totalTradesAtBidBackColorNameLabel
            // 
            totalTradesAtBidBackColorNameLabel.AutoSize = true;
            totalTradesAtBidBackColorNameLabel.Location = new System.Drawing.Point(260, 15);
            totalTradesAtBidBackColorNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            totalTradesAtBidBackColorNameLabel.Name = "totalTradesAtBidBackColorNameLabel";
            totalTradesAtBidBackColorNameLabel.Size = new System.Drawing.Size(35, 13);
            totalTradesAtBidBackColorNameLabel.TabIndex = 94;
            totalTradesAtBidBackColorNameLabel.Text = "label1";
            // 
            // bidTotalForeLabel
            // 
            bidTotalForeLabel.AutoSize = true;
            bidTotalForeLabel.Location = new System.Drawing.Point(5, 45);
            bidTotalForeLabel.Name = "bidTotalForeLabel";
            bidTotalForeLabel.Size = new System.Drawing.Size(55, 13);
            bidTotalForeLabel.TabIndex = 39;
            bidTotalForeLabel.Text = "Font Color";
            // 
            // bidTotalForeButton
            // 
            bidTotalForeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bidTotalForeButton.Location = new System.Drawing.Point(160, 45);
            bidTotalForeButton.Margin = new System.Windows.Forms.Padding(2);
            bidTotalForeButton.Name = "bidTotalForeButton";
            bidTotalForeButton.Size = new System.Drawing.Size(89, 13);
            bidTotalForeButton.TabIndex = 38;
            bidTotalForeButton.UseVisualStyleBackColor = true;
            bidTotalForeButton.Click += new System.EventHandler(bidTotalForeButton_Click);
            bidTotalForeButton.KeyDown += new System.Windows.Forms.KeyEventHandler(JTDSParameters_KeyDown);
            bidTotalForeButton.KeyUp += new System.Windows.Forms.KeyEventHandler(JTDSParameters_KeyUp);
            // 
            // totalTradesAtBidFontColorNameLabel
            // 
            totalTradesAtBidFontColorNameLabel.AutoSize = true;
            totalTradesAtBidFontColorNameLabel.Location = new System.Drawing.Point(260, 45);
            totalTradesAtBidFontColorNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            totalTradesAtBidFontColorNameLabel.Name = "totalTradesAtBidFontColorNameLabel";
            totalTradesAtBidFontColorNameLabel.Size = new System.Drawing.Size(35, 13);
            totalTradesAtBidFontColorNameLabel.TabIndex = 95;
            totalTradesAtBidFontColorNameLabel.Text = "label1";
            // 
            // totalTradesAtBidHighlightColorLabel
            // 
            totalTradesAtBidHighlightColorLabel.AutoSize = true;
            totalTradesAtBidHighlightColorLabel.Location = new System.Drawing.Point(5, 75);
            totalTradesAtBidHighlightColorLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            totalTradesAtBidHighlightColorLabel.Name = "totalTradesAtBidHighlightColorLabel";
            totalTradesAtBidHighlightColorLabel.Size = new System.Drawing.Size(136, 13);
            totalTradesAtBidHighlightColorLabel.TabIndex = 126;
            totalTradesAtBidHighlightColorLabel.Text = "Highlight Background Color";
            // 
            // totalTradesAtBidHighlightColorButton
            // 
            totalTradesAtBidHighlightColorButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            totalTradesAtBidHighlightColorButton.Location = new System.Drawing.Point(160, 75);
            totalTradesAtBidHighlightColorButton.Margin = new System.Windows.Forms.Padding(2);
            totalTradesAtBidHighlightColorButton.Name = "totalTradesAtBidHighlightColorButton";
            totalTradesAtBidHighlightColorButton.Size = new System.Drawing.Size(89, 13);
            totalTradesAtBidHighlightColorButton.TabIndex = 127;
            totalTradesAtBidHighlightColorButton.UseVisualStyleBackColor = true;
            totalTradesAtBidHighlightColorButton.Click += new System.EventHandler(totalTradesAtBidHighlightColorButton_Click);
            totalTradesAtBidHighlightColorButton.KeyDown += new System.Windows.Forms.KeyEventHandler(JTDSParameters_KeyDown);
            totalTradesAtBidHighlightColorButton.KeyUp += new System.Windows.Forms.KeyEventHandler(JTDSParameters_KeyUp);
            // 
            // totalTradesAtBidHighlightColorNameLabel
            // 
            totalTradesAtBidHighlightColorNameLabel.AutoSize = true;
            totalTradesAtBidHighlightColorNameLabel.Location = new System.Drawing.Point(260, 75);
            totalTradesAtBidHighlightColorNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            totalTradesAtBidHighlightColorNameLabel.Name = "totalTradesAtBidHighlightColorNameLabel";
            totalTradesAtBidHighlightColorNameLabel.Size = new System.Drawing.Size(35, 13);
            totalTradesAtBidHighlightColorNameLabel.TabIndex = 128;
            totalTradesAtBidHighlightColorNameLabel.Text = "label1";
            // 
            // tabPage7
            // 
            tabPage7.Controls.Add(bidSnapshotBackLabel);
            tabPage7.Controls.Add(bidSnapshotBackButton);
            tabPage7.Controls.Add(bidSnapshotBackColorNameLabel);
            tabPage7.Controls.Add(bidSnapshotForeLabel);
            tabPage7.Controls.Add(bidSnapshotForeButton);
            tabPage7.Controls.Add(bidSnapshotFontColorNameLabel);
            tabPage7.Controls.Add(bidSnapshotInsideBackLabel);
            tabPage7.Controls.Add(bidSnapshotInsideBackButton);
            tabPage7.Controls.Add(insideBidSnapshotBackColorNameLabel);
            tabPage7.Location = new System.Drawing.Point(4, 40);
            tabPage7.Name = "tabPage7";
            tabPage7.Padding = new System.Windows.Forms.Padding(3);
            tabPage7.Size = new System.Drawing.Size(606, 199);
            tabPage7.TabIndex = 4;
            tabPage7.Text = "Bid Snapshot";
            tabPage7.UseVisualStyleBackColor = true;
            // 
            // bidSnapshotBackLabel
            // 
            bidSnapshotBackLabel.AutoSize = true;
            bidSnapshotBackLabel.Location = new System.Drawing.Point(5, 15);
            bidSnapshotBackLabel.Name = "bidSnapshotBackLabel";
            bidSnapshotBackLabel.Size = new System.Drawing.Size(92, 13);
            bidSnapshotBackLabel.TabIndex = 45;
            bidSnapshotBackLabel.Text = "Background Color";
            // 
            // bidSnapshotBackButton
            // 
            bidSnapshotBackButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bidSnapshotBackButton.Location = new System.Drawing.Point(160, 15);
            bidSnapshotBackButton.Margin = new System.Windows.Forms.Padding(2);
            bidSnapshotBackButton.Name = "bidSnapshotBackButton";
            bidSnapshotBackButton.Size = new System.Drawing.Size(89, 13);
            bidSnapshotBackButton.TabIndex = 44;
            bidSnapshotBackButton.UseVisualStyleBackColor = true;
            bidSnapshotBackButton.Click += new System.EventHandler(bidSnapshotBackButton_Click);
            bidSnapshotBackButton.KeyDown += new System.Windows.Forms.KeyEventHandler(JTDSParameters_KeyDown);
            bidSnapshotBackButton.KeyUp += new System.Windows.Forms.KeyEventHandler(JTDSParameters_KeyUp);
            // 
            // bidSnapshotBackColorNameLabel
            // 
            bidSnapshotBackColorNameLabel.AutoSize = true;
            bidSnapshotBackColorNameLabel.Location = new System.Drawing.Point(260, 15);
            bidSnapshotBackColorNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            bidSnapshotBackColorNameLabel.Name = "bidSnapshotBackColorNameLabel";
            bidSnapshotBackColorNameLabel.Size = new System.Drawing.Size(35, 13);
            bidSnapshotBackColorNameLabel.TabIndex = 96;
            bidSnapshotBackColorNameLabel.Text = "label1";
            // 
            // bidSnapshotForeLabel
            // 
            bidSnapshotForeLabel.AutoSize = true;
            bidSnapshotForeLabel.Location = new System.Drawing.Point(5, 45);
            bidSnapshotForeLabel.Name = "bidSnapshotForeLabel";
            bidSnapshotForeLabel.Size = new System.Drawing.Size(55, 13);
            bidSnapshotForeLabel.TabIndex = 47;
            bidSnapshotForeLabel.Text = "Font Color";
            // 
            // bidSnapshotForeButton
            // 
            bidSnapshotForeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bidSnapshotForeButton.Location = new System.Drawing.Point(160, 45);
            bidSnapshotForeButton.Margin = new System.Windows.Forms.Padding(2);
            bidSnapshotForeButton.Name = "bidSnapshotForeButton";
            bidSnapshotForeButton.Size = new System.Drawing.Size(89, 13);
            bidSnapshotForeButton.TabIndex = 46;
            bidSnapshotForeButton.UseVisualStyleBackColor = true;
            bidSnapshotForeButton.Click += new System.EventHandler(bidSnapshotForeButton_Click);
            bidSnapshotForeButton.KeyDown += new System.Windows.Forms.KeyEventHandler(JTDSParameters_KeyDown);
            bidSnapshotForeButton.KeyUp += new System.Windows.Forms.KeyEventHandler(JTDSParameters_KeyUp);
            // 
            // bidSnapshotFontColorNameLabel
            // 
            bidSnapshotFontColorNameLabel.AutoSize = true;
            bidSnapshotFontColorNameLabel.Location = new System.Drawing.Point(260, 45);
            bidSnapshotFontColorNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            bidSnapshotFontColorNameLabel.Name = "bidSnapshotFontColorNameLabel";
            bidSnapshotFontColorNameLabel.Size = new System.Drawing.Size(35, 13);
            bidSnapshotFontColorNameLabel.TabIndex = 97;
            bidSnapshotFontColorNameLabel.Text = "label1";
            // 
            // bidSnapshotInsideBackLabel
            // 
            bidSnapshotInsideBackLabel.AutoSize = true;
            bidSnapshotInsideBackLabel.Location = new System.Drawing.Point(5, 75);
            bidSnapshotInsideBackLabel.Name = "bidSnapshotInsideBackLabel";
            bidSnapshotInsideBackLabel.Size = new System.Drawing.Size(136, 13);
            bidSnapshotInsideBackLabel.TabIndex = 49;
            bidSnapshotInsideBackLabel.Text = "Highlight Background Color";
            // 
            // bidSnapshotInsideBackButton
            // 
            bidSnapshotInsideBackButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bidSnapshotInsideBackButton.Location = new System.Drawing.Point(160, 75);
            bidSnapshotInsideBackButton.Margin = new System.Windows.Forms.Padding(2);
            bidSnapshotInsideBackButton.Name = "bidSnapshotInsideBackButton";
            bidSnapshotInsideBackButton.Size = new System.Drawing.Size(89, 13);
            bidSnapshotInsideBackButton.TabIndex = 48;
            bidSnapshotInsideBackButton.UseVisualStyleBackColor = true;
            bidSnapshotInsideBackButton.Click += new System.EventHandler(bidSnapshotInsideBackButton_Click);
            bidSnapshotInsideBackButton.KeyDown += new System.Windows.Forms.KeyEventHandler(JTDSParameters_KeyDown);
            bidSnapshotInsideBackButton.KeyUp += new System.Windows.Forms.KeyEventHandler(JTDSParameters_KeyUp);
            // 
            // insideBidSnapshotBackColorNameLabel
            // 
            insideBidSnapshotBackColorNameLabel.AutoSize = true;
            insideBidSnapshotBackColorNameLabel.Location = new System.Drawing.Point(260, 75);
            insideBidSnapshotBackColorNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            insideBidSnapshotBackColorNameLabel.Name = "insideBidSnapshotBackColorNameLabel";
            insideBidSnapshotBackColorNameLabel.Size = new System.Drawing.Size(35, 13);
            insideBidSnapshotBackColorNameLabel.TabIndex = 98;
            insideBidSnapshotBackColorNameLabel.Text = "label1";
            // 
            // tabPage8
            // 
            tabPage8.Controls.Add(bidDepthHistogramCheckBox);
            tabPage8.Controls.Add(largeAskSizeLabel);
            tabPage8.Controls.Add(largeBidSizeNumericUpDown);
            tabPage8.Controls.Add(highlightLargeBidsCheckBox);
            tabPage8.Controls.Add(bidDepthBackLabel);
            tabPage8.Controls.Add(bidDepthBackButton);
            tabPage8.Controls.Add(bidDepthBackColorNameLabel);
            tabPage8.Controls.Add(bidDepthForeLabel);
            tabPage8.Controls.Add(bidDepthForeButton);
            tabPage8.Controls.Add(bidDepthFontColorNameLabel);
            tabPage8.Controls.Add(bidDepthTotalForeLabel);
            tabPage8.Controls.Add(bidDepthTotalForeButton);
            tabPage8.Controls.Add(bidTotalFontColorNameLabel);
            tabPage8.Controls.Add(bidDepthHighlightColorLabel);
            tabPage8.Controls.Add(bidDepthHighlightColorButton);
            tabPage8.Controls.Add(bidDepthHighlightColorNameLabel);
            tabPage8.Location = new System.Drawing.Point(4, 40);
            tabPage8.Name = "tabPage8";
            tabPage8.Padding = new System.Windows.Forms.Padding(3);
            tabPage8.Size = new System.Drawing.Size(606, 199);
            tabPage8.TabIndex = 5;
            tabPage8.Text = "Bid Depth";
            tabPage8.UseVisualStyleBackColor = true;
            // 
            // bidDepthHistogramCheckBox
            // 
            bidDepthHistogramCheckBox.AutoSize = true;
            bidDepthHistogramCheckBox.Location = new System.Drawing.Point(8, 168);
            bidDepthHistogramCheckBox.Name = "bidDepthHistogramCheckBox";
            bidDepthHistogramCheckBox.Size = new System.Drawing.Size(123, 17);
            bidDepthHistogramCheckBox.TabIndex = 134;
            bidDepthHistogramCheckBox.Text = "Bid Depth Histogram";
            bidDepthHistogramCheckBox.UseVisualStyleBackColor = true;
            bidDepthHistogramCheckBox.CheckedChanged += new System.EventHandler(bidDepthHistogramCheckBox_CheckedChanged);
            // 
            // largeAskSizeLabel
            // 
            largeAskSizeLabel.AutoSize = true;
            largeAskSizeLabel.Location = new System.Drawing.Point(260, 147);
            largeAskSizeLabel.Name = "largeAskSizeLabel";
            largeAskSizeLabel.Size = new System.Drawing.Size(75, 13);
            largeAskSizeLabel.TabIndex = 133;
            largeAskSizeLabel.Text = "Large Bid Size";
            // 
            // largeBidSizeNumericUpDown
            // 
            largeBidSizeNumericUpDown.Location = new System.Drawing.Point(160, 145);
            largeBidSizeNumericUpDown.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            largeBidSizeNumericUpDown.Name = "largeBidSizeNumericUpDown";
            largeBidSizeNumericUpDown.Size = new System.Drawing.Size(89, 20);
            largeBidSizeNumericUpDown.TabIndex = 132;
            largeBidSizeNumericUpDown.Value = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            largeBidSizeNumericUpDown.ValueChanged += new System.EventHandler(largeBidSizeNumericUpDown_ValueChanged);
            // 
            // highlightLargeBidsCheckBox
            // 
            highlightLargeBidsCheckBox.AutoSize = true;
            highlightLargeBidsCheckBox.Location = new System.Drawing.Point(8, 145);
            highlightLargeBidsCheckBox.Name = "highlightLargeBidsCheckBox";
            highlightLargeBidsCheckBox.Size = new System.Drawing.Size(120, 17);
            highlightLargeBidsCheckBox.TabIndex = 131;
            highlightLargeBidsCheckBox.Text = "Highlight Large Bids";
            highlightLargeBidsCheckBox.UseVisualStyleBackColor = true;
            highlightLargeBidsCheckBox.CheckedChanged += new System.EventHandler(highlightLargeBidsCheckBox_CheckedChanged);
            // 
            // bidDepthBackLabel
            // 
            bidDepthBackLabel.AutoSize = true;
            bidDepthBackLabel.Location = new System.Drawing.Point(5, 15);
            bidDepthBackLabel.Name = "bidDepthBackLabel";
            bidDepthBackLabel.Size = new System.Drawing.Size(92, 13);
            bidDepthBackLabel.TabIndex = 51;
            bidDepthBackLabel.Text = "Background Color";
            // 
            // bidDepthBackButton
            // 
            bidDepthBackButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bidDepthBackButton.Location = new System.Drawing.Point(160, 15);
            bidDepthBackButton.Margin = new System.Windows.Forms.Padding(2);
            bidDepthBackButton.Name = "bidDepthBackButton";
            bidDepthBackButton.Size = new System.Drawing.Size(89, 13);
            bidDepthBackButton.TabIndex = 50;
            bidDepthBackButton.UseVisualStyleBackColor = true;
            bidDepthBackButton.Click += new System.EventHandler(bidDepthBackButton_Click);
            bidDepthBackButton.KeyDown += new System.Windows.Forms.KeyEventHandler(JTDSParameters_KeyDown);
            bidDepthBackButton.KeyUp += new System.Windows.Forms.KeyEventHandler(JTDSParameters_KeyUp);
            // 
            // bidDepthBackColorNameLabel
            // 
            bidDepthBackColorNameLabel.AutoSize = true;
            bidDepthBackColorNameLabel.Location = new System.Drawing.Point(260, 15);
            bidDepthBackColorNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            bidDepthBackColorNameLabel.Name = "bidDepthBackColorNameLabel";
            bidDepthBackColorNameLabel.Size = new System.Drawing.Size(35, 13);
            bidDepthBackColorNameLabel.TabIndex = 99;
            bidDepthBackColorNameLabel.Text = "label1";
            // 
            // bidDepthForeLabel
            // 
            bidDepthForeLabel.AutoSize = true;
            bidDepthForeLabel.Location = new System.Drawing.Point(5, 45);
            bidDepthForeLabel.Name = "bidDepthForeLabel";
            bidDepthForeLabel.Size = new System.Drawing.Size(55, 13);
            bidDepthForeLabel.TabIndex = 53;
            bidDepthForeLabel.Text = "Font Color";
            // 
            // bidDepthForeButton
            // 
            bidDepthForeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bidDepthForeButton.Location = new System.Drawing.Point(160, 45);
            bidDepthForeButton.Margin = new System.Windows.Forms.Padding(2);
            bidDepthForeButton.Name = "bidDepthForeButton";
            bidDepthForeButton.Size = new System.Drawing.Size(89, 13);
            bidDepthForeButton.TabIndex = 52;
            bidDepthForeButton.UseVisualStyleBackColor = true;
            bidDepthForeButton.Click += new System.EventHandler(bidDepthForeButton_Click);
            bidDepthForeButton.KeyDown += new System.Windows.Forms.KeyEventHandler(JTDSParameters_KeyDown);
            bidDepthForeButton.KeyUp += new System.Windows.Forms.KeyEventHandler(JTDSParameters_KeyUp);
            // 
            // bidDepthFontColorNameLabel
            // 
            bidDepthFontColorNameLabel.AutoSize = true;
            bidDepthFontColorNameLabel.Location = new System.Drawing.Point(260, 45);
            bidDepthFontColorNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            bidDepthFontColorNameLabel.Name = "bidDepthFontColorNameLabel";
            bidDepthFontColorNameLabel.Size = new System.Drawing.Size(35, 13);
            bidDepthFontColorNameLabel.TabIndex = 100;
            bidDepthFontColorNameLabel.Text = "label1";
            // 
            // bidDepthTotalForeLabel
            // 
            bidDepthTotalForeLabel.AutoSize = true;
            bidDepthTotalForeLabel.Location = new System.Drawing.Point(5, 75);
            bidDepthTotalForeLabel.Name = "bidDepthTotalForeLabel";
            bidDepthTotalForeLabel.Size = new System.Drawing.Size(82, 13);
            bidDepthTotalForeLabel.TabIndex = 55;
            bidDepthTotalForeLabel.Text = "Total Font Color";
            // 
            // bidDepthTotalForeButton
            // 
            bidDepthTotalForeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bidDepthTotalForeButton.Location = new System.Drawing.Point(160, 75);
            bidDepthTotalForeButton.Margin = new System.Windows.Forms.Padding(2);
            bidDepthTotalForeButton.Name = "bidDepthTotalForeButton";
            bidDepthTotalForeButton.Size = new System.Drawing.Size(89, 13);
            bidDepthTotalForeButton.TabIndex = 54;
            bidDepthTotalForeButton.UseVisualStyleBackColor = true;
            bidDepthTotalForeButton.Click += new System.EventHandler(bidDepthTotalForeButton_Click);
            bidDepthTotalForeButton.KeyDown += new System.Windows.Forms.KeyEventHandler(JTDSParameters_KeyDown);
            bidDepthTotalForeButton.KeyUp += new System.Windows.Forms.KeyEventHandler(JTDSParameters_KeyUp);
            // 
            // bidTotalFontColorNameLabel
            // 
            bidTotalFontColorNameLabel.AutoSize = true;
            bidTotalFontColorNameLabel.Location = new System.Drawing.Point(260, 75);
            bidTotalFontColorNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            bidTotalFontColorNameLabel.Name = "bidTotalFontColorNameLabel";
            bidTotalFontColorNameLabel.Size = new System.Drawing.Size(35, 13);
            bidTotalFontColorNameLabel.TabIndex = 101;
            bidTotalFontColorNameLabel.Text = "label1";
            // 
            // bidDepthHighlightColorLabel
            // 
            bidDepthHighlightColorLabel.AutoSize = true;
            bidDepthHighlightColorLabel.Location = new System.Drawing.Point(5, 105);
            bidDepthHighlightColorLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            bidDepthHighlightColorLabel.Name = "bidDepthHighlightColorLabel";
            bidDepthHighlightColorLabel.Size = new System.Drawing.Size(136, 13);
            bidDepthHighlightColorLabel.TabIndex = 125;
            bidDepthHighlightColorLabel.Text = "Highlight Background Color";
            // 
            // bidDepthHighlightColorButton
            // 
            bidDepthHighlightColorButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bidDepthHighlightColorButton.Location = new System.Drawing.Point(160, 105);
            bidDepthHighlightColorButton.Margin = new System.Windows.Forms.Padding(2);
            bidDepthHighlightColorButton.Name = "bidDepthHighlightColorButton";
            bidDepthHighlightColorButton.Size = new System.Drawing.Size(89, 13);
            bidDepthHighlightColorButton.TabIndex = 129;
            bidDepthHighlightColorButton.UseVisualStyleBackColor = true;
            bidDepthHighlightColorButton.Click += new System.EventHandler(bidDepthHighlightColorButton_Click);
            bidDepthHighlightColorButton.KeyDown += new System.Windows.Forms.KeyEventHandler(JTDSParameters_KeyDown);
            bidDepthHighlightColorButton.KeyUp += new System.Windows.Forms.KeyEventHandler(JTDSParameters_KeyUp);
            // 
            // bidDepthHighlightColorNameLabel
            // 
            bidDepthHighlightColorNameLabel.AutoSize = true;
            bidDepthHighlightColorNameLabel.Location = new System.Drawing.Point(260, 105);
            bidDepthHighlightColorNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            bidDepthHighlightColorNameLabel.Name = "bidDepthHighlightColorNameLabel";
            bidDepthHighlightColorNameLabel.Size = new System.Drawing.Size(35, 13);
            bidDepthHighlightColorNameLabel.TabIndex = 130;
            bidDepthHighlightColorNameLabel.Text = "label1";
            // 
            // tabPage9
            // 
            tabPage9.Controls.Add(bidCurrentHistogramStateCheckBox);
            tabPage9.Controls.Add(bidCurrentHistogramColorNameLabel);
            tabPage9.Controls.Add(bidCurrentHistogramColorButton);
            tabPage9.Controls.Add(label10);
            tabPage9.Controls.Add(bidCurrentBackLabel);
            tabPage9.Controls.Add(bidCurrentBackButton);
            tabPage9.Controls.Add(currentTradesAtBidBackColorNameLabel);
            tabPage9.Controls.Add(bidCurrentForeLabel);
            tabPage9.Controls.Add(bidCurrentForeButton);
            tabPage9.Controls.Add(currentTradesAtBidFontColorNameLabel);
            tabPage9.Controls.Add(bidCurrentInsideBackLabel);
            tabPage9.Controls.Add(bidCurrentInsideBackButton);
            tabPage9.Controls.Add(currentTradesInsideBidBackColorNameLabel);
            tabPage9.Controls.Add(bidCurrentHighlightColorLabel);
            tabPage9.Controls.Add(bidCurrentHighlightColorNameLabel);
            tabPage9.Controls.Add(bidCurrentHighlightColorButton);
            tabPage9.Location = new System.Drawing.Point(4, 40);
            tabPage9.Name = "tabPage9";
            tabPage9.Padding = new System.Windows.Forms.Padding(3);
            tabPage9.Size = new System.Drawing.Size(606, 199);
            tabPage9.TabIndex = 6;
            tabPage9.Text = "Current At Bid";
            tabPage9.UseVisualStyleBackColor = true;
            // 
            // bidCurrentHistogramStateCheckBox
            // 
            bidCurrentHistogramStateCheckBox.AutoSize = true;
            bidCurrentHistogramStateCheckBox.Location = new System.Drawing.Point(391, 14);
            bidCurrentHistogramStateCheckBox.Name = "bidCurrentHistogramStateCheckBox";
            bidCurrentHistogramStateCheckBox.Size = new System.Drawing.Size(141, 17);
            bidCurrentHistogramStateCheckBox.TabIndex = 158;
            bidCurrentHistogramStateCheckBox.Text = "Current At Bid Histogram";
            bidCurrentHistogramStateCheckBox.UseVisualStyleBackColor = true;
            bidCurrentHistogramStateCheckBox.CheckedChanged += new System.EventHandler(bidCurrentHistogramStateCheckBox_CheckedChanged);
            bidCurrentHistogramStateCheckBox.KeyDown += new System.Windows.Forms.KeyEventHandler(JTDSParameters_KeyDown);
            bidCurrentHistogramStateCheckBox.KeyUp += new System.Windows.Forms.KeyEventHandler(JTDSParameters_KeyUp);
            // 
            // bidCurrentHistogramColorNameLabel
            // 
            bidCurrentHistogramColorNameLabel.AutoSize = true;
            bidCurrentHistogramColorNameLabel.Location = new System.Drawing.Point(261, 140);
            bidCurrentHistogramColorNameLabel.Name = "bidCurrentHistogramColorNameLabel";
            bidCurrentHistogramColorNameLabel.Size = new System.Drawing.Size(35, 13);
            bidCurrentHistogramColorNameLabel.TabIndex = 156;
            bidCurrentHistogramColorNameLabel.Text = "label1";
            // 
            // bidCurrentHistogramColorButton
            // 
            bidCurrentHistogramColorButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bidCurrentHistogramColorButton.Location = new System.Drawing.Point(160, 140);
            bidCurrentHistogramColorButton.Margin = new System.Windows.Forms.Padding(2);
            bidCurrentHistogramColorButton.Name = "bidCurrentHistogramColorButton";
            bidCurrentHistogramColorButton.Size = new System.Drawing.Size(89, 13);
            bidCurrentHistogramColorButton.TabIndex = 155;
            bidCurrentHistogramColorButton.UseVisualStyleBackColor = true;
            bidCurrentHistogramColorButton.Click += new System.EventHandler(bidCurrentHistogramColorButton_Click);
            bidCurrentHistogramColorButton.KeyDown += new System.Windows.Forms.KeyEventHandler(JTDSParameters_KeyDown);
            bidCurrentHistogramColorButton.KeyUp += new System.Windows.Forms.KeyEventHandler(JTDSParameters_KeyUp);
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(6, 140);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(81, 13);
            label10.TabIndex = 154;
            label10.Text = "Histogram Color";
            // 
            // bidCurrentBackLabel
            // 
            bidCurrentBackLabel.AutoSize = true;
            bidCurrentBackLabel.Location = new System.Drawing.Point(5, 15);
            bidCurrentBackLabel.Name = "bidCurrentBackLabel";
            bidCurrentBackLabel.Size = new System.Drawing.Size(92, 13);
            bidCurrentBackLabel.TabIndex = 57;
            bidCurrentBackLabel.Text = "Background Color";
            // 
            // bidCurrentBackButton
            // 
            bidCurrentBackButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bidCurrentBackButton.Location = new System.Drawing.Point(160, 15);
            bidCurrentBackButton.Margin = new System.Windows.Forms.Padding(2);
            bidCurrentBackButton.Name = "bidCurrentBackButton";
            bidCurrentBackButton.Size = new System.Drawing.Size(89, 13);
            bidCurrentBackButton.TabIndex = 56;
            bidCurrentBackButton.UseVisualStyleBackColor = true;
            bidCurrentBackButton.Click += new System.EventHandler(bidCurrentBackButton_Click);
            bidCurrentBackButton.KeyDown += new System.Windows.Forms.KeyEventHandler(JTDSParameters_KeyDown);
            bidCurrentBackButton.KeyUp += new System.Windows.Forms.KeyEventHandler(JTDSParameters_KeyUp);
            // 
            // currentTradesAtBidBackColorNameLabel
            // 
            currentTradesAtBidBackColorNameLabel.AutoSize = true;
            currentTradesAtBidBackColorNameLabel.Location = new System.Drawing.Point(260, 15);
            currentTradesAtBidBackColorNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            currentTradesAtBidBackColorNameLabel.Name = "currentTradesAtBidBackColorNameLabel";
            currentTradesAtBidBackColorNameLabel.Size = new System.Drawing.Size(35, 13);
            currentTradesAtBidBackColorNameLabel.TabIndex = 102;
            currentTradesAtBidBackColorNameLabel.Text = "label1";
            // 
            // bidCurrentForeLabel
            // 
            bidCurrentForeLabel.AutoSize = true;
            bidCurrentForeLabel.Location = new System.Drawing.Point(5, 45);
            bidCurrentForeLabel.Name = "bidCurrentForeLabel";
            bidCurrentForeLabel.Size = new System.Drawing.Size(55, 13);
            bidCurrentForeLabel.TabIndex = 59;
            bidCurrentForeLabel.Text = "Font Color";
            // 
            // bidCurrentForeButton
            // 
            bidCurrentForeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bidCurrentForeButton.Location = new System.Drawing.Point(160, 45);
            bidCurrentForeButton.Margin = new System.Windows.Forms.Padding(2);
            bidCurrentForeButton.Name = "bidCurrentForeButton";
            bidCurrentForeButton.Size = new System.Drawing.Size(89, 13);
            bidCurrentForeButton.TabIndex = 58;
            bidCurrentForeButton.UseVisualStyleBackColor = true;
            bidCurrentForeButton.Click += new System.EventHandler(bidCurrentForeButton_Click);
            bidCurrentForeButton.KeyDown += new System.Windows.Forms.KeyEventHandler(JTDSParameters_KeyDown);
            bidCurrentForeButton.KeyUp += new System.Windows.Forms.KeyEventHandler(JTDSParameters_KeyUp);
            // 
            // currentTradesAtBidFontColorNameLabel
            // 
            currentTradesAtBidFontColorNameLabel.AutoSize = true;
            currentTradesAtBidFontColorNameLabel.Location = new System.Drawing.Point(260, 45);
            currentTradesAtBidFontColorNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            currentTradesAtBidFontColorNameLabel.Name = "currentTradesAtBidFontColorNameLabel";
            currentTradesAtBidFontColorNameLabel.Size = new System.Drawing.Size(35, 13);
            currentTradesAtBidFontColorNameLabel.TabIndex = 103;
            currentTradesAtBidFontColorNameLabel.Text = "label1";
            // 
            // bidCurrentInsideBackLabel
            // 
            bidCurrentInsideBackLabel.AutoSize = true;
            bidCurrentInsideBackLabel.Location = new System.Drawing.Point(4, 75);
            bidCurrentInsideBackLabel.Name = "bidCurrentInsideBackLabel";
            bidCurrentInsideBackLabel.Size = new System.Drawing.Size(141, 13);
            bidCurrentInsideBackLabel.TabIndex = 61;
            bidCurrentInsideBackLabel.Text = "Inside Bid Background Color";
            // 
            // bidCurrentInsideBackButton
            // 
            bidCurrentInsideBackButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bidCurrentInsideBackButton.Location = new System.Drawing.Point(160, 75);
            bidCurrentInsideBackButton.Margin = new System.Windows.Forms.Padding(2);
            bidCurrentInsideBackButton.Name = "bidCurrentInsideBackButton";
            bidCurrentInsideBackButton.Size = new System.Drawing.Size(89, 13);
            bidCurrentInsideBackButton.TabIndex = 60;
            bidCurrentInsideBackButton.UseVisualStyleBackColor = true;
            bidCurrentInsideBackButton.Click += new System.EventHandler(bidCurrentInsideBackButton_Click);
            bidCurrentInsideBackButton.KeyDown += new System.Windows.Forms.KeyEventHandler(JTDSParameters_KeyDown);
            bidCurrentInsideBackButton.KeyUp += new System.Windows.Forms.KeyEventHandler(JTDSParameters_KeyUp);
            // 
            // currentTradesInsideBidBackColorNameLabel
            // 
            currentTradesInsideBidBackColorNameLabel.AutoSize = true;
            currentTradesInsideBidBackColorNameLabel.Location = new System.Drawing.Point(260, 75);
            currentTradesInsideBidBackColorNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            currentTradesInsideBidBackColorNameLabel.Name = "currentTradesInsideBidBackColorNameLabel";
            currentTradesInsideBidBackColorNameLabel.Size = new System.Drawing.Size(35, 13);
            currentTradesInsideBidBackColorNameLabel.TabIndex = 104;
            currentTradesInsideBidBackColorNameLabel.Text = "label1";
            // 
            // bidCurrentHighlightColorLabel
            // 
            bidCurrentHighlightColorLabel.AutoSize = true;
            bidCurrentHighlightColorLabel.Location = new System.Drawing.Point(5, 105);
            bidCurrentHighlightColorLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            bidCurrentHighlightColorLabel.Name = "bidCurrentHighlightColorLabel";
            bidCurrentHighlightColorLabel.Size = new System.Drawing.Size(136, 13);
            bidCurrentHighlightColorLabel.TabIndex = 134;
            bidCurrentHighlightColorLabel.Text = "Highlight Background Color";
            // 
            // bidCurrentHighlightColorNameLabel
            // 
            bidCurrentHighlightColorNameLabel.AutoSize = true;
            bidCurrentHighlightColorNameLabel.Location = new System.Drawing.Point(260, 105);
            bidCurrentHighlightColorNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            bidCurrentHighlightColorNameLabel.Name = "bidCurrentHighlightColorNameLabel";
            bidCurrentHighlightColorNameLabel.Size = new System.Drawing.Size(35, 13);
            bidCurrentHighlightColorNameLabel.TabIndex = 136;
            bidCurrentHighlightColorNameLabel.Text = "label1";
            // 
            // bidCurrentHighlightColorButton
            // 
            bidCurrentHighlightColorButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bidCurrentHighlightColorButton.Location = new System.Drawing.Point(160, 105);
            bidCurrentHighlightColorButton.Margin = new System.Windows.Forms.Padding(2);
            bidCurrentHighlightColorButton.Name = "bidCurrentHighlightColorButton";
            bidCurrentHighlightColorButton.Size = new System.Drawing.Size(89, 13);
            bidCurrentHighlightColorButton.TabIndex = 135;
            bidCurrentHighlightColorButton.UseVisualStyleBackColor = true;
            bidCurrentHighlightColorButton.Click += new System.EventHandler(bidCurrentHighlightColorButton_Click);
            bidCurrentHighlightColorButton.KeyDown += new System.Windows.Forms.KeyEventHandler(JTDSParameters_KeyDown);
            bidCurrentHighlightColorButton.KeyUp += new System.Windows.Forms.KeyEventHandler(JTDSParameters_KeyUp);
            // 
            // tabPage10
            // 
            askCurrentColorsTabPage.Controls.Add(askCurrentHistogramStateCheckBox);
            askCurrentColorsTabPage.Controls.Add(askCurrentHistogramColorNameLabel);
            askCurrentColorsTabPage.Controls.Add(askCurrentHistogramColorButton);
            askCurrentColorsTabPage.Controls.Add(label12);
            askCurrentColorsTabPage.Controls.Add(askCurrentBackLabel);
            askCurrentColorsTabPage.Controls.Add(askCurrentBackButton);
            askCurrentColorsTabPage.Controls.Add(currentTradesAtAskBackColorNameLabel);
            askCurrentColorsTabPage.Controls.Add(askCurrentForeLabel);
            askCurrentColorsTabPage.Controls.Add(askCurrentForeButton);
            askCurrentColorsTabPage.Controls.Add(currentTradesAtAskFontColorNameLabel);
            askCurrentColorsTabPage.Controls.Add(askCurrentInsideAskBackLabel);
            askCurrentColorsTabPage.Controls.Add(askCurrentInsideBackButton);
            askCurrentColorsTabPage.Controls.Add(currentTradesInsideAskBackColorNameLabel);
            askCurrentColorsTabPage.Controls.Add(askCurrentHighlightLabel);
            askCurrentColorsTabPage.Controls.Add(askCurrentHighlightColorNameLabel);
            askCurrentColorsTabPage.Controls.Add(askCurrentHighlightColorButton);
            askCurrentColorsTabPage.Location = new System.Drawing.Point(4, 40);
            askCurrentColorsTabPage.Name = "tabPage10";
            askCurrentColorsTabPage.Padding = new System.Windows.Forms.Padding(3);
            askCurrentColorsTabPage.Size = new System.Drawing.Size(606, 199);
            askCurrentColorsTabPage.TabIndex = 7;
            askCurrentColorsTabPage.Text = "Current At Ask";
            askCurrentColorsTabPage.UseVisualStyleBackColor = true;
            // 
            // askCurrentHistogramStateCheckBox
            // 
            askCurrentHistogramStateCheckBox.AutoSize = true;
            askCurrentHistogramStateCheckBox.Location = new System.Drawing.Point(391, 14);
            askCurrentHistogramStateCheckBox.Name = "askCurrentHistogramStateCheckBox";
            askCurrentHistogramStateCheckBox.Size = new System.Drawing.Size(144, 17);
            askCurrentHistogramStateCheckBox.TabIndex = 159;
            askCurrentHistogramStateCheckBox.Text = "Current At Ask Histogram";
            askCurrentHistogramStateCheckBox.UseVisualStyleBackColor = true;
            askCurrentHistogramStateCheckBox.CheckedChanged += new System.EventHandler(askCurrentHistogramStateCheckBox_CheckedChanged);
            askCurrentHistogramStateCheckBox.KeyDown += new System.Windows.Forms.KeyEventHandler(JTDSParameters_KeyDown);
            askCurrentHistogramStateCheckBox.KeyUp += new System.Windows.Forms.KeyEventHandler(JTDSParameters_KeyUp);
            // 
            // askCurrentHistogramColorNameLabel
            // 
            askCurrentHistogramColorNameLabel.AutoSize = true;
            askCurrentHistogramColorNameLabel.Location = new System.Drawing.Point(261, 133);
            askCurrentHistogramColorNameLabel.Name = "askCurrentHistogramColorNameLabel";
            askCurrentHistogramColorNameLabel.Size = new System.Drawing.Size(35, 13);
            askCurrentHistogramColorNameLabel.TabIndex = 156;
            askCurrentHistogramColorNameLabel.Text = "label1";
            askCurrentHistogramColorNameLabel.Click += new System.EventHandler(askCurrentHistogramColorNameLabel_Click);
            // 
            // askCurrentHistogramColorButton
            // 
            askCurrentHistogramColorButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            askCurrentHistogramColorButton.Location = new System.Drawing.Point(160, 133);
            askCurrentHistogramColorButton.Margin = new System.Windows.Forms.Padding(2);
            askCurrentHistogramColorButton.Name = "askCurrentHistogramColorButton";
            askCurrentHistogramColorButton.Size = new System.Drawing.Size(89, 13);
            askCurrentHistogramColorButton.TabIndex = 155;
            askCurrentHistogramColorButton.UseVisualStyleBackColor = true;
            askCurrentHistogramColorButton.Click += new System.EventHandler(askCurrentHistogramColorButton_Click);
            askCurrentHistogramColorButton.KeyDown += new System.Windows.Forms.KeyEventHandler(JTDSParameters_KeyDown);
            askCurrentHistogramColorButton.KeyUp += new System.Windows.Forms.KeyEventHandler(JTDSParameters_KeyUp);
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new System.Drawing.Point(6, 133);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(81, 13);
            label12.TabIndex = 154;
            label12.Text = "Histogram Color";
            // 
            // askCurrentBackLabel
            // 
            askCurrentBackLabel.AutoSize = true;
            askCurrentBackLabel.Location = new System.Drawing.Point(5, 15);
            askCurrentBackLabel.Name = "askCurrentBackLabel";
            askCurrentBackLabel.Size = new System.Drawing.Size(92, 13);
            askCurrentBackLabel.TabIndex = 65;
            askCurrentBackLabel.Text = "Background Color";
            // 
            // askCurrentBackButton
            // 
            askCurrentBackButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            askCurrentBackButton.Location = new System.Drawing.Point(160, 15);
            askCurrentBackButton.Margin = new System.Windows.Forms.Padding(2);
            askCurrentBackButton.Name = "askCurrentBackButton";
            askCurrentBackButton.Size = new System.Drawing.Size(89, 13);
            askCurrentBackButton.TabIndex = 64;
            askCurrentBackButton.UseVisualStyleBackColor = true;
            askCurrentBackButton.Click += new System.EventHandler(askCurrentBackButton_Click);
            askCurrentBackButton.KeyDown += new System.Windows.Forms.KeyEventHandler(JTDSParameters_KeyDown);
            askCurrentBackButton.KeyUp += new System.Windows.Forms.KeyEventHandler(JTDSParameters_KeyUp);
            // 
            // currentTradesAtAskBackColorNameLabel
            // 
            currentTradesAtAskBackColorNameLabel.AutoSize = true;
            currentTradesAtAskBackColorNameLabel.Location = new System.Drawing.Point(260, 15);
            currentTradesAtAskBackColorNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            currentTradesAtAskBackColorNameLabel.Name = "currentTradesAtAskBackColorNameLabel";
            currentTradesAtAskBackColorNameLabel.Size = new System.Drawing.Size(35, 13);
            currentTradesAtAskBackColorNameLabel.TabIndex = 105;
            currentTradesAtAskBackColorNameLabel.Text = "label1";
            // 
            // askCurrentForeLabel
            // 
            askCurrentForeLabel.AutoSize = true;
            askCurrentForeLabel.Location = new System.Drawing.Point(5, 45);
            askCurrentForeLabel.Name = "askCurrentForeLabel";
            askCurrentForeLabel.Size = new System.Drawing.Size(55, 13);
            askCurrentForeLabel.TabIndex = 63;
            askCurrentForeLabel.Text = "Font Color";
            // 
            // askCurrentForeButton
            // 
            askCurrentForeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            askCurrentForeButton.Location = new System.Drawing.Point(160, 45);
            askCurrentForeButton.Margin = new System.Windows.Forms.Padding(2);
            askCurrentForeButton.Name = "askCurrentForeButton";
            askCurrentForeButton.Size = new System.Drawing.Size(89, 13);
            askCurrentForeButton.TabIndex = 62;
            askCurrentForeButton.UseVisualStyleBackColor = true;
            askCurrentForeButton.Click += new System.EventHandler(askCurrentForeButton_Click);
            askCurrentForeButton.KeyDown += new System.Windows.Forms.KeyEventHandler(JTDSParameters_KeyDown);
            askCurrentForeButton.KeyUp += new System.Windows.Forms.KeyEventHandler(JTDSParameters_KeyUp);
            // 
            // currentTradesAtAskFontColorNameLabel
            // 
            currentTradesAtAskFontColorNameLabel.AutoSize = true;
            currentTradesAtAskFontColorNameLabel.Location = new System.Drawing.Point(260, 45);
            currentTradesAtAskFontColorNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            currentTradesAtAskFontColorNameLabel.Name = "currentTradesAtAskFontColorNameLabel";
            currentTradesAtAskFontColorNameLabel.Size = new System.Drawing.Size(35, 13);
            currentTradesAtAskFontColorNameLabel.TabIndex = 106;
            currentTradesAtAskFontColorNameLabel.Text = "label1";
            // 
            // askCurrentInsideAskBackLabel
            // 
            askCurrentInsideAskBackLabel.AutoSize = true;
            askCurrentInsideAskBackLabel.Location = new System.Drawing.Point(5, 75);
            askCurrentInsideAskBackLabel.Name = "askCurrentInsideAskBackLabel";
            askCurrentInsideAskBackLabel.Size = new System.Drawing.Size(144, 13);
            askCurrentInsideAskBackLabel.TabIndex = 67;
            askCurrentInsideAskBackLabel.Text = "Inside Ask Background Color";
            // 
            // askCurrentInsideBackButton
            // 
            askCurrentInsideBackButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            askCurrentInsideBackButton.Location = new System.Drawing.Point(160, 75);
            askCurrentInsideBackButton.Margin = new System.Windows.Forms.Padding(2);
            askCurrentInsideBackButton.Name = "askCurrentInsideBackButton";
            askCurrentInsideBackButton.Size = new System.Drawing.Size(89, 13);
            askCurrentInsideBackButton.TabIndex = 66;
            askCurrentInsideBackButton.UseVisualStyleBackColor = true;
            askCurrentInsideBackButton.Click += new System.EventHandler(askCurrentInsideBackButton_Click);
            askCurrentInsideBackButton.KeyDown += new System.Windows.Forms.KeyEventHandler(JTDSParameters_KeyDown);
            askCurrentInsideBackButton.KeyUp += new System.Windows.Forms.KeyEventHandler(JTDSParameters_KeyUp);
            // 
            // currentTradesInsideAskBackColorNameLabel
            // 
            currentTradesInsideAskBackColorNameLabel.AutoSize = true;
            currentTradesInsideAskBackColorNameLabel.Location = new System.Drawing.Point(260, 75);
            currentTradesInsideAskBackColorNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            currentTradesInsideAskBackColorNameLabel.Name = "currentTradesInsideAskBackColorNameLabel";
            currentTradesInsideAskBackColorNameLabel.Size = new System.Drawing.Size(35, 13);
            currentTradesInsideAskBackColorNameLabel.TabIndex = 107;
            currentTradesInsideAskBackColorNameLabel.Text = "label1";
            // 
            // askCurrentHighlightLabel
            // 
            askCurrentHighlightLabel.AutoSize = true;
            askCurrentHighlightLabel.Location = new System.Drawing.Point(5, 105);
            askCurrentHighlightLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            askCurrentHighlightLabel.Name = "askCurrentHighlightLabel";
            askCurrentHighlightLabel.Size = new System.Drawing.Size(136, 13);
            askCurrentHighlightLabel.TabIndex = 131;
            askCurrentHighlightLabel.Text = "Highlight Background Color";
            // 
            // askCurrentHighlightColorNameLabel
            // 
            askCurrentHighlightColorNameLabel.AutoSize = true;
            askCurrentHighlightColorNameLabel.Location = new System.Drawing.Point(260, 105);
            askCurrentHighlightColorNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            askCurrentHighlightColorNameLabel.Name = "askCurrentHighlightColorNameLabel";
            askCurrentHighlightColorNameLabel.Size = new System.Drawing.Size(35, 13);
            askCurrentHighlightColorNameLabel.TabIndex = 133;
            askCurrentHighlightColorNameLabel.Text = "label1";
            // 
            // askCurrentHighlightColorButton
            // 
            askCurrentHighlightColorButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            askCurrentHighlightColorButton.Location = new System.Drawing.Point(160, 105);
            askCurrentHighlightColorButton.Margin = new System.Windows.Forms.Padding(2);
            askCurrentHighlightColorButton.Name = "askCurrentHighlightColorButton";
            askCurrentHighlightColorButton.Size = new System.Drawing.Size(89, 13);
            askCurrentHighlightColorButton.TabIndex = 132;
            askCurrentHighlightColorButton.UseVisualStyleBackColor = true;
            askCurrentHighlightColorButton.Click += new System.EventHandler(askCurrentHighlightColorButton_Click);
            askCurrentHighlightColorButton.KeyDown += new System.Windows.Forms.KeyEventHandler(JTDSParameters_KeyDown);
            askCurrentHighlightColorButton.KeyUp += new System.Windows.Forms.KeyEventHandler(JTDSParameters_KeyUp);
            // 
            // tabPage11
            // 
            askDepthColorsTabPage.Controls.Add(askDepthHistogramCheckBox);
            askDepthColorsTabPage.Controls.Add(label1);
            askDepthColorsTabPage.Controls.Add(largeAskSizeNumericUpDown);
            askDepthColorsTabPage.Controls.Add(highlightLargeAsksCheckBox);
            askDepthColorsTabPage.Controls.Add(askDepthBackLabel);
            askDepthColorsTabPage.Controls.Add(askDepthBackButton);
            askDepthColorsTabPage.Controls.Add(askDepthBackColorNameLabel);
            askDepthColorsTabPage.Controls.Add(askDepthForeLabel);
            askDepthColorsTabPage.Controls.Add(askDepthForeButton);
            askDepthColorsTabPage.Controls.Add(askDepthFontColorNameLabel);
            askDepthColorsTabPage.Controls.Add(askDepthHighlightColorLabel);
            askDepthColorsTabPage.Controls.Add(askDepthHilightColorButton);
            askDepthColorsTabPage.Controls.Add(askDepthHighlightColorNameLabel);
            askDepthColorsTabPage.Controls.Add(askDepthTotalForeLabel);
            askDepthColorsTabPage.Controls.Add(askDepthTotalForeButton);
            askDepthColorsTabPage.Controls.Add(askDepthTotalFontColorNameLabel);
            askDepthColorsTabPage.Location = new System.Drawing.Point(4, 40);
            askDepthColorsTabPage.Name = "tabPage11";
            askDepthColorsTabPage.Padding = new System.Windows.Forms.Padding(3);
            askDepthColorsTabPage.Size = new System.Drawing.Size(606, 199);
            askDepthColorsTabPage.TabIndex = 8;
            askDepthColorsTabPage.Text = "Ask Depth";
            askDepthColorsTabPage.UseVisualStyleBackColor = true;
        }
    }
}
