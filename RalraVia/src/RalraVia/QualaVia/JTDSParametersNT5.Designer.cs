using System.Drawing;
using System.Windows.Forms;

namespace RalraVia.QualaVia
{
	public partial class JTDSParameters : Form
	{
		private void InitializeComponentPart4()
		{
			flatButtonBackColorNameLabel.TabIndex = 152;
			flatButtonBackColorNameLabel.Text = "label1";

			sellButtonsForeLabel.AutoSize = true;
			sellButtonsForeLabel.Location = new Point(5, 84);
			sellButtonsForeLabel.Margin = new Padding(2, 0, 2, 0);
			sellButtonsForeLabel.Name = "sellButtonsForeLabel";
			sellButtonsForeLabel.Size = new Size(114, 13);
			sellButtonsForeLabel.TabIndex = 147;
			sellButtonsForeLabel.Text = "Sell Buttons Font Color";

			sellButtonsForeButton.FlatStyle = FlatStyle.Flat;
			sellButtonsForeButton.Location = new Point(193, 84);
			sellButtonsForeButton.Margin = new Padding(2);
			sellButtonsForeButton.Name = "sellButtonsForeButton";
			sellButtonsForeButton.Size = new Size(89, 13);
			sellButtonsForeButton.TabIndex = 148;
			sellButtonsForeButton.UseVisualStyleBackColor = true;
			sellButtonsForeButton.Click += sellButtonsForeButton_Click;

			sellButtonsForeColorNameLabel.AutoSize = true;
			sellButtonsForeColorNameLabel.Location = new Point(293, 84);
			sellButtonsForeColorNameLabel.Margin = new Padding(2, 0, 2, 0);
			sellButtonsForeColorNameLabel.Name = "sellButtonsForeColorNameLabel";
			sellButtonsForeColorNameLabel.Size = new Size(35, 13);
			sellButtonsForeColorNameLabel.TabIndex = 149;
			sellButtonsForeColorNameLabel.Text = "label1";

			sellButtonsBackLabel.AutoSize = true;
			sellButtonsBackLabel.Location = new Point(5, 60);
			sellButtonsBackLabel.Margin = new Padding(2, 0, 2, 0);
			sellButtonsBackLabel.Name = "sellButtonsBackLabel";
			sellButtonsBackLabel.Size = new Size(151, 13);
			sellButtonsBackLabel.TabIndex = 144;
			sellButtonsBackLabel.Text = "Sell Buttons Background Color";

			sellButtonsBackButton.FlatStyle = FlatStyle.Flat;
			sellButtonsBackButton.Location = new Point(193, 60);
			sellButtonsBackButton.Margin = new Padding(2);
			sellButtonsBackButton.Name = "sellButtonsBackButton";
			sellButtonsBackButton.Size = new Size(89, 13);
			sellButtonsBackButton.TabIndex = 145;
			sellButtonsBackButton.UseVisualStyleBackColor = true;
			sellButtonsBackButton.Click += sellButtonsBackButton_Click;

			sellButtonsBackColorNameLabel.AutoSize = true;
			sellButtonsBackColorNameLabel.Location = new Point(293, 60);
			sellButtonsBackColorNameLabel.Margin = new Padding(2, 0, 2, 0);
			sellButtonsBackColorNameLabel.Name = "sellButtonsBackColorNameLabel";
			sellButtonsBackColorNameLabel.Size = new Size(35, 13);
			sellButtonsBackColorNameLabel.TabIndex = 146;
			sellButtonsBackColorNameLabel.Text = "label1";

			buyButtonsForeLabel.AutoSize = true;
			buyButtonsForeLabel.Location = new Point(5, 37);
			buyButtonsForeLabel.Margin = new Padding(2, 0, 2, 0);
			buyButtonsForeLabel.Name = "buyButtonsForeLabel";
			buyButtonsForeLabel.Size = new Size(115, 13);
			buyButtonsForeLabel.TabIndex = 141;
			buyButtonsForeLabel.Text = "Buy Buttons Font Color";

			buyButtonsForeButton.FlatStyle = FlatStyle.Flat;
			buyButtonsForeButton.Location = new Point(193, 37);
			buyButtonsForeButton.Margin = new Padding(2);
			buyButtonsForeButton.Name = "buyButtonsForeButton";
			buyButtonsForeButton.Size = new Size(89, 13);
			buyButtonsForeButton.TabIndex = 142;
			buyButtonsForeButton.UseVisualStyleBackColor = true;
			buyButtonsForeButton.Click += buyButtonsForeButton_Click;

			buyButtonsForeColorNameLabel.AutoSize = true;
			buyButtonsForeColorNameLabel.Location = new Point(293, 37);
			buyButtonsForeColorNameLabel.Margin = new Padding(2, 0, 2, 0);
			buyButtonsForeColorNameLabel.Name = "buyButtonsForeColorNameLabel";
			buyButtonsForeColorNameLabel.Size = new Size(35, 13);
			buyButtonsForeColorNameLabel.TabIndex = 143;
			buyButtonsForeColorNameLabel.Text = "label1";

			BuyButtonsBackLabel.AutoSize = true;
			BuyButtonsBackLabel.Location = new Point(5, 14);
			BuyButtonsBackLabel.Margin = new Padding(2, 0, 2, 0);
			BuyButtonsBackLabel.Name = "BuyButtonsBackLabel";
			BuyButtonsBackLabel.Size = new Size(152, 13);
			BuyButtonsBackLabel.TabIndex = 138;
			BuyButtonsBackLabel.Text = "Buy Buttons Background Color";

			buyButtonsBackButton.FlatStyle = FlatStyle.Flat;
			buyButtonsBackButton.Location = new Point(193, 14);
			buyButtonsBackButton.Margin = new Padding(2);
			buyButtonsBackButton.Name = "buyButtonsBackButton";
			buyButtonsBackButton.Size = new Size(89, 13);
			buyButtonsBackButton.TabIndex = 139;
			buyButtonsBackButton.UseVisualStyleBackColor = true;
			buyButtonsBackButton.Click += buyButtonsBackButton_Click;

			buyButtonsBackColorNameLabel.AutoSize = true;
			buyButtonsBackColorNameLabel.Location = new Point(293, 14);
			buyButtonsBackColorNameLabel.Margin = new Padding(2, 0, 2, 0);
			buyButtonsBackColorNameLabel.Name = "buyButtonsBackColorNameLabel";
			buyButtonsBackColorNameLabel.Size = new Size(35, 13);
			buyButtonsBackColorNameLabel.TabIndex = 140;
			buyButtonsBackColorNameLabel.Text = "label1";

			// tabPage20
			chartColorsTabPage.Controls.Add(btnSessionBreakColor);
			chartColorsTabPage.Controls.Add(label16);
			chartColorsTabPage.Controls.Add(lblSessionBreakColor);
			chartColorsTabPage.Controls.Add(btnDataBreakColor);
			chartColorsTabPage.Controls.Add(label13);
			chartColorsTabPage.Controls.Add(lblDataBreakColor);
			chartColorsTabPage.Controls.Add(btnExcludedLineColor);
			chartColorsTabPage.Controls.Add(label11);
			chartColorsTabPage.Controls.Add(lblExcludedLineColor);
			chartColorsTabPage.Controls.Add(chkDsWriteData);
			chartColorsTabPage.Controls.Add(btnChartTimeLineColor);
			chartColorsTabPage.Controls.Add(btnChartAxisColor);
			chartColorsTabPage.Controls.Add(label19);
			chartColorsTabPage.Controls.Add(btnChartBidColor);
			chartColorsTabPage.Controls.Add(lblChartBidSideColor);
			chartColorsTabPage.Controls.Add(label6);
			chartColorsTabPage.Controls.Add(btnChartAskColor);
			chartColorsTabPage.Controls.Add(lblChartAskSideColor);
			chartColorsTabPage.Controls.Add(label9);
			chartColorsTabPage.Controls.Add(btnChartBackColor);
			chartColorsTabPage.Controls.Add(lblChartBackgroundColor);
			chartColorsTabPage.Controls.Add(lblChartAxisColor1);
			chartColorsTabPage.Controls.Add(lblChartAxisColor);
			chartColorsTabPage.Controls.Add(label15);
			chartColorsTabPage.Controls.Add(btnChartGridLineColor);
			chartColorsTabPage.Controls.Add(lblChartGridLineColor);
			chartColorsTabPage.Controls.Add(label17);
			chartColorsTabPage.Controls.Add(lblChartTimelineColor);
			chartColorsTabPage.Location = new Point(4, 40);
			chartColorsTabPage.Name = "tabPage20";
			chartColorsTabPage.Padding = new Padding(3);
			chartColorsTabPage.Size = new Size(606, 199);
			chartColorsTabPage.TabIndex = 14;
			chartColorsTabPage.Text = "Chart";
			chartColorsTabPage.UseVisualStyleBackColor = true;

			// btnSessionBreakColor
			btnSessionBreakColor.FlatStyle = FlatStyle.Flat;
			btnSessionBreakColor.Location = new Point(158, 137);
			btnSessionBreakColor.Margin = new Padding(2);
			btnSessionBreakColor.Name = "btnSessionBreakColor";
			btnSessionBreakColor.Size = new Size(89, 13);
			btnSessionBreakColor.TabIndex = 167;
			btnSessionBreakColor.UseVisualStyleBackColor = true;
			btnSessionBreakColor.Click += btnSessionBreakColor_Click;

			// label16
			label16.AutoSize = true;
			label16.Location = new Point(3, 137);
			label16.Name = "label16";
			label16.Size = new Size(102, 13);
			label16.TabIndex = 165;
			label16.Text = "Session Break Color";

			// lblSessionBreakColor
			lblSessionBreakColor.AutoSize = true;
			lblSessionBreakColor.Location = new Point(258, 137);
			lblSessionBreakColor.Margin = new Padding(2, 0, 2, 0);
			lblSessionBreakColor.Name = "lblSessionBreakColor";
			lblSessionBreakColor.Size = new Size(35, 13);
			lblSessionBreakColor.TabIndex = 166;
			lblSessionBreakColor.Text = "label1";

			// btnDataBreakColor
			btnDataBreakColor.FlatStyle = FlatStyle.Flat;
			btnDataBreakColor.Location = new Point(158, 107);
			btnDataBreakColor.Margin = new Padding(2);
			btnDataBreakColor.Name = "btnDataBreakColor";
			btnDataBreakColor.Size = new Size(89, 13);
			btnDataBreakColor.TabIndex = 164;
			btnDataBreakColor.UseVisualStyleBackColor = true;
			btnDataBreakColor.Click += btnDataBreakColor_Click;

			// label13
			label13.AutoSize = true;
			label13.Location = new Point(3, 107);
			label13.Name = "label13";
			label13.Size = new Size(88, 13);
			label13.TabIndex = 162;
			label13.Text = "Data Break Color";

			// lblDataBreakColor
			lblDataBreakColor.AutoSize = true;
			lblDataBreakColor.Location = new Point(258, 107);
			lblDataBreakColor.Margin = new Padding(2, 0, 2, 0);
			lblDataBreakColor.Name = "lblDataBreakColor";
			lblDataBreakColor.Size = new Size(35, 13);
			lblDataBreakColor.TabIndex = 163;
			lblDataBreakColor.Text = "label1";

			// btnExcludedLineColor
			btnExcludedLineColor.FlatStyle = FlatStyle.Flat;
			btnExcludedLineColor.Location = new Point(437, 138);
			btnExcludedLineColor.Margin = new Padding(2);
			btnExcludedLineColor.Name = "btnExcludedLineColor";
			btnExcludedLineColor.Size = new Size(89, 13);
			btnExcludedLineColor.TabIndex = 161;
			btnExcludedLineColor.UseVisualStyleBackColor = true;
			btnExcludedLineColor.Visible = false;
			btnExcludedLineColor.Click += btnExcludedLineColor_Click;

			// label11
			label11.AutoSize = true;
			label11.Location = new Point(328, 138);
			label11.Name = "label11";
			label11.Size = new Size(101, 13);
			label11.TabIndex = 159;
			label11.Text = "Excluded Line Color";
			label11.Visible = false;

			// lblExcludedLineColor
			lblExcludedLineColor.AutoSize = true;
			lblExcludedLineColor.Location = new Point(537, 138);
			lblExcludedLineColor.Margin = new Padding(2, 0, 2, 0);
			lblExcludedLineColor.Name = "lblExcludedLineColor";
			lblExcludedLineColor.Size = new Size(35, 13);
			lblExcludedLineColor.TabIndex = 160;
			lblExcludedLineColor.Text = "label1";
			lblExcludedLineColor.Visible = false;

			// chkDsWriteData
			chkDsWriteData.AutoSize = true;
			chkDsWriteData.Location = new Point(367, 71);
			chkDsWriteData.Name = "chkDsWriteData";
			chkDsWriteData.Size = new Size(77, 17);
			chkDsWriteData.TabIndex = 158;
			chkDsWriteData.Text = "Write Data";
			chkDsWriteData.UseVisualStyleBackColor = true;
			chkDsWriteData.CheckedChanged += chkDsWriteData_CheckedChanged;

			// btnChartTimeLineColor
			btnChartTimeLineColor.FlatStyle = FlatStyle.Flat;
			btnChartTimeLineColor.Location = new Point(160, 75);
			btnChartTimeLineColor.Margin = new Padding(2);
			btnChartTimeLineColor.Name = "btnChartTimeLineColor";
			btnChartTimeLineColor.Size = new Size(89, 13);
			btnChartTimeLineColor.TabIndex = 132;
			btnChartTimeLineColor.UseVisualStyleBackColor = true;
			btnChartTimeLineColor.Click += btnChartTimeLineColor_Click;

			// btnChartAxisColor
			btnChartAxisColor.FlatStyle = FlatStyle.Flat;
			btnChartAxisColor.Location = new Point(160, 45);
			btnChartAxisColor.Margin = new Padding(2);
			btnChartAxisColor.Name = "btnChartAxisColor";
			btnChartAxisColor.Size = new Size(89, 13);
			btnChartAxisColor.TabIndex = 131;
			btnChartAxisColor.UseVisualStyleBackColor = true;
			btnChartAxisColor.Click += btnChartAxisColor_Click;

			// label19
			label19.AutoSize = true;
			label19.Location = new Point(364, 41);
			label19.Margin = new Padding(2, 0, 2, 0);
			label19.Name = "label19";
			label19.Size = new Size(49, 13);
			label19.TabIndex = 128;
			label19.Text = "Bid Color";

			// btnChartBidColor
			btnChartBidColor.FlatStyle = FlatStyle.Flat;
			btnChartBidColor.Location = new Point(437, 41);
			btnChartBidColor.Margin = new Padding(2);
			btnChartBidColor.Name = "btnChartBidColor";
			btnChartBidColor.Size = new Size(89, 13);
			btnChartBidColor.TabIndex = 129;
			btnChartBidColor.UseVisualStyleBackColor = true;
			btnChartBidColor.Click += btnChartBidColor_Click;

			// lblChartBidSideColor
			lblChartBidSideColor.AutoSize = true;
			lblChartBidSideColor.Location = new Point(537, 41);
			lblChartBidSideColor.Margin = new Padding(2, 0, 2, 0);
			lblChartBidSideColor.Name = "lblChartBidSideColor";
			lblChartBidSideColor.Size = new Size(35, 13);
			lblChartBidSideColor.TabIndex = 130;
			lblChartBidSideColor.Text = "label1";

			// label6
			label6.AutoSize = true;
			label6.Location = new Point(364, 15);
			label6.Margin = new Padding(2, 0, 2, 0);
			label6.Name = "label6";
			label6.Size = new Size(52, 13);
			label6.TabIndex = 125;
			label6.Text = "Ask Color";

			// btnChartAskColor
			btnChartAskColor.FlatStyle = FlatStyle.Flat;
			btnChartAskColor.Location = new Point(437, 15);
			btnChartAskColor.Margin = new Padding(2);
			btnChartAskColor.Name = "btnChartAskColor";
			btnChartAskColor.Size = new Size(89, 13);
			btnChartAskColor.TabIndex = 126;
			btnChartAskColor.UseVisualStyleBackColor = true;
			btnChartAskColor.Click += btnChartAskColor_Click;

			// lblChartAskSideColor
			lblChartAskSideColor.AutoSize = true;
			lblChartAskSideColor.Location = new Point(537, 15);
			lblChartAskSideColor.Margin = new Padding(2, 0, 2, 0);
			lblChartAskSideColor.Name = "lblChartAskSideColor";
			lblChartAskSideColor.Size = new Size(35, 13);
			lblChartAskSideColor.TabIndex = 127;
			lblChartAskSideColor.Text = "label1";

			// label9
			label9.AutoSize = true;
			label9.Location = new Point(5, 15);
			label9.Name = "label9";
			label9.Size = new Size(92, 13);
			label9.TabIndex = 71;
			label9.Text = "Background Color";

			// btnChartBackColor
			btnChartBackColor.FlatStyle = FlatStyle.Flat;
			btnChartBackColor.Location = new Point(160, 15);
			btnChartBackColor.Margin = new Padding(2);
			btnChartBackColor.Name = "btnChartBackColor";
			btnChartBackColor.Size = new Size(89, 13);
			btnChartBackColor.TabIndex = 70;
			btnChartBackColor.UseVisualStyleBackColor = true;
			btnChartBackColor.Click += btnChartBackColor_Click;

			// lblChartBackgroundColor
			lblChartBackgroundColor.AutoSize = true;
			lblChartBackgroundColor.Location = new Point(260, 15);
			lblChartBackgroundColor.Margin = new Padding(2, 0, 2, 0);
			lblChartBackgroundColor.Name = "lblChartBackgroundColor";
			lblChartBackgroundColor.Size = new Size(35, 13);
			lblChartBackgroundColor.TabIndex = 108;
			lblChartBackgroundColor.Text = "label1";

			// lblChartAxisColor1
			lblChartAxisColor1.AutoSize = true;
			lblChartAxisColor1.Location = new Point(5, 45);
			lblChartAxisColor1.Name = "lblChartAxisColor1";
			lblChartAxisColor1.Size = new Size(53, 13);
			lblChartAxisColor1.TabIndex = 69;
			lblChartAxisColor1.Text = "Axis Color";

			// lblChartAxisColor
			lblChartAxisColor.AutoSize = true;
			lblChartAxisColor.Location = new Point(260, 45);
			lblChartAxisColor.Margin = new Padding(2, 0, 2, 0);
			lblChartAxisColor.Name = "lblChartAxisColor";
			lblChartAxisColor.Size = new Size(35, 13);
			lblChartAxisColor.TabIndex = 109;
			lblChartAxisColor.Text = "label1";

			// label15
			label15.AutoSize = true;
			label15.Location = new Point(357, 107);
			label15.Margin = new Padding(2, 0, 2, 0);
			label15.Name = "label15";
			label15.Size = new Size(76, 13);
			label15.TabIndex = 122;
			label15.Text = "Grid Line Color";
			label15.Visible = false;

			// btnChartGridLineColor
			btnChartGridLineColor.FlatStyle = FlatStyle.Flat;
			btnChartGridLineColor.Location = new Point(437, 107);
			btnChartGridLineColor.Margin = new Padding(2);
			btnChartGridLineColor.Name = "btnChartGridLineColor";
			btnChartGridLineColor.Size = new Size(89, 13);
			btnChartGridLineColor.TabIndex = 123;
			btnChartGridLineColor.UseVisualStyleBackColor = true;
			btnChartGridLineColor.Visible = false;

			// lblChartGridLineColor
			lblChartGridLineColor.AutoSize = true;
			lblChartGridLineColor.Location = new Point(537, 107);
			lblChartGridLineColor.Margin = new Padding(2, 0, 2, 0);
			lblChartGridLineColor.Name = "lblChartGridLineColor";
			lblChartGridLineColor.Size = new Size(35, 13);
			lblChartGridLineColor.TabIndex = 124;
			lblChartGridLineColor.Text = "label1";
			lblChartGridLineColor.Visible = false;

			// label17
			label17.AutoSize = true;
			label17.Location = new Point(5, 75);
			label17.Name = "label17";
			label17.Size = new Size(104, 13);
			label17.TabIndex = 73;
			label17.Text = "Current Price Marker";

			// lblChartTimelineColor
			lblChartTimelineColor.AutoSize = true;
			lblChartTimelineColor.Location = new Point(260, 75);
			lblChartTimelineColor.Margin = new Padding(2, 0, 2, 0);
			lblChartTimelineColor.Name = "lblChartTimelineColor";
			lblChartTimelineColor.Size = new Size(35, 13);
			lblChartTimelineColor.TabIndex = 110;
			lblChartTimelineColor.Text = "label1";

			// panel6
			panel6.Controls.Add(deleteSchemeButton);
			panel6.Controls.Add(schemeSaveAsButton);
			panel6.Controls.Add(schemeSaveButton);
			panel6.Controls.Add(displaySchemeComboBox);
			panel6.Controls.Add(fontButton);
			panel6.Controls.Add(fontDescriptionLabel);
			panel6.Controls.Add(fontLabel);
			panel6.Controls.Add(displaySchemeLabel);
			panel6.Location = new Point(4, 2);
			panel6.Margin = new Padding(2);
			panel6.Name = "panel6";
			panel6.Size = new Size(608, 41);
			panel6.TabIndex = 0;

			// deleteSchemeButton
			deleteSchemeButton.Location = new Point(298, 10);
			deleteSchemeButton.Margin = new Padding(2);
			deleteSchemeButton.Name = "deleteSchemeButton";
			deleteSchemeButton.Size = new Size(60, 20);
			deleteSchemeButton.TabIndex = 89;
			deleteSchemeButton.Text = "Delete";
			deleteSchemeButton.UseVisualStyleBackColor = true;
			deleteSchemeButton.Click += deleteSchemeButton_Click;

			// schemeSaveAsButton
			schemeSaveAsButton.Location = new Point(234, 10);
			schemeSaveAsButton.Margin = new Padding(2);
			schemeSaveAsButton.Name = "schemeSaveAsButton";
			schemeSaveAsButton.Size = new Size(60, 20);
			schemeSaveAsButton.TabIndex = 17;
			schemeSaveAsButton.Text = "Save As";
			schemeSaveAsButton.UseVisualStyleBackColor = true;
			schemeSaveAsButton.Click += schemeSaveAsButton_Click;
			schemeSaveAsButton.KeyDown += JTDSParameters_KeyDown;
			schemeSaveAsButton.KeyUp += JTDSParameters_KeyUp;

			// schemeSaveButton
			schemeSaveButton.Location = new Point(185, 10);
			schemeSaveButton.Margin = new Padding(2);
			schemeSaveButton.Name = "schemeSaveButton";
			schemeSaveButton.Size = new Size(46, 20);
			schemeSaveButton.TabIndex = 16;
			schemeSaveButton.Text = "Save";
			schemeSaveButton.UseVisualStyleBackColor = true;
			schemeSaveButton.Click += schemeSaveButton_Click;
			schemeSaveButton.KeyDown += JTDSParameters_KeyDown;
			schemeSaveButton.KeyUp += JTDSParameters_KeyUp;

			// displaySchemeComboBox
			displaySchemeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			displaySchemeComboBox.FormattingEnabled = true;
			displaySchemeComboBox.Location = new Point(89, 7);
			displaySchemeComboBox.Margin = new Padding(2);
			displaySchemeComboBox.Name = "displaySchemeComboBox";
			displaySchemeComboBox.Size = new Size(92, 21);
			displaySchemeComboBox.TabIndex = 15;
			displaySchemeComboBox.SelectedIndexChanged += displaySchemeComboBox_SelectedIndexChanged;
			displaySchemeComboBox.KeyDown += JTDSParameters_KeyDown;
			displaySchemeComboBox.KeyUp += JTDSParameters_KeyUp;

			// fontButton
			fontButton.Location = new Point(394, 14);
			fontButton.Margin = new Padding(2);
			fontButton.Name = "fontButton";
			fontButton.Size = new Size(25, 13);
			fontButton.TabIndex = 14;
			fontButton.UseVisualStyleBackColor = true;
			fontButton.Click += fontButton_Click;
			fontButton.KeyDown += JTDSParameters_KeyDown;
			fontButton.KeyUp += JTDSParameters_KeyUp;

			// fontDescriptionLabel
			fontDescriptionLabel.AutoSize = true;
			fontDescriptionLabel.Location = new Point(423, 14);
			fontDescriptionLabel.Margin = new Padding(2, 0, 2, 0);
			fontDescriptionLabel.Name = "fontDescriptionLabel";
			fontDescriptionLabel.Size = new Size(84, 13);
			fontDescriptionLabel.TabIndex = 3;
			fontDescriptionLabel.Text = "Font Description";

			// fontLabel
			fontLabel.AutoSize = true;
			fontLabel.Location = new Point(362, 14);
			fontLabel.Margin = new Padding(2, 0, 2, 0);
			fontLabel.Name = "fontLabel";
			fontLabel.Size = new Size(28, 13);
			fontLabel.TabIndex = 2;
			fontLabel.Text = "Font";

			// displaySchemeLabel
			displaySchemeLabel.AutoSize = true;
			displaySchemeLabel.Location = new Point(2, 10);
			displaySchemeLabel.Margin = new Padding(2, 0, 2, 0);
			displaySchemeLabel.Name = "displaySchemeLabel";
			displaySchemeLabel.Size = new Size(83, 13);
			displaySchemeLabel.TabIndex = 0;
			displaySchemeLabel.Text = "Display Scheme";

			// tabPage1
			tabPage1.BorderStyle = BorderStyle.FixedSingle;

			tabPage1.Controls.Add(panel5);
			tabPage1.Controls.Add(panel4);
			tabPage1.Controls.Add(panel3);
			tabPage1.Controls.Add(panel1);
			tabPage1.Location = new Point(4, 22);
			tabPage1.Margin = new Padding(2);
			tabPage1.Name = "tabPage1";
			tabPage1.Size = new Size(622, 287);
			tabPage1.TabIndex = 2;
			tabPage1.Text = "Parameters";
			tabPage1.UseVisualStyleBackColor = true;

			// panel5

			panel5.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
			panel5.BorderStyle = BorderStyle.FixedSingle;
			panel5.Controls.Add(scrollWheelSensitivityNumericUpDown);
			panel5.Controls.Add(scrollWheelCellsLabel);
			panel5.Controls.Add(orderQtyStepLabel);
			panel5.Controls.Add(orderQtyStepNumericUpDown);
			panel5.Controls.Add(updateIntervalPrintsNumericUpDown);
			panel5.Controls.Add(updateIntervalNumericUpDown);
			panel5.Controls.Add(clearLevelNumericUpDown);
			panel5.Controls.Add(updateIntervalPrintsLabel);
			panel5.Controls.Add(updateIntervalLabel);
			panel5.Controls.Add(printOutlinersCheckBox);
			panel5.Controls.Add(clearTradesTimerLabel);
			panel5.Location = new Point(4, 206);
			panel5.Margin = new Padding(2);
			panel5.Name = "panel5";
			panel5.Size = new Size(611, 77);
			panel5.TabIndex = 4;

			// scrollWheelSensitivityNumericUpDown
			scrollWheelSensitivityNumericUpDown.Location = new Point(415, 7);
			scrollWheelSensitivityNumericUpDown.Maximum = new decimal(new int[] {
				10000000,
				0,
				0,
				0});
			scrollWheelSensitivityNumericUpDown.Minimum = new decimal(new int[] {
				1,
				0,
				0,
				0});
			scrollWheelSensitivityNumericUpDown.Name = "scrollWheelSensitivityNumericUpDown";
			scrollWheelSensitivityNumericUpDown.Size = new Size(55, 20);
			scrollWheelSensitivityNumericUpDown.TabIndex = 13;
			scrollWheelSensitivityNumericUpDown.Value = new decimal(new int[] {
				5,
				0,
				0,
				0});

			scrollWheelSensitivityNumericUpDown.ValueChanged += scrollWheelSensitivityNumericUpDown_ValueChanged;

			// scrollWheelCellsLabel
			scrollWheelCellsLabel.AutoSize = true;
			scrollWheelCellsLabel.Location = new Point(476, 14);
			scrollWheelCellsLabel.Name = "scrollWheelCellsLabel";
			scrollWheelCellsLabel.Size = new Size(117, 13);
			scrollWheelCellsLabel.TabIndex = 12;
			scrollWheelCellsLabel.Text = "Scroll Wheel Sensitivity";

			// orderQtyStepLabel
			orderQtyStepLabel.AutoSize = true;
			orderQtyStepLabel.Location = new Point(476, 50);
			orderQtyStepLabel.Name = "orderQtyStepLabel";
			orderQtyStepLabel.Size = new Size(100, 13);
			orderQtyStepLabel.TabIndex = 11;
			orderQtyStepLabel.Text = "Order Quantity Step";

			// orderQtyStepNumericUpDown
			orderQtyStepNumericUpDown.Location = new Point(415, 43);
			orderQtyStepNumericUpDown.Maximum = new decimal(new int[] {
				10000000,
				0,
				0,
				0});
			orderQtyStepNumericUpDown.Minimum = new decimal(new int[] {
				1,
				0,
				0,
				0});
			orderQtyStepNumericUpDown.Name = "orderQtyStepNumericUpDown";
			orderQtyStepNumericUpDown.Size = new Size(55, 20);
			orderQtyStepNumericUpDown.TabIndex = 10;
			orderQtyStepNumericUpDown.Value = new decimal(new int[] {
				1,
				0,
				0,
				0});
			orderQtyStepNumericUpDown.ValueChanged += orderQtyStepNumericUpDown_ValueChanged;

			// updateIntervalPrintsNumericUpDown
			updateIntervalPrintsNumericUpDown.Location = new Point(226, 43);
			updateIntervalPrintsNumericUpDown.Margin = new Padding(2);
			updateIntervalPrintsNumericUpDown.Maximum = new decimal(new int[] {
				10000000,
				0,
				0,
				0});
			updateIntervalPrintsNumericUpDown.Minimum = new decimal(new int[] {
				1,
				0,
				0,
				0});
			updateIntervalPrintsNumericUpDown.Name = "updateIntervalPrintsNumericUpDown";
			updateIntervalPrintsNumericUpDown.Size = new Size(52, 20);
			updateIntervalPrintsNumericUpDown.TabIndex = 9;
			updateIntervalPrintsNumericUpDown.Value = new decimal(new int[] {
				20,
				0,
				0,
				0});
			updateIntervalPrintsNumericUpDown.ValueChanged += updateIntervalPrintsNumericUpDown_ValueChanged;
			updateIntervalPrintsNumericUpDown.KeyDown += JTDSParameters_KeyDown;
			updateIntervalPrintsNumericUpDown.KeyUp += JTDSParameters_KeyUp;

			// updateIntervalNumericUpDown
			updateIntervalNumericUpDown.Location = new Point(2, 43);
			updateIntervalNumericUpDown.Margin = new Padding(2);
			updateIntervalNumericUpDown.Maximum = new decimal(new int[] {
				2500000,
				0,
				0,
				0});
			updateIntervalNumericUpDown.Minimum = new decimal(new int[] {
				10,
				0,
				0,
				0});
			updateIntervalNumericUpDown.Name = "updateIntervalNumericUpDown";
			updateIntervalNumericUpDown.Size = new Size(59, 20);
			updateIntervalNumericUpDown.TabIndex = 8;
			updateIntervalNumericUpDown.Value = new decimal(new int[] {
				200,
				0,
				0,
				0});
			updateIntervalNumericUpDown.ValueChanged += updateIntervalNumericUpDown_ValueChanged;
			updateIntervalNumericUpDown.KeyDown += JTDSParameters_KeyDown;
			updateIntervalNumericUpDown.KeyUp += JTDSParameters_KeyUp;

			// clearLevelNumericUpDown
			clearLevelNumericUpDown.Location = new Point(3, 2);
			clearLevelNumericUpDown.Margin = new Padding(2);
			clearLevelNumericUpDown.Maximum = new decimal(new int[] {
				10000000,
				0,
				0,
				0});
			clearLevelNumericUpDown.Name = "clearLevelNumericUpDown";
			clearLevelNumericUpDown.Size = new Size(61, 20);
			clearLevelNumericUpDown.TabIndex = 7;
			clearLevelNumericUpDown.ValueChanged += clearLevelNumericUpDown_ValueChanged;
			clearLevelNumericUpDown.KeyDown += JTDSParameters_KeyDown;
			clearLevelNumericUpDown.KeyUp += JTDSParameters_KeyUp;

			// updateIntervalPrintsLabel
			updateIntervalPrintsLabel.AutoSize = true;
			updateIntervalPrintsLabel.Location = new Point(285, 50);
			updateIntervalPrintsLabel.Margin = new Padding(2, 0, 2, 0);
			updateIntervalPrintsLabel.Name = "updateIntervalPrintsLabel";
			updateIntervalPrintsLabel.Size = new Size(109, 13);
			updateIntervalPrintsLabel.TabIndex = 6;
			updateIntervalPrintsLabel.Text = "Update Interval Prints";

			// updateIntervalLabel
			updateIntervalLabel.AutoSize = true;
			updateIntervalLabel.Location = new Point(68, 50);
			updateIntervalLabel.Margin = new Padding(2, 0, 2, 0);
			updateIntervalLabel.Name = "updateIntervalLabel";
			updateIntervalLabel.Size = new Size(80, 13);
			updateIntervalLabel.TabIndex = 4;
			updateIntervalLabel.Text = "Update Interval";

			// printOutlinersCheckBox
			printOutlinersCheckBox.AutoSize = true;
			printOutlinersCheckBox.Location = new Point(226, 5);
			printOutlinersCheckBox.Margin = new Padding(2);
			printOutlinersCheckBox.Name = "printOutlinersCheckBox";
			printOutlinersCheckBox.Size = new Size(85, 17);
			printOutlinersCheckBox.TabIndex = 2;
			printOutlinersCheckBox.Text = "Print Outliers";
			printOutlinersCheckBox.UseVisualStyleBackColor = true;
			printOutlinersCheckBox.CheckedChanged += printOutlinersCheckBox_CheckedChanged;
			printOutlinersCheckBox.KeyDown += JTDSParameters_KeyDown;
			printOutlinersCheckBox.KeyUp += JTDSParameters_KeyUp;

			// clearTradesTimerLabel
			clearTradesTimerLabel.AutoSize = true;
			clearTradesTimerLabel.Location = new Point(68, 9);
			clearTradesTimerLabel.Margin = new Padding(2, 0, 2, 0);
			clearTradesTimerLabel.Name = "clearTradesTimerLabel";
			clearTradesTimerLabel.Size = new Size(134, 13);
			clearTradesTimerLabel.TabIndex = 1;
			clearTradesTimerLabel.Text = "Clear Trades Timer Interval";

			// panel4
			panel4.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
			panel4.BorderStyle = BorderStyle.FixedSingle;
			panel4.Controls.Add(orderColumnCheckBox);
			panel4.Controls.Add(volumeProfileCheckBox);
			panel4.Controls.Add(askCurrentColumnCheckBox);
			panel4.Controls.Add(askSnapshotColumnCheckBox);
			panel4.Controls.Add(askTotalColumnCheckBox);
			panel4.Controls.Add(bidCurrentColumnCheckBox);
			panel4.Controls.Add(bidSnapshotColumnCheckBox);
			panel4.Controls.Add(bidTotalColumnCheckBox);
			panel4.Controls.Add(alertColumnCheckBox);
			panel4.Location = new Point(4, 132);
			panel4.Margin = new Padding(2);
			panel4.Name = "panel4";
			panel4.Size = new Size(611, 70);
			panel4.TabIndex = 3;

			// orderColumnCheckBox
			orderColumnCheckBox.AutoSize = true;
			orderColumnCheckBox.Location = new Point(116, 2);
			orderColumnCheckBox.Name = "orderColumnCheckBox";
			orderColumnCheckBox.Size = new Size(90, 17);
			orderColumnCheckBox.TabIndex = 14;
			orderColumnCheckBox.Text = "Order Column";
			orderColumnCheckBox.UseVisualStyleBackColor = true;
			orderColumnCheckBox.CheckedChanged += orderColumnCheckBox_CheckedChanged;
			orderColumnCheckBox.KeyDown += JTDSParameters_KeyDown;
			orderColumnCheckBox.KeyUp += JTDSParameters_KeyUp;

			// volumeProfileCheckBox
			volumeProfileCheckBox.AutoSize = true;
			volumeProfileCheckBox.Location = new Point(249, 2);
			volumeProfileCheckBox.Margin = new Padding(2);
			volumeProfileCheckBox.Name = "volumeProfileCheckBox";
			volumeProfileCheckBox.Size = new Size(131, 17);
			volumeProfileCheckBox.TabIndex = 13;
			volumeProfileCheckBox.Text = "Volume Profile Column";
			volumeProfileCheckBox.UseVisualStyleBackColor = true;
			volumeProfileCheckBox.CheckedChanged += volumeProfileCheckBox_CheckedChanged;
			volumeProfileCheckBox.KeyDown += JTDSParameters_KeyDown;
			volumeProfileCheckBox.KeyUp += JTDSParameters_KeyUp;

			// askCurrentColumnCheckBox
			askCurrentColumnCheckBox.AutoSize = true;
			askCurrentColumnCheckBox.Location = new Point(249, 42);
			askCurrentColumnCheckBox.Margin = new Padding(2);
			askCurrentColumnCheckBox.Name = "askCurrentColumnCheckBox";
			askCurrentColumnCheckBox.Size = new Size(168, 17);
			askCurrentColumnCheckBox.TabIndex = 12;
			askCurrentColumnCheckBox.Text = "Current Trades At Ask Column";
			askCurrentColumnCheckBox.UseVisualStyleBackColor = true;
			askCurrentColumnCheckBox.CheckedChanged += askCurrentColumnCheckBox_CheckedChanged;
			askCurrentColumnCheckBox.KeyDown += JTDSParameters_KeyDown;
			askCurrentColumnCheckBox.KeyUp += JTDSParameters_KeyUp;

			// askSnapshotColumnCheckBox
			askSnapshotColumnCheckBox.AutoSize = true;
			askSnapshotColumnCheckBox.Location = new Point(116, 42);
			askSnapshotColumnCheckBox.Margin = new Padding(2);
			askSnapshotColumnCheckBox.Name = "askSnapshotColumnCheckBox";
			askSnapshotColumnCheckBox.Size = new Size(130, 17);
			askSnapshotColumnCheckBox.TabIndex = 10;
			askSnapshotColumnCheckBox.Text = "Ask Snapshot Column";
			askSnapshotColumnCheckBox.UseVisualStyleBackColor = true;
			askSnapshotColumnCheckBox.CheckedChanged += askSnapshotColumnCheckBox_CheckedChanged;
			askSnapshotColumnCheckBox.KeyDown += JTDSParameters_KeyDown;
			askSnapshotColumnCheckBox.KeyUp += JTDSParameters_KeyUp;

			// askTotalColumnCheckBox
			askTotalColumnCheckBox.AutoSize = true;
			askTotalColumnCheckBox.Location = new Point(4, 42);
			askTotalColumnCheckBox.Margin = new Padding(2);
			askTotalColumnCheckBox.Name = "askTotalColumnCheckBox";
			askTotalColumnCheckBox.Size = new Size(114, 17);
			askTotalColumnCheckBox.TabIndex = 9;
			askTotalColumnCheckBox.Text = "Ask Profile Column";
			askTotalColumnCheckBox.UseVisualStyleBackColor = true;
			askTotalColumnCheckBox.CheckedChanged += askTotalColumnCheckBox_CheckedChanged;
			askTotalColumnCheckBox.KeyDown += JTDSParameters_KeyDown;
			askTotalColumnCheckBox.KeyUp += JTDSParameters_KeyUp;

			// bidCurrentColumnCheckBox
			bidCurrentColumnCheckBox.AutoSize = true;
			bidCurrentColumnCheckBox.Location = new Point(249, 22);
			bidCurrentColumnCheckBox.Margin = new Padding(2);
			bidCurrentColumnCheckBox.Name = "bidCurrentColumnCheckBox";
			bidCurrentColumnCheckBox.Size = new Size(165, 17);
			bidCurrentColumnCheckBox.TabIndex = 5;
			bidCurrentColumnCheckBox.Text = "Current Trades At Bid Column";
			bidCurrentColumnCheckBox.UseVisualStyleBackColor = true;
			bidCurrentColumnCheckBox.CheckedChanged += bidCurrentColumnCheckBox_CheckedChanged;
			bidCurrentColumnCheckBox.KeyDown += JTDSParameters_KeyDown;
			bidCurrentColumnCheckBox.KeyUp += JTDSParameters_KeyUp;

			// bidSnapshotColumnCheckBox
			bidSnapshotColumnCheckBox.AutoSize = true;
			bidSnapshotColumnCheckBox.Location = new Point(116, 22);
			bidSnapshotColumnCheckBox.Margin = new Padding(2);
			bidSnapshotColumnCheckBox.Name = "bidSnapshotColumnCheckBox";
			bidSnapshotColumnCheckBox.Size = new Size(127, 17);
			bidSnapshotColumnCheckBox.TabIndex = 3;
			bidSnapshotColumnCheckBox.Text = "Bid Snapshot Column";
			bidSnapshotColumnCheckBox.UseVisualStyleBackColor = true;
			bidSnapshotColumnCheckBox.CheckedChanged += bidSnapshotColumnCheckBox_CheckedChanged;
			bidSnapshotColumnCheckBox.KeyDown += JTDSParameters_KeyDown;
			bidSnapshotColumnCheckBox.KeyUp += JTDSParameters_KeyUp;

			// bidTotalColumnCheckBox
			bidTotalColumnCheckBox.AutoSize = true;
			bidTotalColumnCheckBox.Location = new Point(4, 22);
			bidTotalColumnCheckBox.Margin = new Padding(2);
			bidTotalColumnCheckBox.Name = "bidTotalColumnCheckBox";
			bidTotalColumnCheckBox.Size = new Size(111, 17);
			bidTotalColumnCheckBox.TabIndex = 2;
			bidTotalColumnCheckBox.Text = "Bid Profile Column";
			bidTotalColumnCheckBox.UseVisualStyleBackColor = true;
			bidTotalColumnCheckBox.CheckedChanged += bidTotalColumnCheckBox_CheckedChanged;
			bidTotalColumnCheckBox.KeyDown += JTDSParameters_KeyDown;
			bidTotalColumnCheckBox.KeyUp += JTDSParameters_KeyUp;

			// alertColumnCheckBox
			alertColumnCheckBox.AutoSize = true;
			alertColumnCheckBox.Location = new Point(4, 2);
			alertColumnCheckBox.Margin = new Padding(2);
			alertColumnCheckBox.Name = "alertColumnCheckBox";
			alertColumnCheckBox.Size = new Size(85, 17);
			alertColumnCheckBox.TabIndex = 1;
			alertColumnCheckBox.Text = "Alert Column";
			alertColumnCheckBox.UseVisualStyleBackColor = true;
			alertColumnCheckBox.CheckedChanged += alertColumnCheckBox_CheckedChanged;
			alertColumnCheckBox.KeyDown += JTDSParameters_KeyDown;
			alertColumnCheckBox.KeyUp += JTDSParameters_KeyUp;

			// panel3
			panel3.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
			panel3.BorderStyle = BorderStyle.FixedSingle;
			panel3.Controls.Add(showDepthHistoryCheckBox);
			panel3.Controls.Add(resetBidAskProfilesCheckBox);
			panel3.Controls.Add(snapshotStyleLabel);
			panel3.Controls.Add(snapshotStyleComboBox);
			panel3.Controls.Add(snaphotFilterLabel);
			panel3.Controls.Add(snapshotFilterNumericUpDown);
			panel3.Controls.Add(snapshotDepthNumericUpDown);
			panel3.Controls.Add(marketDepthNumericUpDown);
			panel3.Controls.Add(snapshotDepthLabel);
			panel3.Controls.Add(marketDepthLabel);
			panel3.Location = new Point(4, 63);
			panel3.Margin = new Padding(2);
			panel3.Name = "panel3";
			panel3.Size = new Size(611, 65);
			panel3.TabIndex = 2;

			// showDepthHistoryCheckBox
			showDepthHistoryCheckBox.AutoSize = true;
			showDepthHistoryCheckBox.Location = new Point(415, 36);
			showDepthHistoryCheckBox.Name = "showDepthHistoryCheckBox";
			showDepthHistoryCheckBox.RightToLeft = RightToLeft.No;
			showDepthHistoryCheckBox.Size = new Size(120, 17);
			showDepthHistoryCheckBox.TabIndex = 33;
			showDepthHistoryCheckBox.Text = "Show Depth History";
			showDepthHistoryCheckBox.UseVisualStyleBackColor = true;
			showDepthHistoryCheckBox.CheckedChanged += showDepthHistoryCheckBox_CheckedChanged;

			// resetBidAskProfilesCheckBox
			resetBidAskProfilesCheckBox.AutoSize = true;
			resetBidAskProfilesCheckBox.Location = new Point(415, 2);
			resetBidAskProfilesCheckBox.Name = "resetBidAskProfilesCheckBox";
			resetBidAskProfilesCheckBox.Size = new Size(191, 17);
			resetBidAskProfilesCheckBox.TabIndex = 32;
			resetBidAskProfilesCheckBox.Text = "Reset Bid/Ask Profiles on New Bar";
			resetBidAskProfilesCheckBox.UseVisualStyleBackColor = true;
			resetBidAskProfilesCheckBox.CheckedChanged += resetBidAskProfilesCheckBox_CheckedChanged;

			// snapshotStyleLabel
			snapshotStyleLabel.AutoSize = true;
			snapshotStyleLabel.Location = new Point(293, 37);
			snapshotStyleLabel.Name = "snapshotStyleLabel";
			snapshotStyleLabel.Size = new Size(78, 13);
			snapshotStyleLabel.TabIndex = 31;
			snapshotStyleLabel.Text = "Snapshot Style";
			snapshotStyleLabel.Click += snapshotStyleLabel_Click;

			// snapshotStyleComboBox
			snapshotStyleComboBox.FormattingEnabled = true;
			snapshotStyleComboBox.Items.AddRange(new object[] {
				"Delta",
				"Original"});
			snapshotStyleComboBox.Location = new Point(226, 37);
			snapshotStyleComboBox.Name = "snapshotStyleComboBox";
			snapshotStyleComboBox.Size = new Size(62, 21);
			snapshotStyleComboBox.TabIndex = 30;
			snapshotStyleComboBox.Text = "Delta";
			snapshotStyleComboBox.SelectedIndexChanged += snapshotStyleComboBox_SelectedIndexChanged;
			snapshotStyleComboBox.KeyDown += JTDSParameters_KeyDown;
			snapshotStyleComboBox.KeyUp += JTDSParameters_KeyUp;

			// snaphotFilterLabel
			snaphotFilterLabel.AutoSize = true;
			snaphotFilterLabel.Location = new Point(69, 40);
			snaphotFilterLabel.Name = "snaphotFilterLabel";
			snaphotFilterLabel.Size = new Size(77, 13);
			snaphotFilterLabel.TabIndex = 29;
			snaphotFilterLabel.Text = "Snapshot Filter";

			// snapshotFilterNumericUpDown
			snapshotFilterNumericUpDown.Location = new Point(4, 40);
			snapshotFilterNumericUpDown.Maximum = new decimal(new int[] {
				1410065407,
				2,
				0,
				0});
			snapshotFilterNumericUpDown.Name = "snapshotFilterNumericUpDown";
			snapshotFilterNumericUpDown.Size = new Size(59, 20);
			snapshotFilterNumericUpDown.TabIndex = 28;
			snapshotFilterNumericUpDown.ValueChanged += snapshotFilterNumericUpDown_ValueChanged;
			snapshotFilterNumericUpDown.KeyDown += JTDSParameters_KeyDown;
			snapshotFilterNumericUpDown.KeyUp += JTDSParameters_KeyUp;

			// snapshotDepthNumericUpDown
			snapshotDepthNumericUpDown.Location = new Point(226, 3);
			snapshotDepthNumericUpDown.Margin = new Padding(2);
			snapshotDepthNumericUpDown.Maximum = new decimal(new int[] {
				20,
				0,
				0,
				0});
			snapshotDepthNumericUpDown.Minimum = new decimal(new int[] {
				1,
				0,
				0,
				0});
			snapshotDepthNumericUpDown.Name = "snapshotDepthNumericUpDown";
			snapshotDepthNumericUpDown.Size = new Size(62, 20);
			snapshotDepthNumericUpDown.TabIndex = 27;
			snapshotDepthNumericUpDown.Value = new decimal(new int[] {
				6,
				0,
				0,
				0});
			snapshotDepthNumericUpDown.ValueChanged += snapshotDepthNumericUpDown_ValueChanged;
			snapshotDepthNumericUpDown.KeyDown += JTDSParameters_KeyDown;
			snapshotDepthNumericUpDown.KeyUp += JTDSParameters_KeyUp;

			// marketDepthNumericUpDown
			marketDepthNumericUpDown.Location = new Point(4, 3);
			marketDepthNumericUpDown.Margin = new Padding(2);
			marketDepthNumericUpDown.Maximum = new decimal(new int[] {
				20,
				0,
				0,
				0});
			marketDepthNumericUpDown.Minimum = new decimal(new int[] {
				1,
				0,
				0,
				0});
			marketDepthNumericUpDown.Name = "marketDepthNumericUpDown";
			marketDepthNumericUpDown.Size = new Size(59, 20);
			marketDepthNumericUpDown.TabIndex = 26;
			marketDepthNumericUpDown.Value = new decimal(new int[] {
				10,
				0,
				0,
				0});
			marketDepthNumericUpDown.ValueChanged += marketDepthNumericUpDown_ValueChanged;
			marketDepthNumericUpDown.KeyDown += JTDSParameters_KeyDown;
			marketDepthNumericUpDown.KeyUp += JTDSParameters_KeyUp;

			// snapshotDepthLabel
			snapshotDepthLabel.AutoSize = true;
			snapshotDepthLabel.Location = new Point(293, 3);
			snapshotDepthLabel.Name = "snapshotDepthLabel";
			snapshotDepthLabel.Size = new Size(84, 13);
			snapshotDepthLabel.TabIndex = 25;
			snapshotDepthLabel.Text = "Snapshot Depth";

			// marketDepthLabel
			marketDepthLabel.AutoSize = true;
			marketDepthLabel.Location = new Point(68, 3);
			marketDepthLabel.Name = "marketDepthLabel";
			marketDepthLabel.Size = new Size(72, 13);
			marketDepthLabel.TabIndex = 23;
			marketDepthLabel.Text = "Market Depth";

			// panel1
			panel1.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
			panel1.BorderStyle = BorderStyle.FixedSingle;
			panel1.Controls.Add(eSignalModeCheckBox);
			panel1.Controls.Add(resetSessionCheckBox);
			panel1.Controls.Add(ticksBeforeAutoCenterNumericUpDown);
			panel1.Controls.Add(ticksBeforeAutoCenterLabel);
			panel1.Controls.Add(autoCenterCheckBox);
			panel1.Controls.Add(centerLineCheckBox);
			panel1.Controls.Add(alwaysOnTopCheckBox);
			panel1.Location = new Point(4, 2);
			panel1.Margin = new Padding(2);
			panel1.Name = "panel1";
			panel1.Size = new Size(611, 59);
			panel1.TabIndex = 0;

			// eSignalModeCheckBox
			eSignalModeCheckBox.AutoSize = true;
			eSignalModeCheckBox.Location = new Point(271, 3);
			eSignalModeCheckBox.Name = "eSignalModeCheckBox";
			eSignalModeCheckBox.Size = new Size(126, 17);
			eSignalModeCheckBox.TabIndex = 24;
			eSignalModeCheckBox.Text = "e Signal Equity Mode";
			eSignalModeCheckBox.UseVisualStyleBackColor = true;
			eSignalModeCheckBox.CheckedChanged += eSignalModeCheckBox_CheckedChanged;

			// resetSessionCheckBox
			resetSessionCheckBox.AutoSize = true;
			resetSessionCheckBox.Location = new Point(116, 3);
			resetSessionCheckBox.Name = "resetSessionCheckBox";
			resetSessionCheckBox.Size = new Size(134, 17);
			resetSessionCheckBox.TabIndex = 23;
			resetSessionCheckBox.Text = "Reset on New Session";
			resetSessionCheckBox.UseVisualStyleBackColor = true;
			resetSessionCheckBox.CheckedChanged += resetSessionCheckBox_CheckedChanged;
			resetSessionCheckBox.KeyDown += JTDSParameters_KeyDown;
			resetSessionCheckBox.KeyUp += JTDSParameters_KeyUp;

			// ticksBeforeAutoCenterNumericUpDown
			ticksBeforeAutoCenterNumericUpDown.Location = new Point(271, 25);
			ticksBeforeAutoCenterNumericUpDown.Margin = new Padding(2);
			ticksBeforeAutoCenterNumericUpDown.Maximum = new decimal(new int[] {
				10000,
				0,
				0,
				0});
			ticksBeforeAutoCenterNumericUpDown.Minimum = new decimal(new int[] {
				1,
				0,
				0,
				0});
			ticksBeforeAutoCenterNumericUpDown.Name = "ticksBeforeAutoCenterNumericUpDown";
			ticksBeforeAutoCenterNumericUpDown.Size = new Size(62, 20);
			ticksBeforeAutoCenterNumericUpDown.TabIndex = 22;
			ticksBeforeAutoCenterNumericUpDown.Value = new decimal(new int[] {
				10,
				0,
				0,
				0});
			ticksBeforeAutoCenterNumericUpDown.ValueChanged += ticksBeforeAutoCenterNumericUpDown_ValueChanged;
			ticksBeforeAutoCenterNumericUpDown.KeyDown += JTDSParameters_KeyDown;
			ticksBeforeAutoCenterNumericUpDown.KeyUp += JTDSParameters_KeyUp;

			// ticksBeforeAutoCenterLabel
			ticksBeforeAutoCenterLabel.AutoSize = true;
			ticksBeforeAutoCenterLabel.Location = new Point(338, 29);
			ticksBeforeAutoCenterLabel.Name = "ticksBeforeAutoCenterLabel";
			ticksBeforeAutoCenterLabel.Size = new Size(92, 13);
			ticksBeforeAutoCenterLabel.TabIndex = 21;
			ticksBeforeAutoCenterLabel.Text = "Auto Center Ticks";

			// autoCenterCheckBox
			autoCenterCheckBox.AutoSize = true;
			autoCenterCheckBox.Location = new Point(116, 28);
			autoCenterCheckBox.Name = "autoCenterCheckBox";
			autoCenterCheckBox.Size = new Size(82, 17);
			autoCenterCheckBox.TabIndex = 18;
			autoCenterCheckBox.Text = "Auto Center";
			autoCenterCheckBox.UseVisualStyleBackColor = true;
			autoCenterCheckBox.CheckedChanged += autoCenterCheckBox_CheckedChanged;
			autoCenterCheckBox.KeyDown += JTDSParameters_KeyDown;
			autoCenterCheckBox.KeyUp += JTDSParameters_KeyUp;

			// centerLineCheckBox
			centerLineCheckBox.AutoSize = true;
			centerLineCheckBox.Location = new Point(3, 27);
			centerLineCheckBox.Name = "centerLineCheckBox";
			centerLineCheckBox.Size = new Size(80, 17);
			centerLineCheckBox.TabIndex = 17;
			centerLineCheckBox.Text = "Center Line";
			centerLineCheckBox.UseVisualStyleBackColor = true;
			centerLineCheckBox.CheckedChanged += centerLineCheckBox_CheckedChanged;
			centerLineCheckBox.KeyDown += JTDSParameters_KeyDown;
			centerLineCheckBox.KeyUp += JTDSParameters_KeyUp;

			// alwaysOnTopCheckBox
			alwaysOnTopCheckBox.AutoSize = true;
			alwaysOnTopCheckBox.Location = new Point(3, 3);
			alwaysOnTopCheckBox.Name = "alwaysOnTopCheckBox";
			alwaysOnTopCheckBox.Size = new Size(98, 17);
			alwaysOnTopCheckBox.TabIndex = 16;
			alwaysOnTopCheckBox.Text = "Always On Top";
			alwaysOnTopCheckBox.UseVisualStyleBackColor = true;
			alwaysOnTopCheckBox.CheckedChanged += alwaysOnTopCheckBox_CheckedChanged;
			alwaysOnTopCheckBox.KeyDown += JTDSParameters_KeyDown;
			alwaysOnTopCheckBox.KeyUp += JTDSParameters_KeyUp;

			// tabControl1
			tabControl1.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
			tabControl1.Controls.Add(tabPage1);
			tabControl1.Controls.Add(tabPage2);
			tabControl1.Controls.Add(shortcutsTabPage);
			tabControl1.Controls.Add(largeOrderTabPage);
			tabControl1.Controls.Add(positionTabPage);
			tabControl1.Location = new Point(-2, 0);
			tabControl1.Margin = new Padding(2);
			tabControl1.Name = "tabControl1";
			tabControl1.SelectedIndex = 0;
			tabControl1.Size = new Size(630, 313);
			tabControl1.TabIndex = 0;
			tabControl1.Selecting += tabControl1_Selecting;
			tabControl1.KeyDown += JTDSParameters_KeyDown;
			tabControl1.KeyUp += JTDSParameters_KeyUp;

			// shortcutsTabPage
			shortcutsTabPage.Controls.Add(keysListView);
			shortcutsTabPage.Controls.Add(clearShortcutButton);
			shortcutsTabPage.Controls.Add(changeShortcutsButton);
			shortcutsTabPage.Location = new Point(4, 22);
		}
	}
}
