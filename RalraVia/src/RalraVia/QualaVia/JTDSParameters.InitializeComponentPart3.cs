/*
 * Lays out the color buttons, name labels and checkboxes on several settings tab pages, and wires
 * their events.
 */
#region Using declarations
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Gui.Chart;
#endregion

namespace RalraVia.QualaVia
{
    public partial class JTDSParameters : Form
    {

        #region Constructor

        /// <summary>
        /// Sets the large-ask size to a default of 2000, with a maximum of 1000000.
        /// </summary>
        private void InitializeComponentPart3()
        {
            this.askDepthHistogramCheckBox.AutoSize = true;
            this.askDepthHistogramCheckBox.Location = new System.Drawing.Point(8, 168);
            this.askDepthHistogramCheckBox.Name = "askDepthHistogramCheckBox";
            this.askDepthHistogramCheckBox.Size = new System.Drawing.Size(126, 17);
            this.askDepthHistogramCheckBox.TabIndex = 137;
            this.askDepthHistogramCheckBox.Text = "Ask Depth Histogram";
            this.askDepthHistogramCheckBox.UseVisualStyleBackColor = true;
            this.askDepthHistogramCheckBox.CheckedChanged += new System.EventHandler(this.askDepthHistogramCheckBox_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(260, 149);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 13);
            this.label1.TabIndex = 136;
            this.label1.Text = "Large Ask Size";
            // 
            // largeAskSizeNumericUpDown
            // 
            this.largeAskSizeNumericUpDown.Location = new System.Drawing.Point(160, 144);
            this.largeAskSizeNumericUpDown.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.largeAskSizeNumericUpDown.Name = "largeAskSizeNumericUpDown";
            this.largeAskSizeNumericUpDown.Size = new System.Drawing.Size(89, 20);
            this.largeAskSizeNumericUpDown.TabIndex = 135;
            this.largeAskSizeNumericUpDown.Value = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.largeAskSizeNumericUpDown.ValueChanged += new System.EventHandler(this.largeAskSizeNumericUpDown_ValueChanged);
            // 
            // highlightLargeAsksCheckBox
            // 
            this.highlightLargeAsksCheckBox.AutoSize = true;
            this.highlightLargeAsksCheckBox.Location = new System.Drawing.Point(8, 145);
            this.highlightLargeAsksCheckBox.Name = "highlightLargeAsksCheckBox";
            this.highlightLargeAsksCheckBox.Size = new System.Drawing.Size(123, 17);
            this.highlightLargeAsksCheckBox.TabIndex = 134;
            this.highlightLargeAsksCheckBox.Text = "Highlight Large Asks";
            this.highlightLargeAsksCheckBox.UseVisualStyleBackColor = true;
            this.highlightLargeAsksCheckBox.CheckedChanged += new System.EventHandler(this.highlightLargeAsksCheckBox_CheckedChanged);
            // 
            // askDepthBackLabel
            // 
            this.askDepthBackLabel.AutoSize = true;
            this.askDepthBackLabel.Location = new System.Drawing.Point(5, 15);
            this.askDepthBackLabel.Name = "askDepthBackLabel";
            this.askDepthBackLabel.Size = new System.Drawing.Size(92, 13);
            this.askDepthBackLabel.TabIndex = 71;
            this.askDepthBackLabel.Text = "Background Color";
            // 
            // askDepthBackButton
            // 
            this.askDepthBackButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.askDepthBackButton.Location = new System.Drawing.Point(160, 15);
            this.askDepthBackButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.askDepthBackButton.Name = "askDepthBackButton";
            this.askDepthBackButton.Size = new System.Drawing.Size(89, 13);
            this.askDepthBackButton.TabIndex = 70;
            this.askDepthBackButton.UseVisualStyleBackColor = true;
            this.askDepthBackButton.Click += new System.EventHandler(this.askDepthBackButton_Click);
            this.askDepthBackButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.JTDSParameters_KeyDown);
            this.askDepthBackButton.KeyUp += new System.Windows.Forms.KeyEventHandler(this.JTDSParameters_KeyUp);
            // 
            // askDepthBackColorNameLabel
            // 
            this.askDepthBackColorNameLabel.AutoSize = true;
            this.askDepthBackColorNameLabel.Location = new System.Drawing.Point(260, 15);
            this.askDepthBackColorNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.askDepthBackColorNameLabel.Name = "askDepthBackColorNameLabel";
            this.askDepthBackColorNameLabel.Size = new System.Drawing.Size(35, 13);
            this.askDepthBackColorNameLabel.TabIndex = 108;
            this.askDepthBackColorNameLabel.Text = "label1";
            // 
            // askDepthForeLabel
            // 
            this.askDepthForeLabel.AutoSize = true;
            this.askDepthForeLabel.Location = new System.Drawing.Point(5, 45);
            this.askDepthForeLabel.Name = "askDepthForeLabel";
            this.askDepthForeLabel.Size = new System.Drawing.Size(55, 13);
            this.askDepthForeLabel.TabIndex = 69;
            this.askDepthForeLabel.Text = "Font Color";
            // 
            // askDepthForeButton
            // 
            this.askDepthForeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.askDepthForeButton.Location = new System.Drawing.Point(160, 45);
            this.askDepthForeButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.askDepthForeButton.Name = "askDepthForeButton";
            this.askDepthForeButton.Size = new System.Drawing.Size(89, 13);
            this.askDepthForeButton.TabIndex = 68;
            this.askDepthForeButton.UseVisualStyleBackColor = true;
            this.askDepthForeButton.Click += new System.EventHandler(this.askDepthForeButton_Click);
            this.askDepthForeButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.JTDSParameters_KeyDown);
            this.askDepthForeButton.KeyUp += new System.Windows.Forms.KeyEventHandler(this.JTDSParameters_KeyUp);
            // 
            // askDepthFontColorNameLabel
            // 
            this.askDepthFontColorNameLabel.AutoSize = true;
            this.askDepthFontColorNameLabel.Location = new System.Drawing.Point(260, 45);
            this.askDepthFontColorNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.askDepthFontColorNameLabel.Name = "askDepthFontColorNameLabel";
            this.askDepthFontColorNameLabel.Size = new System.Drawing.Size(35, 13);
            this.askDepthFontColorNameLabel.TabIndex = 109;
            this.askDepthFontColorNameLabel.Text = "label1";
            // 
            // askDepthHighlightColorLabel
            // 
            this.askDepthHighlightColorLabel.AutoSize = true;
            this.askDepthHighlightColorLabel.Location = new System.Drawing.Point(5, 105);
            this.askDepthHighlightColorLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.askDepthHighlightColorLabel.Name = "askDepthHighlightColorLabel";
            this.askDepthHighlightColorLabel.Size = new System.Drawing.Size(136, 13);
            this.askDepthHighlightColorLabel.TabIndex = 122;
            this.askDepthHighlightColorLabel.Text = "Highlight Background Color";
            // 
            // askDepthHilightColorButton
            // 
            this.askDepthHilightColorButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.askDepthHilightColorButton.Location = new System.Drawing.Point(160, 105);
            this.askDepthHilightColorButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.askDepthHilightColorButton.Name = "askDepthHilightColorButton";
            this.askDepthHilightColorButton.Size = new System.Drawing.Size(89, 13);
            this.askDepthHilightColorButton.TabIndex = 123;
            this.askDepthHilightColorButton.UseVisualStyleBackColor = true;
            this.askDepthHilightColorButton.Click += new System.EventHandler(this.askDepthHilightColorButton_Click);
            this.askDepthHilightColorButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.JTDSParameters_KeyDown);
            this.askDepthHilightColorButton.KeyUp += new System.Windows.Forms.KeyEventHandler(this.JTDSParameters_KeyUp);
            // 
            // askDepthHighlightColorNameLabel
            // 
            this.askDepthHighlightColorNameLabel.AutoSize = true;
            this.askDepthHighlightColorNameLabel.Location = new System.Drawing.Point(260, 105);
            this.askDepthHighlightColorNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.askDepthHighlightColorNameLabel.Name = "askDepthHighlightColorNameLabel";
            this.askDepthHighlightColorNameLabel.Size = new System.Drawing.Size(35, 13);
            this.askDepthHighlightColorNameLabel.TabIndex = 124;
            this.askDepthHighlightColorNameLabel.Text = "label1";
            // 
            // askDepthTotalForeLabel
            // 
            this.askDepthTotalForeLabel.AutoSize = true;
            this.askDepthTotalForeLabel.Location = new System.Drawing.Point(5, 75);
            this.askDepthTotalForeLabel.Name = "askDepthTotalForeLabel";
            this.askDepthTotalForeLabel.Size = new System.Drawing.Size(82, 13);
            this.askDepthTotalForeLabel.TabIndex = 73;
            this.askDepthTotalForeLabel.Text = "Total Font Color";
            // 
            // askDepthTotalForeButton
            // 
            this.askDepthTotalForeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.askDepthTotalForeButton.Location = new System.Drawing.Point(160, 75);
            this.askDepthTotalForeButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.askDepthTotalForeButton.Name = "askDepthTotalForeButton";
            this.askDepthTotalForeButton.Size = new System.Drawing.Size(89, 13);
            this.askDepthTotalForeButton.TabIndex = 72;
            this.askDepthTotalForeButton.UseVisualStyleBackColor = true;
            this.askDepthTotalForeButton.Click += new System.EventHandler(this.askDepthTotalForeButton_Click);
            this.askDepthTotalForeButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.JTDSParameters_KeyDown);
            this.askDepthTotalForeButton.KeyUp += new System.Windows.Forms.KeyEventHandler(this.JTDSParameters_KeyUp);
            // 
            // askDepthTotalFontColorNameLabel
            // 
            this.askDepthTotalFontColorNameLabel.AutoSize = true;
            this.askDepthTotalFontColorNameLabel.Location = new System.Drawing.Point(260, 75);
            this.askDepthTotalFontColorNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.askDepthTotalFontColorNameLabel.Name = "askDepthTotalFontColorNameLabel";
            this.askDepthTotalFontColorNameLabel.Size = new System.Drawing.Size(35, 13);
            this.askDepthTotalFontColorNameLabel.TabIndex = 110;
            this.askDepthTotalFontColorNameLabel.Text = "label1";
            // 
            // askSnapshotColorsTabPage
            // 
            askSnapshotColorsTabPage.Controls.Add(this.askSnapshotBackLabel);
            askSnapshotColorsTabPage.Controls.Add(this.askSnapshotBackButton);
            askSnapshotColorsTabPage.Controls.Add(this.askSnapshotBackColorNameLabel);
            askSnapshotColorsTabPage.Controls.Add(this.askSnapshotForeLabel);
            askSnapshotColorsTabPage.Controls.Add(this.askSnapshotForeButton);
            askSnapshotColorsTabPage.Controls.Add(this.askSnapshotFontColorNameLabel);
            askSnapshotColorsTabPage.Controls.Add(this.askSnapshotInsideBackLabel);
            askSnapshotColorsTabPage.Controls.Add(this.askSnapshotInsideBackButton);
            askSnapshotColorsTabPage.Controls.Add(this.insideAskSnapshotBackColorNameLabel);
            this.askSnapshotColorsTabPage.Location = new System.Drawing.Point(4, 40);
            this.askSnapshotColorsTabPage.Name = "tabPage12";
            this.askSnapshotColorsTabPage.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.askSnapshotColorsTabPage.Size = new System.Drawing.Size(606, 199);
            this.askSnapshotColorsTabPage.TabIndex = 9;
            this.askSnapshotColorsTabPage.Text = "Ask Snapshot";
            this.askSnapshotColorsTabPage.UseVisualStyleBackColor = true;
            // 
            // askSnapshotBackLabel
            // 
            this.askSnapshotBackLabel.AutoSize = true;
            this.askSnapshotBackLabel.Location = new System.Drawing.Point(5, 15);
            this.askSnapshotBackLabel.Name = "askSnapshotBackLabel";
            this.askSnapshotBackLabel.Size = new System.Drawing.Size(92, 13);
            this.askSnapshotBackLabel.TabIndex = 77;
            this.askSnapshotBackLabel.Text = "Background Color";
            // 
            // askSnapshotBackButton
            // 
            this.askSnapshotBackButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.askSnapshotBackButton.Location = new System.Drawing.Point(160, 15);
            this.askSnapshotBackButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.askSnapshotBackButton.Name = "askSnapshotBackButton";
            this.askSnapshotBackButton.Size = new System.Drawing.Size(89, 13);
            this.askSnapshotBackButton.TabIndex = 76;
            this.askSnapshotBackButton.UseVisualStyleBackColor = true;
            this.askSnapshotBackButton.Click += new System.EventHandler(this.askSnapshotBackButton_Click);
            this.askSnapshotBackButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.JTDSParameters_KeyDown);
            this.askSnapshotBackButton.KeyUp += new System.Windows.Forms.KeyEventHandler(this.JTDSParameters_KeyUp);
            // 
            // askSnapshotBackColorNameLabel
            // 
            this.askSnapshotBackColorNameLabel.AutoSize = true;
            this.askSnapshotBackColorNameLabel.Location = new System.Drawing.Point(260, 15);
            this.askSnapshotBackColorNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.askSnapshotBackColorNameLabel.Name = "askSnapshotBackColorNameLabel";
            this.askSnapshotBackColorNameLabel.Size = new System.Drawing.Size(35, 13);
            this.askSnapshotBackColorNameLabel.TabIndex = 111;
            this.askSnapshotBackColorNameLabel.Text = "label1";
            // 
            // askSnapshotForeLabel
            // 
            this.askSnapshotForeLabel.AutoSize = true;
            this.askSnapshotForeLabel.Location = new System.Drawing.Point(5, 45);
            this.askSnapshotForeLabel.Name = "askSnapshotForeLabel";
            this.askSnapshotForeLabel.Size = new System.Drawing.Size(55, 13);
            this.askSnapshotForeLabel.TabIndex = 75;
            this.askSnapshotForeLabel.Text = "Font Color";
            // 
            // askSnapshotForeButton
            // 
            this.askSnapshotForeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.askSnapshotForeButton.Location = new System.Drawing.Point(160, 45);
            this.askSnapshotForeButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.askSnapshotForeButton.Name = "askSnapshotForeButton";
            this.askSnapshotForeButton.Size = new System.Drawing.Size(89, 13);
            this.askSnapshotForeButton.TabIndex = 74;
            this.askSnapshotForeButton.UseVisualStyleBackColor = true;
            this.askSnapshotForeButton.Click += new System.EventHandler(this.askSnapshotForeButton_Click);
            this.askSnapshotForeButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.JTDSParameters_KeyDown);
            this.askSnapshotForeButton.KeyUp += new System.Windows.Forms.KeyEventHandler(this.JTDSParameters_KeyUp);
            // 
            // askSnapshotFontColorNameLabel
            // 
            this.askSnapshotFontColorNameLabel.AutoSize = true;
            this.askSnapshotFontColorNameLabel.Location = new System.Drawing.Point(260, 45);
            this.askSnapshotFontColorNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.askSnapshotFontColorNameLabel.Name = "askSnapshotFontColorNameLabel";
            this.askSnapshotFontColorNameLabel.Size = new System.Drawing.Size(35, 13);
            this.askSnapshotFontColorNameLabel.TabIndex = 112;
            this.askSnapshotFontColorNameLabel.Text = "label1";
            // 
            // askSnapshotInsideBackLabel
            // 
            this.askSnapshotInsideBackLabel.AutoSize = true;
            this.askSnapshotInsideBackLabel.Location = new System.Drawing.Point(5, 75);
            this.askSnapshotInsideBackLabel.Name = "askSnapshotInsideBackLabel";
            this.askSnapshotInsideBackLabel.Size = new System.Drawing.Size(136, 13);
            this.askSnapshotInsideBackLabel.TabIndex = 79;
            this.askSnapshotInsideBackLabel.Text = "Highlight Background Color";
            // 
            // askSnapshotInsideBackButton
            // 
            this.askSnapshotInsideBackButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.askSnapshotInsideBackButton.Location = new System.Drawing.Point(160, 75);
            this.askSnapshotInsideBackButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.askSnapshotInsideBackButton.Name = "askSnapshotInsideBackButton";
            this.askSnapshotInsideBackButton.Size = new System.Drawing.Size(89, 13);
            this.askSnapshotInsideBackButton.TabIndex = 78;
            this.askSnapshotInsideBackButton.UseVisualStyleBackColor = true;
            this.askSnapshotInsideBackButton.Click += new System.EventHandler(this.askSnapshotInsideBackButton_Click);
            this.askSnapshotInsideBackButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.JTDSParameters_KeyDown);
            this.askSnapshotInsideBackButton.KeyUp += new System.Windows.Forms.KeyEventHandler(this.JTDSParameters_KeyUp);
            // 
            // insideAskSnapshotBackColorNameLabel
            // 
            this.insideAskSnapshotBackColorNameLabel.AutoSize = true;
            this.insideAskSnapshotBackColorNameLabel.Location = new System.Drawing.Point(260, 75);
            this.insideAskSnapshotBackColorNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.insideAskSnapshotBackColorNameLabel.Name = "insideAskSnapshotBackColorNameLabel";
            this.insideAskSnapshotBackColorNameLabel.Size = new System.Drawing.Size(35, 13);
            this.insideAskSnapshotBackColorNameLabel.TabIndex = 113;
            this.insideAskSnapshotBackColorNameLabel.Text = "label1";
            // 
            // askTotalColorsTabPage
            // 
            askTotalColorsTabPage.Controls.Add(this.askTotalHistogramStateCheckBox);
            askTotalColorsTabPage.Controls.Add(this.askTotalHistogramColorNameLabel);
            askTotalColorsTabPage.Controls.Add(this.askTotalHistogramColorButton);
            askTotalColorsTabPage.Controls.Add(this.label8);
            askTotalColorsTabPage.Controls.Add(this.askTotalBackLabel);
            askTotalColorsTabPage.Controls.Add(this.askTotalBackButton);
            askTotalColorsTabPage.Controls.Add(this.totalTradesAtAskBackColorNameLabel);
            askTotalColorsTabPage.Controls.Add(this.askTotalForeLabel);
            askTotalColorsTabPage.Controls.Add(this.askTotalForeButton);
            askTotalColorsTabPage.Controls.Add(this.totalTradesAtAskFontColorNameLabel);
            askTotalColorsTabPage.Controls.Add(this.totalTradesAtAskHighlightLabel);
            askTotalColorsTabPage.Controls.Add(this.totalTradesAtAskHighlightButton);
            askTotalColorsTabPage.Controls.Add(this.totalTradesAtAskHighlightColorNameLlabel);
            this.askTotalColorsTabPage.Location = new System.Drawing.Point(4, 40);
            this.askTotalColorsTabPage.Name = "tabPage13";
            this.askTotalColorsTabPage.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.askTotalColorsTabPage.Size = new System.Drawing.Size(606, 199);
            this.askTotalColorsTabPage.TabIndex = 10;
            this.askTotalColorsTabPage.Text = "Total At Ask";
            this.askTotalColorsTabPage.UseVisualStyleBackColor = true;
            // 
            // askTotalHistogramStateCheckBox
            // 
            this.askTotalHistogramStateCheckBox.AutoSize = true;
            this.askTotalHistogramStateCheckBox.Location = new System.Drawing.Point(391, 14);
            this.askTotalHistogramStateCheckBox.Name = "askTotalHistogramStateCheckBox";
            this.askTotalHistogramStateCheckBox.Size = new System.Drawing.Size(134, 17);
            this.askTotalHistogramStateCheckBox.TabIndex = 157;
            this.askTotalHistogramStateCheckBox.Text = "Total At Ask Histogram";
            this.askTotalHistogramStateCheckBox.UseVisualStyleBackColor = true;
            this.askTotalHistogramStateCheckBox.CheckedChanged += new System.EventHandler(this.askTotalHistogramStateCheckBox_CheckedChanged);
            this.askTotalHistogramStateCheckBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.JTDSParameters_KeyDown);
            this.askTotalHistogramStateCheckBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.JTDSParameters_KeyUp);
            // 
            // askTotalHistogramColorNameLabel
            // 
            this.askTotalHistogramColorNameLabel.AutoSize = true;
            this.askTotalHistogramColorNameLabel.Location = new System.Drawing.Point(261, 108);
            this.askTotalHistogramColorNameLabel.Name = "askTotalHistogramColorNameLabel";
            this.askTotalHistogramColorNameLabel.Size = new System.Drawing.Size(35, 13);
            this.askTotalHistogramColorNameLabel.TabIndex = 156;
            this.askTotalHistogramColorNameLabel.Text = "label1";
            // 
            // askTotalHistogramColorButton
            // 
            this.askTotalHistogramColorButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.askTotalHistogramColorButton.Location = new System.Drawing.Point(160, 108);
            this.askTotalHistogramColorButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.askTotalHistogramColorButton.Name = "askTotalHistogramColorButton";
            this.askTotalHistogramColorButton.Size = new System.Drawing.Size(89, 13);
            this.askTotalHistogramColorButton.TabIndex = 155;
            this.askTotalHistogramColorButton.UseVisualStyleBackColor = true;
            this.askTotalHistogramColorButton.Click += new System.EventHandler(this.askTotalHistogramColorButton_Click);
            this.askTotalHistogramColorButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.JTDSParameters_KeyDown);
            this.askTotalHistogramColorButton.KeyUp += new System.Windows.Forms.KeyEventHandler(this.JTDSParameters_KeyUp);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 108);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(81, 13);
            this.label8.TabIndex = 154;
            this.label8.Text = "Histogram Color";
            // 
            // askTotalBackLabel
            // 
            this.askTotalBackLabel.AutoSize = true;
            this.askTotalBackLabel.Location = new System.Drawing.Point(5, 15);
            this.askTotalBackLabel.Name = "askTotalBackLabel";
            this.askTotalBackLabel.Size = new System.Drawing.Size(92, 13);
            this.askTotalBackLabel.TabIndex = 83;
            this.askTotalBackLabel.Text = "Background Color";
            // 
            // askTotalBackButton
            // 
            this.askTotalBackButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.askTotalBackButton.Location = new System.Drawing.Point(160, 15);
            this.askTotalBackButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.askTotalBackButton.Name = "askTotalBackButton";
            this.askTotalBackButton.Size = new System.Drawing.Size(89, 13);
            this.askTotalBackButton.TabIndex = 82;
            this.askTotalBackButton.UseVisualStyleBackColor = true;
            this.askTotalBackButton.Click += new System.EventHandler(this.askTotalBackButton_Click);
            this.askTotalBackButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.JTDSParameters_KeyDown);
            this.askTotalBackButton.KeyUp += new System.Windows.Forms.KeyEventHandler(this.JTDSParameters_KeyUp);
            // 
            // totalTradesAtAskBackColorNameLabel
            // 
            this.totalTradesAtAskBackColorNameLabel.AutoSize = true;
            this.totalTradesAtAskBackColorNameLabel.Location = new System.Drawing.Point(260, 15);
            this.totalTradesAtAskBackColorNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.totalTradesAtAskBackColorNameLabel.Name = "totalTradesAtAskBackColorNameLabel";
            this.totalTradesAtAskBackColorNameLabel.Size = new System.Drawing.Size(35, 13);
            this.totalTradesAtAskBackColorNameLabel.TabIndex = 114;
            this.totalTradesAtAskBackColorNameLabel.Text = "label1";
            // 
            // askTotalForeLabel
            // 
            this.askTotalForeLabel.AutoSize = true;
            this.askTotalForeLabel.Location = new System.Drawing.Point(5, 45);
            this.askTotalForeLabel.Name = "askTotalForeLabel";
            this.askTotalForeLabel.Size = new System.Drawing.Size(55, 13);
            this.askTotalForeLabel.TabIndex = 81;
            this.askTotalForeLabel.Text = "Font Color";
            // 
            // askTotalForeButton
            // 
            this.askTotalForeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.askTotalForeButton.Location = new System.Drawing.Point(160, 45);
            this.askTotalForeButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.askTotalForeButton.Name = "askTotalForeButton";
            this.askTotalForeButton.Size = new System.Drawing.Size(89, 13);
            this.askTotalForeButton.TabIndex = 80;
            this.askTotalForeButton.UseVisualStyleBackColor = true;
            this.askTotalForeButton.Click += new System.EventHandler(this.askTotalForeButton_Click);
            this.askTotalForeButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.JTDSParameters_KeyDown);
            this.askTotalForeButton.KeyUp += new System.Windows.Forms.KeyEventHandler(this.JTDSParameters_KeyUp);
            // 
            // totalTradesAtAskFontColorNameLabel
            // 
            this.totalTradesAtAskFontColorNameLabel.AutoSize = true;
            this.totalTradesAtAskFontColorNameLabel.Location = new System.Drawing.Point(260, 45);
            this.totalTradesAtAskFontColorNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.totalTradesAtAskFontColorNameLabel.Name = "totalTradesAtAskFontColorNameLabel";
            this.totalTradesAtAskFontColorNameLabel.Size = new System.Drawing.Size(35, 13);
            this.totalTradesAtAskFontColorNameLabel.TabIndex = 115;
            this.totalTradesAtAskFontColorNameLabel.Text = "label1";
            // 
            // totalTradesAtAskHighlightLabel
            // 
            this.totalTradesAtAskHighlightLabel.AutoSize = true;
            this.totalTradesAtAskHighlightLabel.Location = new System.Drawing.Point(5, 75);
            this.totalTradesAtAskHighlightLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.totalTradesAtAskHighlightLabel.Name = "totalTradesAtAskHighlightLabel";
            this.totalTradesAtAskHighlightLabel.Size = new System.Drawing.Size(136, 13);
            this.totalTradesAtAskHighlightLabel.TabIndex = 119;
            this.totalTradesAtAskHighlightLabel.Text = "Highlight Background Color";
            // 
            // totalTradesAtAskHighlightButton
            // 
            this.totalTradesAtAskHighlightButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.totalTradesAtAskHighlightButton.Location = new System.Drawing.Point(160, 75);
            this.totalTradesAtAskHighlightButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.totalTradesAtAskHighlightButton.Name = "totalTradesAtAskHighlightButton";
            this.totalTradesAtAskHighlightButton.Size = new System.Drawing.Size(89, 13);
            this.totalTradesAtAskHighlightButton.TabIndex = 120;
            this.totalTradesAtAskHighlightButton.UseVisualStyleBackColor = true;
            this.totalTradesAtAskHighlightButton.Click += new System.EventHandler(this.totalTradesAtAskHighlightButton_Click);
            this.totalTradesAtAskHighlightButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.JTDSParameters_KeyDown);
            this.totalTradesAtAskHighlightButton.KeyUp += new System.Windows.Forms.KeyEventHandler(this.JTDSParameters_KeyUp);
            // 
            // totalTradesAtAskHighlightColorNameLlabel
            // 
            this.totalTradesAtAskHighlightColorNameLlabel.AutoSize = true;
            this.totalTradesAtAskHighlightColorNameLlabel.Location = new System.Drawing.Point(260, 75);
            this.totalTradesAtAskHighlightColorNameLlabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.totalTradesAtAskHighlightColorNameLlabel.Name = "totalTradesAtAskHighlightColorNameLlabel";
            this.totalTradesAtAskHighlightColorNameLlabel.Size = new System.Drawing.Size(35, 13);
            this.totalTradesAtAskHighlightColorNameLlabel.TabIndex = 121;
            this.totalTradesAtAskHighlightColorNameLlabel.Text = "label1";
            // 
            // histogramColorsTabPage
            // 
            histogramColorsTabPage.Controls.Add(this.vWAPColorNameLabel);
            histogramColorsTabPage.Controls.Add(this.vWAPColorButton);
            histogramColorsTabPage.Controls.Add(this.vwapHintLabel);
            histogramColorsTabPage.Controls.Add(this.valueAreaColorNameLabel);
            histogramColorsTabPage.Controls.Add(this.valueAreaColorButton);
            histogramColorsTabPage.Controls.Add(this.valueAreaLabel);
            histogramColorsTabPage.Controls.Add(this.pointOfControlColorNameLabel);
            histogramColorsTabPage.Controls.Add(this.pointOfControlColorButton);
            histogramColorsTabPage.Controls.Add(this.pocLabel);
            histogramColorsTabPage.Controls.Add(this.vWAPCheckBox);
            histogramColorsTabPage.Controls.Add(this.valueAreaCheckBox);
            histogramColorsTabPage.Controls.Add(this.pointOfControlCheckBox);
            histogramColorsTabPage.Controls.Add(this.histogramColorNameLabel);
            histogramColorsTabPage.Controls.Add(this.histogramColorButton);
            histogramColorsTabPage.Controls.Add(this.histogramColorLabel);
            histogramColorsTabPage.Controls.Add(this.volumeProfileHistogramCheckBox);
            histogramColorsTabPage.Controls.Add(this.histoOrientationGroupBox);
            histogramColorsTabPage.Controls.Add(this.volProfileForeLabel);
            histogramColorsTabPage.Controls.Add(this.volProfileHighlightColorNameLabel);
            histogramColorsTabPage.Controls.Add(this.volProfileHighlightButton);
            histogramColorsTabPage.Controls.Add(this.volProfileHighlightLabel);
            histogramColorsTabPage.Controls.Add(this.volProfileForeButton);
            histogramColorsTabPage.Controls.Add(this.volProfileBackButton);
            histogramColorsTabPage.Controls.Add(this.volProfileBackColorNameLabel);
            histogramColorsTabPage.Controls.Add(this.volProfileBackLabel);
            histogramColorsTabPage.Controls.Add(this.volProfileForeColorNameLabel);
            this.histogramColorsTabPage.Location = new System.Drawing.Point(4, 40);
            this.histogramColorsTabPage.Name = "tabPage14";
            this.histogramColorsTabPage.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.histogramColorsTabPage.Size = new System.Drawing.Size(606, 199);
            this.histogramColorsTabPage.TabIndex = 11;
            this.histogramColorsTabPage.Text = "Volume Profile";
            this.histogramColorsTabPage.UseVisualStyleBackColor = true;
            // 
            // vWAPColorNameLabel
            // 
            this.vWAPColorNameLabel.AutoSize = true;
            this.vWAPColorNameLabel.Location = new System.Drawing.Point(260, 202);
            this.vWAPColorNameLabel.Name = "vWAPColorNameLabel";
            this.vWAPColorNameLabel.Size = new System.Drawing.Size(35, 13);
            this.vWAPColorNameLabel.TabIndex = 162;
            this.vWAPColorNameLabel.Text = "label1";
            // 
            // vWAPColorButton
            // 
            this.vWAPColorButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.vWAPColorButton.Location = new System.Drawing.Point(160, 202);
            this.vWAPColorButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.vWAPColorButton.Name = "vWAPColorButton";
            this.vWAPColorButton.Size = new System.Drawing.Size(89, 13);
            this.vWAPColorButton.TabIndex = 161;
            this.vWAPColorButton.UseVisualStyleBackColor = true;
            this.vWAPColorButton.Click += new System.EventHandler(vWAPColorButton_Click);
            // 
            // vwapHintLabel
            // 
            this.vwapHintLabel.AutoSize = true;
            this.vwapHintLabel.Location = new System.Drawing.Point(5, 202);
            this.vwapHintLabel.Name = "vWAPLabel";
            this.vwapHintLabel.Size = new System.Drawing.Size(66, 13);
            this.vwapHintLabel.TabIndex = 160;
            this.vwapHintLabel.Text = "VWAP Color";
            // 
            // valueAreaColorNameLabel
            // 
            this.valueAreaColorNameLabel.AutoSize = true;
            this.valueAreaColorNameLabel.Location = new System.Drawing.Point(260, 174);
            this.valueAreaColorNameLabel.Name = "valueAreaColorNameLabel";
            this.valueAreaColorNameLabel.Size = new System.Drawing.Size(35, 13);
            this.valueAreaColorNameLabel.TabIndex = 159;
            this.valueAreaColorNameLabel.Text = "label1";
            // 
            // valueAreaColorButton
            // 
            this.valueAreaColorButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.valueAreaColorButton.Location = new System.Drawing.Point(160, 174);
            this.valueAreaColorButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.valueAreaColorButton.Name = "valueAreaColorButton";
            this.valueAreaColorButton.Size = new System.Drawing.Size(89, 13);
            this.valueAreaColorButton.TabIndex = 158;
            this.valueAreaColorButton.UseVisualStyleBackColor = true;
            this.valueAreaColorButton.Click += new System.EventHandler(this.valueAreaColorButton_Click);
            // 
            // valueAreaLabel
            // 
            this.valueAreaLabel.AutoSize = true;
            this.valueAreaLabel.Location = new System.Drawing.Point(5, 174);
            this.valueAreaLabel.Name = "valueAreaLabel";
            this.valueAreaLabel.Size = new System.Drawing.Size(86, 13);
            this.valueAreaLabel.TabIndex = 157;
            this.valueAreaLabel.Text = "Value Area Color";
            // 
            // pointOfControlColorNameLabel
            // 
            this.pointOfControlColorNameLabel.AutoSize = true;
            this.pointOfControlColorNameLabel.Location = new System.Drawing.Point(260, 146);
            this.pointOfControlColorNameLabel.Name = "pointOfControlColorNameLabel";
            this.pointOfControlColorNameLabel.Size = new System.Drawing.Size(35, 13);
            this.pointOfControlColorNameLabel.TabIndex = 156;
            this.pointOfControlColorNameLabel.Text = "label1";
            // 
            // pointOfControlColorButton
            // 
            this.pointOfControlColorButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pointOfControlColorButton.Location = new System.Drawing.Point(160, 146);
            this.pointOfControlColorButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pointOfControlColorButton.Name = "pointOfControlColorButton";
            this.pointOfControlColorButton.Size = new System.Drawing.Size(89, 13);
            this.pointOfControlColorButton.TabIndex = 155;
            this.pointOfControlColorButton.UseVisualStyleBackColor = true;
            this.pointOfControlColorButton.Click += new System.EventHandler(this.pointOfControlColorButton_Click);
            // 
            // pocLabel
            // 
            this.pocLabel.AutoSize = true;
            this.pocLabel.Location = new System.Drawing.Point(5, 146);
            this.pocLabel.Name = "pocLabel";
            this.pocLabel.Size = new System.Drawing.Size(106, 13);
            this.pocLabel.TabIndex = 154;
            this.pocLabel.Text = "Point of Control Color";
            // 
            // vWAPCheckBox
            // 
            this.vWAPCheckBox.AutoSize = true;
            this.vWAPCheckBox.Location = new System.Drawing.Point(445, 153);
            this.vWAPCheckBox.Name = "vWAPCheckBox";
            this.vWAPCheckBox.Size = new System.Drawing.Size(58, 17);
            this.vWAPCheckBox.TabIndex = 153;
            this.vWAPCheckBox.Text = "VWAP";
            this.vWAPCheckBox.UseVisualStyleBackColor = true;
            this.vWAPCheckBox.CheckedChanged += new System.EventHandler(vWAPCheckBox_CheckedChanged);
            // 
            // valueAreaCheckBox
            // 
            this.valueAreaCheckBox.AutoSize = true;
            this.valueAreaCheckBox.Location = new System.Drawing.Point(445, 130);
            this.valueAreaCheckBox.Name = "valueAreaCheckBox";
            this.valueAreaCheckBox.Size = new System.Drawing.Size(78, 17);
            this.valueAreaCheckBox.TabIndex = 152;
            this.valueAreaCheckBox.Text = "Value Area";
            this.valueAreaCheckBox.UseVisualStyleBackColor = true;
            this.valueAreaCheckBox.CheckedChanged += new System.EventHandler(this.valueAreaCheckBox_CheckedChanged);
            // 
            // pointOfControlCheckBox
            // 
            this.pointOfControlCheckBox.AutoSize = true;
            this.pointOfControlCheckBox.Location = new System.Drawing.Point(445, 107);
            this.pointOfControlCheckBox.Name = "pointOfControlCheckBox";
            this.pointOfControlCheckBox.Size = new System.Drawing.Size(98, 17);
            this.pointOfControlCheckBox.TabIndex = 151;
            this.pointOfControlCheckBox.Text = "Point of Control";
            this.pointOfControlCheckBox.UseVisualStyleBackColor = true;
            this.pointOfControlCheckBox.CheckedChanged += new System.EventHandler(this.pointOfControlCheckBox_CheckedChanged);
            // 
            // histogramColorNameLabel
            // 
            this.histogramColorNameLabel.AutoSize = true;
            this.histogramColorNameLabel.Location = new System.Drawing.Point(260, 111);
            this.histogramColorNameLabel.Name = "histogramColorNameLabel";
            this.histogramColorNameLabel.Size = new System.Drawing.Size(35, 13);
            this.histogramColorNameLabel.TabIndex = 150;
            this.histogramColorNameLabel.Text = "label1";
            // 
            // histogramColorButton
            // 
            this.histogramColorButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.histogramColorButton.Location = new System.Drawing.Point(160, 111);
            this.histogramColorButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.histogramColorButton.Name = "histogramColorButton";
            this.histogramColorButton.Size = new System.Drawing.Size(89, 13);
            this.histogramColorButton.TabIndex = 149;
            this.histogramColorButton.UseVisualStyleBackColor = true;
            this.histogramColorButton.Click += new System.EventHandler(this.histogramColorButton_Click);
            // 
            // histogramColorLabel
            // 
            this.histogramColorLabel.AutoSize = true;
            this.histogramColorLabel.Location = new System.Drawing.Point(5, 111);
            this.histogramColorLabel.Name = "histogramColorLabel";
            this.histogramColorLabel.Size = new System.Drawing.Size(81, 13);
            this.histogramColorLabel.TabIndex = 148;
            this.histogramColorLabel.Text = "Histogram Color";
            // 
            // volumeProfileHistogramCheckBox
            // 
            this.volumeProfileHistogramCheckBox.AutoSize = true;
            this.volumeProfileHistogramCheckBox.Location = new System.Drawing.Point(445, 15);
            this.volumeProfileHistogramCheckBox.Name = "volumeProfileHistogramCheckBox";
            this.volumeProfileHistogramCheckBox.Size = new System.Drawing.Size(143, 17);
            this.volumeProfileHistogramCheckBox.TabIndex = 147;
            this.volumeProfileHistogramCheckBox.Text = "Volume Profile Histogram";
            this.volumeProfileHistogramCheckBox.UseVisualStyleBackColor = true;
            this.volumeProfileHistogramCheckBox.CheckedChanged += new System.EventHandler(this.volumeProfileHistogramCheckBox_CheckedChanged);
            this.volumeProfileHistogramCheckBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.JTDSParameters_KeyDown);
            this.volumeProfileHistogramCheckBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.JTDSParameters_KeyUp);
            // 
            // histoOrientationGroupBox
            // 
            this.histoOrientationGroupBox.Controls.Add(this.histRightRadioButton);
            this.histoOrientationGroupBox.Controls.Add(this.histLeftRadioButton);
            this.histoOrientationGroupBox.Location = new System.Drawing.Point(445, 45);
            this.histoOrientationGroupBox.Name = "histoOrientationGroupBox";
            this.histoOrientationGroupBox.Size = new System.Drawing.Size(124, 46);
            this.histoOrientationGroupBox.TabIndex = 146;
            this.histoOrientationGroupBox.TabStop = false;
            this.histoOrientationGroupBox.Text = "Histogram Orientation";
            // 
            // histRightRadioButton
            // 
            this.histRightRadioButton.AutoSize = true;
            this.histRightRadioButton.Location = new System.Drawing.Point(55, 19);
            this.histRightRadioButton.Name = "histRightRadioButton";
            this.histRightRadioButton.Size = new System.Drawing.Size(50, 17);
            this.histRightRadioButton.TabIndex = 1;
            this.histRightRadioButton.TabStop = true;
            this.histRightRadioButton.Text = "Right";
            this.histRightRadioButton.UseVisualStyleBackColor = true;
            this.histRightRadioButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.JTDSParameters_KeyDown);
            this.histRightRadioButton.KeyUp += new System.Windows.Forms.KeyEventHandler(this.JTDSParameters_KeyUp);
            // 
            // histLeftRadioButton
            // 
            this.histLeftRadioButton.AutoSize = true;
            this.histLeftRadioButton.Location = new System.Drawing.Point(6, 19);
            this.histLeftRadioButton.Name = "histLeftRadioButton";
            this.histLeftRadioButton.Size = new System.Drawing.Size(43, 17);
            this.histLeftRadioButton.TabIndex = 0;
            this.histLeftRadioButton.TabStop = true;
            this.histLeftRadioButton.Text = "Left";
            this.histLeftRadioButton.UseVisualStyleBackColor = true;
            this.histLeftRadioButton.CheckedChanged += new System.EventHandler(this.histLeftRadioButton_CheckedChanged);
            this.histLeftRadioButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.JTDSParameters_KeyDown);
            this.histLeftRadioButton.KeyUp += new System.Windows.Forms.KeyEventHandler(this.JTDSParameters_KeyUp);
            // 
            // volProfileForeLabel
            // 
            this.volProfileForeLabel.AutoSize = true;
            this.volProfileForeLabel.Location = new System.Drawing.Point(5, 45);
            this.volProfileForeLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.volProfileForeLabel.Name = "volProfileForeLabel";
            this.volProfileForeLabel.Size = new System.Drawing.Size(55, 13);
            this.volProfileForeLabel.TabIndex = 137;
            this.volProfileForeLabel.Text = "Font Color";
            // 
            // volProfileHighlightColorNameLabel
            // 
            this.volProfileHighlightColorNameLabel.AutoSize = true;
            this.volProfileHighlightColorNameLabel.Location = new System.Drawing.Point(260, 78);
            this.volProfileHighlightColorNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.volProfileHighlightColorNameLabel.Name = "volProfileHighlightColorNameLabel";
            this.volProfileHighlightColorNameLabel.Size = new System.Drawing.Size(35, 13);
            this.volProfileHighlightColorNameLabel.TabIndex = 145;
            this.volProfileHighlightColorNameLabel.Text = "label1";
            // 
            // volProfileHighlightButton
            // 
            this.volProfileHighlightButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.volProfileHighlightButton.Location = new System.Drawing.Point(160, 78);
            this.volProfileHighlightButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.volProfileHighlightButton.Name = "volProfileHighlightButton";
            this.volProfileHighlightButton.Size = new System.Drawing.Size(89, 13);
            this.volProfileHighlightButton.TabIndex = 142;
            this.volProfileHighlightButton.UseVisualStyleBackColor = true;
            this.volProfileHighlightButton.Click += new System.EventHandler(this.volProfileHighlightButton_Click);
            this.volProfileHighlightButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.JTDSParameters_KeyDown);
            this.volProfileHighlightButton.KeyUp += new System.Windows.Forms.KeyEventHandler(this.JTDSParameters_KeyUp);
            // 
            // volProfileHighlightLabel
            // 
            this.volProfileHighlightLabel.AutoSize = true;
            this.volProfileHighlightLabel.Location = new System.Drawing.Point(5, 78);
            this.volProfileHighlightLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.volProfileHighlightLabel.Name = "volProfileHighlightLabel";
            this.volProfileHighlightLabel.Size = new System.Drawing.Size(136, 13);
            this.volProfileHighlightLabel.TabIndex = 139;
            this.volProfileHighlightLabel.Text = "Highlight Background Color";
            // 
            // volProfileForeButton
            // 
            this.volProfileForeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.volProfileForeButton.Location = new System.Drawing.Point(160, 45);
            this.volProfileForeButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.volProfileForeButton.Name = "volProfileForeButton";
            this.volProfileForeButton.Size = new System.Drawing.Size(89, 13);
            this.volProfileForeButton.TabIndex = 140;
            this.volProfileForeButton.UseVisualStyleBackColor = true;
            this.volProfileForeButton.Click += new System.EventHandler(this.volProfileForeButton_Click);
            this.volProfileForeButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.JTDSParameters_KeyDown);
            this.volProfileForeButton.KeyUp += new System.Windows.Forms.KeyEventHandler(this.JTDSParameters_KeyUp);
            // 
            // volProfileBackButton
            // 
            this.volProfileBackButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.volProfileBackButton.Location = new System.Drawing.Point(160, 15);
            this.volProfileBackButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.volProfileBackButton.Name = "volProfileBackButton";
            this.volProfileBackButton.Size = new System.Drawing.Size(89, 13);
            this.volProfileBackButton.TabIndex = 141;
            this.volProfileBackButton.UseVisualStyleBackColor = true;
            this.volProfileBackButton.Click += new System.EventHandler(this.volProfileBackButton_Click);
            this.volProfileBackButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.JTDSParameters_KeyDown);
            this.volProfileBackButton.KeyUp += new System.Windows.Forms.KeyEventHandler(this.JTDSParameters_KeyUp);
            // 
            // volProfileBackColorNameLabel
            // 
            this.volProfileBackColorNameLabel.AutoSize = true;
            this.volProfileBackColorNameLabel.Location = new System.Drawing.Point(260, 15);
            this.volProfileBackColorNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.volProfileBackColorNameLabel.Name = "volProfileBackColorNameLabel";
            this.volProfileBackColorNameLabel.Size = new System.Drawing.Size(35, 13);
            this.volProfileBackColorNameLabel.TabIndex = 144;
            this.volProfileBackColorNameLabel.Text = "label1";
            // 
            // volProfileBackLabel
            // 
            this.volProfileBackLabel.AutoSize = true;
            this.volProfileBackLabel.Location = new System.Drawing.Point(5, 12);
            this.volProfileBackLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.volProfileBackLabel.Name = "volProfileBackLabel";
            this.volProfileBackLabel.Size = new System.Drawing.Size(92, 13);
            this.volProfileBackLabel.TabIndex = 138;
            this.volProfileBackLabel.Text = "Background Color";
            // 
            // volProfileForeColorNameLabel
            // 
            this.volProfileForeColorNameLabel.AutoSize = true;
            this.volProfileForeColorNameLabel.Location = new System.Drawing.Point(260, 45);
            this.volProfileForeColorNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.volProfileForeColorNameLabel.Name = "volProfileForeColorNameLabel";
            this.volProfileForeColorNameLabel.Size = new System.Drawing.Size(35, 13);
            this.volProfileForeColorNameLabel.TabIndex = 143;
            this.volProfileForeColorNameLabel.Text = "label1";
            // 
            // orderDataColorsTabPage
            // 
            orderDataColorsTabPage.Controls.Add(this.orderDataSellForeColorNameLabel);
            orderDataColorsTabPage.Controls.Add(this.orderDataSellForeButton);
            orderDataColorsTabPage.Controls.Add(this.orderDataSellForeLabel);
            orderDataColorsTabPage.Controls.Add(this.orderDataSellBackColorNameLabel);
            orderDataColorsTabPage.Controls.Add(this.orderDataSellBackButton);
            orderDataColorsTabPage.Controls.Add(this.orderDataSellBackLabel);
            orderDataColorsTabPage.Controls.Add(this.orderDataBuyForeColorNameLabel);
            orderDataColorsTabPage.Controls.Add(this.orderDataBuyForeButton);
            orderDataColorsTabPage.Controls.Add(this.orderDataBuyForeLabel);
            orderDataColorsTabPage.Controls.Add(this.orderDataBuyBackColorNameLabel);
            orderDataColorsTabPage.Controls.Add(this.orderDataBuyBackColorButton);
            orderDataColorsTabPage.Controls.Add(this.orderDataBuyBackLabel);
            orderDataColorsTabPage.Controls.Add(this.orderDataBackLabel);
            orderDataColorsTabPage.Controls.Add(this.orderDataBackButton);
            orderDataColorsTabPage.Controls.Add(this.orderDataBackColorNameLabel);
            orderDataColorsTabPage.Controls.Add(this.orderDataHighlightLabel);
            orderDataColorsTabPage.Controls.Add(this.orderDataHighlightButton);
            orderDataColorsTabPage.Controls.Add(this.orderDataHighlightColorNameLabel);
            this.orderDataColorsTabPage.Location = new System.Drawing.Point(4, 40);
            this.orderDataColorsTabPage.Name = "tabPage15";
            this.orderDataColorsTabPage.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.orderDataColorsTabPage.Size = new System.Drawing.Size(606, 199);
            this.orderDataColorsTabPage.TabIndex = 12;
            this.orderDataColorsTabPage.Text = "Trade Column";
            this.orderDataColorsTabPage.UseVisualStyleBackColor = true;
            // 
            // orderDataSellForeColorNameLabel
            // 
            this.orderDataSellForeColorNameLabel.AutoSize = true;
            this.orderDataSellForeColorNameLabel.Location = new System.Drawing.Point(261, 164);
            this.orderDataSellForeColorNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.orderDataSellForeColorNameLabel.Name = "orderDataSellForeColorNameLabel";
            this.orderDataSellForeColorNameLabel.Size = new System.Drawing.Size(35, 13);
            this.orderDataSellForeColorNameLabel.TabIndex = 149;
            this.orderDataSellForeColorNameLabel.Text = "label1";
            // 
            // orderDataSellForeButton
            // 
            this.orderDataSellForeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.orderDataSellForeButton.Location = new System.Drawing.Point(161, 164);
            this.orderDataSellForeButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.orderDataSellForeButton.Name = "orderDataSellForeButton";
            this.orderDataSellForeButton.Size = new System.Drawing.Size(89, 13);
            this.orderDataSellForeButton.TabIndex = 148;
            this.orderDataSellForeButton.UseVisualStyleBackColor = true;
            this.orderDataSellForeButton.Click += new System.EventHandler(this.orderDataSellForeButton_Click);
            // 
            // orderDataSellForeLabel
            // 
            this.orderDataSellForeLabel.AutoSize = true;
            this.orderDataSellForeLabel.Location = new System.Drawing.Point(6, 166);
            this.orderDataSellForeLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.orderDataSellForeLabel.Name = "orderDataSellForeLabel";
            this.orderDataSellForeLabel.Size = new System.Drawing.Size(77, 13);
            this.orderDataSellForeLabel.TabIndex = 147;
            this.orderDataSellForeLabel.Text = "Sell Order Font";
            // 
            // orderDataSellBackColorNameLabel
            // 
            this.orderDataSellBackColorNameLabel.AutoSize = true;
            this.orderDataSellBackColorNameLabel.Location = new System.Drawing.Point(261, 136);
            this.orderDataSellBackColorNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.orderDataSellBackColorNameLabel.Name = "orderDataSellBackColorNameLabel";
            this.orderDataSellBackColorNameLabel.Size = new System.Drawing.Size(35, 13);
            this.orderDataSellBackColorNameLabel.TabIndex = 146;
            this.orderDataSellBackColorNameLabel.Text = "label1";
            // 
            // orderDataSellBackButton
            // 
            this.orderDataSellBackButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.orderDataSellBackButton.Location = new System.Drawing.Point(161, 136);
            this.orderDataSellBackButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.orderDataSellBackButton.Name = "orderDataSellBackButton";
            this.orderDataSellBackButton.Size = new System.Drawing.Size(89, 13);
            this.orderDataSellBackButton.TabIndex = 145;
            this.orderDataSellBackButton.UseVisualStyleBackColor = true;
            this.orderDataSellBackButton.Click += new System.EventHandler(this.orderDataSellBackButton_Click);
            // 
            // orderDataSellBackLabel
            // 
            this.orderDataSellBackLabel.AutoSize = true;
            this.orderDataSellBackLabel.Location = new System.Drawing.Point(6, 136);
            this.orderDataSellBackLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.orderDataSellBackLabel.Name = "orderDataSellBackLabel";
            this.orderDataSellBackLabel.Size = new System.Drawing.Size(114, 13);
            this.orderDataSellBackLabel.TabIndex = 144;
            this.orderDataSellBackLabel.Text = "Sell Order Background";
            // 
            // orderDataBuyForeColorNameLabel
            // 
            this.orderDataBuyForeColorNameLabel.AutoSize = true;
            this.orderDataBuyForeColorNameLabel.Location = new System.Drawing.Point(261, 106);
            this.orderDataBuyForeColorNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.orderDataBuyForeColorNameLabel.Name = "orderDataBuyForeColorNameLabel";
            this.orderDataBuyForeColorNameLabel.Size = new System.Drawing.Size(35, 13);
            this.orderDataBuyForeColorNameLabel.TabIndex = 143;
            this.orderDataBuyForeColorNameLabel.Text = "label1";
            // 
            // orderDataBuyForeButton
            // 
            this.orderDataBuyForeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.orderDataBuyForeButton.Location = new System.Drawing.Point(161, 106);
            this.orderDataBuyForeButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.orderDataBuyForeButton.Name = "orderDataBuyForeButton";
            this.orderDataBuyForeButton.Size = new System.Drawing.Size(89, 13);
            this.orderDataBuyForeButton.TabIndex = 142;
            this.orderDataBuyForeButton.UseVisualStyleBackColor = true;
            this.orderDataBuyForeButton.Click += new System.EventHandler(this.orderDataBuyForeButton_Click);
            // 
            // orderDataBuyForeLabel
            // 
            this.orderDataBuyForeLabel.AutoSize = true;
            this.orderDataBuyForeLabel.Location = new System.Drawing.Point(6, 106);
            this.orderDataBuyForeLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.orderDataBuyForeLabel.Name = "orderDataBuyForeLabel";
            this.orderDataBuyForeLabel.Size = new System.Drawing.Size(78, 13);
            this.orderDataBuyForeLabel.TabIndex = 141;
            this.orderDataBuyForeLabel.Text = "Buy Order Font";
            // 
            // orderDataBuyBackColorNameLabel
            // 
            this.orderDataBuyBackColorNameLabel.AutoSize = true;
            this.orderDataBuyBackColorNameLabel.Location = new System.Drawing.Point(261, 79);
            this.orderDataBuyBackColorNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.orderDataBuyBackColorNameLabel.Name = "orderDataBuyBackColorNameLabel";
            this.orderDataBuyBackColorNameLabel.Size = new System.Drawing.Size(35, 13);
            this.orderDataBuyBackColorNameLabel.TabIndex = 140;
            this.orderDataBuyBackColorNameLabel.Text = "label1";
            // 
            // orderDataBuyBackColorButton
            // 
            this.orderDataBuyBackColorButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.orderDataBuyBackColorButton.Location = new System.Drawing.Point(161, 79);
            this.orderDataBuyBackColorButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.orderDataBuyBackColorButton.Name = "orderDataBuyBackColorButton";
            this.orderDataBuyBackColorButton.Size = new System.Drawing.Size(89, 13);
            this.orderDataBuyBackColorButton.TabIndex = 139;
            this.orderDataBuyBackColorButton.UseVisualStyleBackColor = true;
            this.orderDataBuyBackColorButton.Click += new System.EventHandler(this.orderDataBuyBackColorButton_Click);
            // 
            // orderDataBuyBackLabel
            // 
            this.orderDataBuyBackLabel.AutoSize = true;
            this.orderDataBuyBackLabel.Location = new System.Drawing.Point(6, 79);
            this.orderDataBuyBackLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.orderDataBuyBackLabel.Name = "orderDataBuyBackLabel";
            this.orderDataBuyBackLabel.Size = new System.Drawing.Size(115, 13);
            this.orderDataBuyBackLabel.TabIndex = 138;
            this.orderDataBuyBackLabel.Text = "Buy Order Background";
            // 
            // orderDataBackLabel
            // 
            this.orderDataBackLabel.AutoSize = true;
            this.orderDataBackLabel.Location = new System.Drawing.Point(6, 17);
            this.orderDataBackLabel.Name = "orderDataBackLabel";
            this.orderDataBackLabel.Size = new System.Drawing.Size(92, 13);
            this.orderDataBackLabel.TabIndex = 130;
            this.orderDataBackLabel.Text = "Background Color";
            // 
            // orderDataBackButton
            // 
            this.orderDataBackButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.orderDataBackButton.Location = new System.Drawing.Point(161, 19);
            this.orderDataBackButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.orderDataBackButton.Name = "orderDataBackButton";
            this.orderDataBackButton.Size = new System.Drawing.Size(89, 13);
            this.orderDataBackButton.TabIndex = 129;
            this.orderDataBackButton.UseVisualStyleBackColor = true;
            this.orderDataBackButton.Click += new System.EventHandler(this.orderDataBackButton_Click);
            // 
            // orderDataBackColorNameLabel
            // 
            this.orderDataBackColorNameLabel.AutoSize = true;
            this.orderDataBackColorNameLabel.Location = new System.Drawing.Point(261, 19);
            this.orderDataBackColorNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.orderDataBackColorNameLabel.Name = "orderDataBackColorNameLabel";
            this.orderDataBackColorNameLabel.Size = new System.Drawing.Size(35, 13);
            this.orderDataBackColorNameLabel.TabIndex = 133;
            this.orderDataBackColorNameLabel.Text = "label1";
            // 
            // orderDataHighlightLabel
            // 
            this.orderDataHighlightLabel.AutoSize = true;
            this.orderDataHighlightLabel.Location = new System.Drawing.Point(6, 47);
            this.orderDataHighlightLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.orderDataHighlightLabel.Name = "orderDataHighlightLabel";
            this.orderDataHighlightLabel.Size = new System.Drawing.Size(78, 13);
            this.orderDataHighlightLabel.TabIndex = 135;
            this.orderDataHighlightLabel.Text = "Highlight Color ";
            // 
            // orderDataHighlightButton
            // 
            this.orderDataHighlightButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.orderDataHighlightButton.Location = new System.Drawing.Point(161, 47);
            this.orderDataHighlightButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.orderDataHighlightButton.Name = "orderDataHighlightButton";
            this.orderDataHighlightButton.Size = new System.Drawing.Size(89, 13);
            this.orderDataHighlightButton.TabIndex = 136;
            this.orderDataHighlightButton.UseVisualStyleBackColor = true;
            this.orderDataHighlightButton.Click += new System.EventHandler(this.orderDataHighlightButton_Click);
            // 
            // orderDataHighlightColorNameLabel
            // 
            this.orderDataHighlightColorNameLabel.AutoSize = true;
            this.orderDataHighlightColorNameLabel.Location = new System.Drawing.Point(261, 47);
            this.orderDataHighlightColorNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.orderDataHighlightColorNameLabel.Name = "orderDataHighlightColorNameLabel";
            this.orderDataHighlightColorNameLabel.Size = new System.Drawing.Size(35, 13);
            this.orderDataHighlightColorNameLabel.TabIndex = 137;
            this.orderDataHighlightColorNameLabel.Text = "label1";
            // 
            // buttonColorsTabPage
            // 
            buttonColorsTabPage.Controls.Add(this.cancelButtonForeLabel);
            buttonColorsTabPage.Controls.Add(this.cancelButtonForeButton);
            buttonColorsTabPage.Controls.Add(this.cancelButtonForeColorNameLabel);
            buttonColorsTabPage.Controls.Add(this.cancelButtonBackLabel);
            buttonColorsTabPage.Controls.Add(this.cancelButtonBackButton);
            buttonColorsTabPage.Controls.Add(this.cancelButtonBackColorNameLabel);
            buttonColorsTabPage.Controls.Add(this.flatButtonForeLabel);
            buttonColorsTabPage.Controls.Add(this.flatButtonForeButton);
            buttonColorsTabPage.Controls.Add(this.flatButtonForeColorNameLabel);
            buttonColorsTabPage.Controls.Add(this.flatButtonBackLabel);
            buttonColorsTabPage.Controls.Add(this.flatButtonBackButton);
            buttonColorsTabPage.Controls.Add(this.flatButtonBackColorNameLabel);
            buttonColorsTabPage.Controls.Add(this.sellButtonsForeLabel);
            buttonColorsTabPage.Controls.Add(this.sellButtonsForeButton);
            buttonColorsTabPage.Controls.Add(this.sellButtonsForeColorNameLabel);
            buttonColorsTabPage.Controls.Add(this.sellButtonsBackLabel);
            buttonColorsTabPage.Controls.Add(this.sellButtonsBackButton);
            buttonColorsTabPage.Controls.Add(this.sellButtonsBackColorNameLabel);
            buttonColorsTabPage.Controls.Add(this.buyButtonsForeLabel);
            buttonColorsTabPage.Controls.Add(this.buyButtonsForeButton);
            buttonColorsTabPage.Controls.Add(this.buyButtonsForeColorNameLabel);
            buttonColorsTabPage.Controls.Add(this.BuyButtonsBackLabel);
            buttonColorsTabPage.Controls.Add(this.buyButtonsBackButton);
            buttonColorsTabPage.Controls.Add(this.buyButtonsBackColorNameLabel);
            this.buttonColorsTabPage.Location = new System.Drawing.Point(4, 40);
            this.buttonColorsTabPage.Name = "tabPage16";
            this.buttonColorsTabPage.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.buttonColorsTabPage.Size = new System.Drawing.Size(606, 199);
            this.buttonColorsTabPage.TabIndex = 13;
            this.buttonColorsTabPage.Text = "Trade Window";
            this.buttonColorsTabPage.UseVisualStyleBackColor = true;
            // 
            // cancelButtonForeLabel
            // 
            this.cancelButtonForeLabel.AutoSize = true;
            this.cancelButtonForeLabel.Location = new System.Drawing.Point(5, 179);
            this.cancelButtonForeLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.cancelButtonForeLabel.Name = "cancelButtonForeLabel";
            this.cancelButtonForeLabel.Size = new System.Drawing.Size(125, 13);
            this.cancelButtonForeLabel.TabIndex = 159;
            this.cancelButtonForeLabel.Text = "Cancel Button Font Color";
            // 
            // cancelButtonForeButton
            // 
            this.cancelButtonForeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cancelButtonForeButton.Location = new System.Drawing.Point(193, 179);
            this.cancelButtonForeButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.cancelButtonForeButton.Name = "cancelButtonForeButton";
            this.cancelButtonForeButton.Size = new System.Drawing.Size(89, 13);
            this.cancelButtonForeButton.TabIndex = 160;
            this.cancelButtonForeButton.UseVisualStyleBackColor = true;
            this.cancelButtonForeButton.Click += new System.EventHandler(this.cancelButtonForeButton_Click);
            // 
            // cancelButtonForeColorNameLabel
            // 
            this.cancelButtonForeColorNameLabel.AutoSize = true;
            this.cancelButtonForeColorNameLabel.Location = new System.Drawing.Point(293, 179);
            this.cancelButtonForeColorNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.cancelButtonForeColorNameLabel.Name = "cancelButtonForeColorNameLabel";
            this.cancelButtonForeColorNameLabel.Size = new System.Drawing.Size(35, 13);
            this.cancelButtonForeColorNameLabel.TabIndex = 161;
            this.cancelButtonForeColorNameLabel.Text = "label1";
            // 
            // cancelButtonBackLabel
            // 
            this.cancelButtonBackLabel.AutoSize = true;
            this.cancelButtonBackLabel.Location = new System.Drawing.Point(5, 157);
            this.cancelButtonBackLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.cancelButtonBackLabel.Name = "cancelButtonBackLabel";
            this.cancelButtonBackLabel.Size = new System.Drawing.Size(162, 13);
            this.cancelButtonBackLabel.TabIndex = 156;
            this.cancelButtonBackLabel.Text = "Cancel Button Background Color";
            // 
            // cancelButtonBackButton
            // 
            this.cancelButtonBackButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cancelButtonBackButton.Location = new System.Drawing.Point(193, 157);
            this.cancelButtonBackButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.cancelButtonBackButton.Name = "cancelButtonBackButton";
            this.cancelButtonBackButton.Size = new System.Drawing.Size(89, 13);
            this.cancelButtonBackButton.TabIndex = 157;
            this.cancelButtonBackButton.UseVisualStyleBackColor = true;
            this.cancelButtonBackButton.Click += new System.EventHandler(this.cancelButtonBackButton_Click);
            // 
            // cancelButtonBackColorNameLabel
            // 
            this.cancelButtonBackColorNameLabel.AutoSize = true;
            this.cancelButtonBackColorNameLabel.Location = new System.Drawing.Point(293, 157);
            this.cancelButtonBackColorNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.cancelButtonBackColorNameLabel.Name = "cancelButtonBackColorNameLabel";
            this.cancelButtonBackColorNameLabel.Size = new System.Drawing.Size(35, 13);
            this.cancelButtonBackColorNameLabel.TabIndex = 158;
            this.cancelButtonBackColorNameLabel.Text = "label1";
            // 
            // flatButtonForeLabel
            // 
            this.flatButtonForeLabel.AutoSize = true;
            this.flatButtonForeLabel.Location = new System.Drawing.Point(5, 133);
            this.flatButtonForeLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.flatButtonForeLabel.Name = "flatButtonForeLabel";
            this.flatButtonForeLabel.Size = new System.Drawing.Size(109, 13);
            this.flatButtonForeLabel.TabIndex = 153;
            this.flatButtonForeLabel.Text = "Flat Button Font Color";
            // 
            // flatButtonForeButton
            // 
            this.flatButtonForeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.flatButtonForeButton.Location = new System.Drawing.Point(193, 133);
            this.flatButtonForeButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.flatButtonForeButton.Name = "flatButtonForeButton";
            this.flatButtonForeButton.Size = new System.Drawing.Size(89, 13);
            this.flatButtonForeButton.TabIndex = 154;
            this.flatButtonForeButton.UseVisualStyleBackColor = true;
            this.flatButtonForeButton.Click += new System.EventHandler(this.flatButtonForeButton_Click);
            // 
            // flatButtonForeColorNameLabel
            // 
            this.flatButtonForeColorNameLabel.AutoSize = true;
            this.flatButtonForeColorNameLabel.Location = new System.Drawing.Point(293, 133);
            this.flatButtonForeColorNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.flatButtonForeColorNameLabel.Name = "flatButtonForeColorNameLabel";
            this.flatButtonForeColorNameLabel.Size = new System.Drawing.Size(35, 13);
            this.flatButtonForeColorNameLabel.TabIndex = 155;
            this.flatButtonForeColorNameLabel.Text = "label1";
            // 
            // flatButtonBackLabel
            // 
            this.flatButtonBackLabel.AutoSize = true;
            this.flatButtonBackLabel.Location = new System.Drawing.Point(5, 109);
            this.flatButtonBackLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.flatButtonBackLabel.Name = "flatButtonBackLabel";
            this.flatButtonBackLabel.Size = new System.Drawing.Size(146, 13);
            this.flatButtonBackLabel.TabIndex = 150;
            this.flatButtonBackLabel.Text = "Flat Button Background Color";
            // 
            // flatButtonBackButton
            // 
            this.flatButtonBackButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.flatButtonBackButton.Location = new System.Drawing.Point(193, 109);
            this.flatButtonBackButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.flatButtonBackButton.Name = "flatButtonBackButton";
            this.flatButtonBackButton.Size = new System.Drawing.Size(89, 13);
            this.flatButtonBackButton.TabIndex = 151;
            this.flatButtonBackButton.UseVisualStyleBackColor = true;
            this.flatButtonBackButton.Click += new System.EventHandler(this.flatButtonBackButton_Click);
            // 
            // flatButtonBackColorNameLabel
            // 
            this.flatButtonBackColorNameLabel.AutoSize = true;
            this.flatButtonBackColorNameLabel.Location = new System.Drawing.Point(293, 109);
            this.flatButtonBackColorNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.flatButtonBackColorNameLabel.Name = "flatButtonBackColorNameLabel";
            this.flatButtonBackColorNameLabel.Size = new System.Drawing.Size(35, 13);
        }

        #endregion
    }
}
