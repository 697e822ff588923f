namespace DorvoLor.Lib {
    public partial class MainForm : System.Windows.Forms.Form {
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Lib.MainForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.times = new System.Windows.Forms.ToolStripStatusLabel();
            this.TabControl = new System.Windows.Forms.TabControl();
            this.MainTab = new System.Windows.Forms.TabPage();
            this.priceGrid = new System.Windows.Forms.DataGridView();
            this.Price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VolPercent = new DorvoLor.Lib.DataGridViewProgressColumn();
            this.Muted = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.RightClickMenuStripMainGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ResetVPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SettingsTab = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.comboBoxSelectSoundProfile = new System.Windows.Forms.ComboBox();
            this.DorvoLorBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.DorvoLorSettingsClassBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.buttonNewProfile = new System.Windows.Forms.Button();
            this.buttonDeleteProfile = new System.Windows.Forms.Button();
            this.buttonSaveProfile = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.AdvancedHelpLabel = new System.Windows.Forms.Label();
            this.volumeTextCheck = new System.Windows.Forms.CheckBox();
            this.sideCheck = new System.Windows.Forms.CheckBox();
            this.maxVolumeBox = new System.Windows.Forms.NumericUpDown();
            this.alertCheck = new System.Windows.Forms.CheckBox();
            this.tickSoundCheck = new System.Windows.Forms.CheckBox();
            this.volumeProfileCheck = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.noteDurationBox = new System.Windows.Forms.TextBox();
            this.buttonSoundTestTab = new System.Windows.Forms.Button();
            this.grpboxPanSettings = new System.Windows.Forms.GroupBox();
            this.bidSoundBox = new System.Windows.Forms.ComboBox();
            this.askSoundBox = new System.Windows.Forms.ComboBox();
            this.StereoLeftLabel = new System.Windows.Forms.Label();
            this.StereoRightLabel = new System.Windows.Forms.Label();
            this.cbxUseStereoPitchPan = new System.Windows.Forms.CheckBox();
            this.rdoRightSpeakerSelected = new System.Windows.Forms.RadioButton();
            this.cbxAlwaysBuyRight = new System.Windows.Forms.CheckBox();
            this.rdoLeftSpeakerSelected = new System.Windows.Forms.RadioButton();
            this.SoundSettingsGroup = new System.Windows.Forms.GroupBox();
            this.LabelLeftAndRight = new System.Windows.Forms.Label();
            this.secondInstrumentBox = new System.Windows.Forms.ComboBox();
            this.numberNoteDuration = new System.Windows.Forms.NumericUpDown();
            this.SoundProfileNoteDurationLabel = new System.Windows.Forms.Label();
            this.autoCenterUpDown = new System.Windows.Forms.NumericUpDown();
            this.autoCenterCheckBox = new System.Windows.Forms.CheckBox();
            this.noteDurationUpDown = new System.Windows.Forms.NumericUpDown();
            this.SoundProfileTradeBidSoundLabel = new System.Windows.Forms.Label();
            this.SoundProfileTradeOfferSoundLabel = new System.Windows.Forms.Label();
            this.SoundProfileIntervalLabel = new System.Windows.Forms.Label();
            this.SoundProfileNoteLengthLabel = new System.Windows.Forms.Label();
            this.intervalBox = new System.Windows.Forms.ComboBox();
            this.instrumentBox = new System.Windows.Forms.ComboBox();
            this.percussionBox = new System.Windows.Forms.ComboBox();
            this.LabelSteroMix = new System.Windows.Forms.Label();
            this.LabelInstrument = new System.Windows.Forms.Label();
            this.UpdateTimeLabel = new System.Windows.Forms.GroupBox();
            this.volMidTrackBar = new System.Windows.Forms.TrackBar();
            this.maxSoundTrackBar = new System.Windows.Forms.TrackBar();
            this.minSoundTrackBar = new System.Windows.Forms.TrackBar();
            this.maxVolLabel = new System.Windows.Forms.Label();
            this.midVolLabel = new System.Windows.Forms.Label();
            this.minVolLabel = new System.Windows.Forms.Label();
            this.textBoxSoundProfileMaxVolumeThreshold = new System.Windows.Forms.TextBox();
            this.textBoxSoundProfileMidVolumeThreshold = new System.Windows.Forms.TextBox();
            this.textBoxSoundProfileMinVolumeThreshold = new System.Windows.Forms.TextBox();
            this.menuStrip1 = new System.Windows.Forms.ToolStrip();
            this.MuteButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.MainSettings = new System.Windows.Forms.ToolStripDropDownButton();
            this.AlwaysOnTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LogScrollCheckBox = new System.Windows.Forms.ToolStripMenuItem();
            this.FilterGridLogMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sideBySideMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.volumeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.WindowSettings = new System.Windows.Forms.ToolStripDropDownButton();
            this.AlwaysOnTopTrade = new System.Windows.Forms.ToolStripMenuItem();
            this.ShowChartMenuStripItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OptionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemLicense = new System.Windows.Forms.ToolStripMenuItem();
            this.AboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.PlayTestRandomTrade = new System.Windows.Forms.ToolStripButton();
            this.MainUpdateTimer = new System.Windows.Forms.Timer(this.components);
            this.logTimer = new System.Windows.Forms.Timer(this.components);
            this.DorvoLorSettingsClassBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.tradeWorker = new System.ComponentModel.BackgroundWorker();
            this.LinkerValidationWorker = new System.ComponentModel.BackgroundWorker();
            this.VolumeProgress = new System.Windows.Forms.DataGridViewImageColumn();
            this.TradeBid = new DorvoLor.Lib.DataGridViewProgressColumn();
            this.DayClosingPrice = new DorvoLor.Lib.DataGridViewProgressColumn();
            this.TradeAsk = new DorvoLor.Lib.DataGridViewProgressColumn();
            this.Bid = new DorvoLor.Lib.DataGridViewProgressColumn();
            this.Ask = new DorvoLor.Lib.DataGridViewProgressColumn();
            this.toolStripContainer1.BottomToolStripPanel.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.TabControl.SuspendLayout();
            this.MainTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.priceGrid)).BeginInit();
            this.RightClickMenuStripMainGrid.SuspendLayout();
            this.SettingsTab.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DorvoLorBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DorvoLorSettingsClassBindingSource)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.maxVolumeBox)).BeginInit();
            this.grpboxPanSettings.SuspendLayout();
            this.SoundSettingsGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numberNoteDuration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoCenterUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.noteDurationUpDown)).BeginInit();
            this.UpdateTimeLabel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.volMidTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxSoundTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minSoundTrackBar)).BeginInit();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DorvoLorSettingsClassBindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.BottomToolStripPanel
            // 
            this.toolStripContainer1.BottomToolStripPanel.Controls.Add(this.statusStrip1);
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.TabControl);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(261, 654);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = EncryptedStrings.DecodeString(1336640187);
            this.toolStripContainer1.Size = new System.Drawing.Size(261, 701);
            this.toolStripContainer1.TabIndex = 0;
            this.toolStripContainer1.Text = EncryptedStrings.DecodeString(1336640187);
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.menuStrip1);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel,
            this.times});
            this.statusStrip1.Location = new System.Drawing.Point(0, 0);
            this.statusStrip1.Name = EncryptedStrings.DecodeString(1336640835);
            this.statusStrip1.Size = new System.Drawing.Size(261, 22);
            this.statusStrip1.TabIndex = 1;
            // 
            // statusLabel
            // 
            this.statusLabel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.statusLabel.Name = EncryptedStrings.DecodeString(1336640852);
            this.statusLabel.Size = new System.Drawing.Size(138, 17);
            this.statusLabel.Text = EncryptedStrings.DecodeString(1336640069);
            // 
            // times
            // 
            this.times.Name = EncryptedStrings.DecodeString(1336640103);
            this.times.Size = new System.Drawing.Size(108, 17);
            this.times.Spring = true;
            this.times.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TabControl
            // 
            this.TabControl.Alignment = System.Windows.Forms.TabAlignment.Right;
            this.TabControl.Controls.Add(this.MainTab);
            this.TabControl.Controls.Add(this.SettingsTab);
            this.TabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabControl.Location = new System.Drawing.Point(0, 0);
            this.TabControl.Multiline = true;
            this.TabControl.Name = EncryptedStrings.DecodeString(1336640003);
            this.TabControl.SelectedIndex = 0;
            this.TabControl.Size = new System.Drawing.Size(261, 654);
            this.TabControl.TabIndex = 61;
            // 
            // MainTab
            // 
            this.MainTab.Controls.Add(this.priceGrid);
            this.MainTab.Location = new System.Drawing.Point(4, 4);
            this.MainTab.Name = EncryptedStrings.DecodeString(1336640018);
            this.MainTab.Padding = new System.Windows.Forms.Padding(3);
            this.MainTab.Size = new System.Drawing.Size(234, 646);
            this.MainTab.TabIndex = 0;
            this.MainTab.Text = EncryptedStrings.DecodeString(1336640035);
            this.MainTab.UseVisualStyleBackColor = true;
            // 
            // priceGrid
            // 
            this.priceGrid.AllowUserToAddRows = false;
            this.priceGrid.AllowUserToDeleteRows = false;
            this.priceGrid.AllowUserToOrderColumns = true;
            this.priceGrid.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(47)))), ((int)(((byte)(55)))));
            this.priceGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.priceGrid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleVertical;
            this.priceGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.priceGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Price,
            this.VolPercent,
            this.Muted});
            this.priceGrid.ContextMenuStrip = this.RightClickMenuStripMainGrid;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(47)))), ((int)(((byte)(55)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font(EncryptedStrings.DecodeString(1336668756), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.priceGrid.DefaultCellStyle = dataGridViewCellStyle1;
            this.priceGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.priceGrid.GridColor = System.Drawing.Color.DarkGray;
            this.priceGrid.Location = new System.Drawing.Point(3, 3);
            this.priceGrid.Name = EncryptedStrings.DecodeString(1336640062);
            this.priceGrid.RowHeadersVisible = false;
            this.priceGrid.Size = new System.Drawing.Size(228, 640);
            this.priceGrid.TabIndex = 59;
            this.priceGrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler((object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e) => {
                try {
                    if (((e.ColumnIndex >= 0) 
                                && ((e.Value != null) 
                                && (this.priceGrid.Columns[e.ColumnIndex].Name == EncryptedStrings.DecodeString(1336639649))))) {
                        double price;
                        bool parsed = double.TryParse(e.Value.ToString(), out price);
                        if (parsed) {
                            System.Text.StringBuilder formatted = new System.Text.StringBuilder();
                            double whole = System.Math.Truncate(price);
                            long fraction = System.Convert.ToInt64(((320 * System.Math.Abs((price - whole))) 
                                            - 0.0001));
                            string text = string.Empty;
                            if ((System.Math.Abs((this.priceStep - 0.03125)) < 1E-07)) {
                                fraction = (fraction / 10);
                                if ((fraction < 10)) {
                                    formatted.Append(whole.ToString());
                                    formatted.Append(EncryptedStrings.DecodeString(1336639537));
                                    formatted.Append(fraction.ToString());
                                }
                                else {
                                    formatted.Append(whole.ToString());
                                    formatted.Append('\'');
                                    formatted.Append(fraction.ToString());
                                }
                            }
                            else {
                                if (((System.Math.Abs((this.priceStep - 0.015625)) < 1E-07) 
                                            || (System.Math.Abs((this.priceStep - 0.0078125)) < 1E-07))) {
                                    if ((fraction < 10)) {
                                        formatted.Append(whole.ToString());
                                        formatted.Append(EncryptedStrings.DecodeString(1336640456));
                                        formatted.Append(fraction.ToString());
                                    }
                                    else {
                                        if ((fraction < 100)) {
                                            formatted.Append(whole.ToString());
                                            formatted.Append(EncryptedStrings.DecodeString(1336639537));
                                            formatted.Append(fraction.ToString());
                                        }
                                        else {
                                            formatted.Append(whole.ToString());
                                            formatted.Append('\'');
                                            formatted.Append(fraction.ToString());
                                        }
                                    }
                                }
                                else {
                                    formatted.Append(price.ToString());
                                    if ((this.PriceSeparator == 1)) {
                                        if ((formatted.ToString().Contains(".") != true)) {
                                            formatted.Append(EncryptedStrings.DecodeString(1336640450));
                                        }
                                        while ((formatted.ToString().Split(new char[] {
                                                        '.'})[1].Length < this.LevelTwoDisplayDigits)) {
                                            formatted.Append('0');
                                        }
                                    }
                                    else {
                                        if ((this.PriceSeparator == 2)) {
                                            if ((formatted.ToString().Contains(",") != true)) {
                                                formatted.Append(EncryptedStrings.DecodeString(1336640477));
                                            }
                                            while ((formatted.ToString().Split(new char[] {
                                                        ','})[1].Length < this.LevelTwoDisplayDigits)) {
                                                formatted.Append('0');
                                            }
                                        }
                                    }
                                }
                            }
                            if ((formatted.Length > this.options.PriceDigits)) {
                                text = formatted.ToString().Substring((formatted.Length - this.options.PriceDigits));
                            }
                            else {
                                text = formatted.ToString();
                            }
                            e.Value = text;
                            e.FormattingApplied = true;
                        }
                    }
                }
                catch (System.FormatException ) {
                    e.FormattingApplied = false;
                }
                catch (System.Exception ex) {
                    this.logger.AddLog(LogEntryType.Error, System.Reflection.MethodBase.GetCurrentMethod(), ex);
                }
            });
            this.priceGrid.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.NotifyColumnChanged);
            this.priceGrid.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler((object sender, System.Windows.Forms.DataGridViewColumnEventArgs e) => {
                this.OnSettingsChanged(new Lib.MainForm.SettingsChangedEventArgs(EncryptedStrings.DecodeString(1336639615)));
            });
            this.priceGrid.CurrentCellDirtyStateChanged += new System.EventHandler(this.CommitGridEdit);
            this.priceGrid.RowHeightChanged += new System.Windows.Forms.DataGridViewRowEventHandler((object sender, System.Windows.Forms.DataGridViewRowEventArgs e) => {
                try {
                    this.options.RowHeight = e.Row.Height;
                    foreach (System.Windows.Forms.DataGridViewRow row in this.priceGrid.Rows) {
                        row.Height = this.options.RowHeight;
                    }
                    this.priceGrid.RowTemplate.Height = this.options.RowHeight;
                    OnSettingsChanged(new Lib.MainForm.SettingsChangedEventArgs(string.Empty));
                }
                catch (System.Exception ex) {
                    this.logger.AddLog(LogEntryType.Error, System.Reflection.MethodBase.GetCurrentMethod(), ex);
                }
            });
            this.priceGrid.SelectionChanged += new System.EventHandler(this.ClearGridSelection);
            // 
            // Price
            // 
            this.Price.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Price.DataPropertyName = EncryptedStrings.DecodeString(1336640761);
            this.Price.HeaderText = EncryptedStrings.DecodeString(1336640761);
            this.Price.Name = EncryptedStrings.DecodeString(1336639649);
            this.Price.ReadOnly = true;
            this.Price.Width = 80;
            // 
            // VolPercent
            // 
            this.VolPercent.DataPropertyName = EncryptedStrings.DecodeString(1336640757);
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.NullValue = null;
            this.VolPercent.DefaultCellStyle = dataGridViewCellStyle2;
            this.VolPercent.HeaderText = EncryptedStrings.DecodeString(1336657892);
            this.VolPercent.Name = EncryptedStrings.DecodeString(1336643010);
            this.VolPercent.ProgressBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.VolPercent.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // Muted
            // 
            this.Muted.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader;
            this.Muted.DataPropertyName = EncryptedStrings.DecodeString(1336640645);
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.NullValue = false;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.OrangeRed;
            this.Muted.DefaultCellStyle = dataGridViewCellStyle3;
            this.Muted.HeaderText = "";
            this.Muted.Name = EncryptedStrings.DecodeString(1336639520);
            this.Muted.ToolTipText = EncryptedStrings.DecodeString(1336643025);
            this.Muted.Width = 5;
            // 
            // RightClickMenuStripMainGrid
            // 
            this.RightClickMenuStripMainGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ResetVPToolStripMenuItem});
            this.RightClickMenuStripMainGrid.Name = EncryptedStrings.DecodeString(1336643067);
            this.RightClickMenuStripMainGrid.Size = new System.Drawing.Size(139, 26);
            // 
            // ResetVPToolStripMenuItem
            // 
            this.ResetVPToolStripMenuItem.Name = EncryptedStrings.DecodeString(1336642948);
            this.ResetVPToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
            this.ResetVPToolStripMenuItem.Text = EncryptedStrings.DecodeString(1336643000);
            this.ResetVPToolStripMenuItem.Click += new System.EventHandler((object sender, System.EventArgs e) => {
                try {
                    this.ResetVP();
                }
                catch (System.Exception ex) {
                    this.logger.AddLog(LogEntryType.Error, System.Reflection.MethodBase.GetCurrentMethod(), ex);
                }
            });
            // 
            // SettingsTab
            // 
            this.SettingsTab.AutoScroll = true;
            this.SettingsTab.BackColor = System.Drawing.Color.WhiteSmoke;
            this.SettingsTab.Controls.Add(this.groupBox2);
            this.SettingsTab.Controls.Add(this.groupBox3);
            this.SettingsTab.Controls.Add(this.buttonSoundTestTab);
            this.SettingsTab.Controls.Add(this.grpboxPanSettings);
            this.SettingsTab.Controls.Add(this.SoundSettingsGroup);
            this.SettingsTab.Controls.Add(this.UpdateTimeLabel);
            this.SettingsTab.Location = new System.Drawing.Point(4, 4);
            this.SettingsTab.Name = EncryptedStrings.DecodeString(1336642892);
            this.SettingsTab.Padding = new System.Windows.Forms.Padding(3);
            this.SettingsTab.Size = new System.Drawing.Size(234, 646);
            this.SettingsTab.TabIndex = 1;
            this.SettingsTab.Text = EncryptedStrings.DecodeString(1336642909);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.comboBoxSelectSoundProfile);
            this.groupBox2.Controls.Add(this.buttonNewProfile);
            this.groupBox2.Controls.Add(this.buttonDeleteProfile);
            this.groupBox2.Controls.Add(this.buttonSaveProfile);
            this.groupBox2.Location = new System.Drawing.Point(8, 6);
            this.groupBox2.Name = EncryptedStrings.DecodeString(1336642920);
            this.groupBox2.Size = new System.Drawing.Size(217, 75);
            this.groupBox2.TabIndex = 77;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = EncryptedStrings.DecodeString(1336642936);
            // 
            // comboBoxSelectSoundProfile
            // 
            // The bound property and member names are hidden strings; without their text the
            // binding cannot be made, and only it is skipped.
            try {
                this.comboBoxSelectSoundProfile.DataBindings.Add(new System.Windows.Forms.Binding(EncryptedStrings.DecodeString(1336642825), this.DorvoLorBindingSource, EncryptedStrings.DecodeString(1336642818), true));
            }
            catch (System.ArgumentException ex) {
                this.logger.AddLog(LogEntryType.Debug, System.Reflection.MethodBase.GetCurrentMethod(), ex);
            }
            this.comboBoxSelectSoundProfile.FormattingEnabled = true;
            this.comboBoxSelectSoundProfile.Location = new System.Drawing.Point(12, 17);
            this.comboBoxSelectSoundProfile.Name = EncryptedStrings.DecodeString(1336642839);
            this.comboBoxSelectSoundProfile.Size = new System.Drawing.Size(191, 21);
            this.comboBoxSelectSoundProfile.TabIndex = 75;
            this.comboBoxSelectSoundProfile.SelectedValueChanged += new System.EventHandler(this.HandleSettingsNameChanged);
            this.comboBoxSelectSoundProfile.MouseClick += new System.Windows.Forms.MouseEventHandler((object sender, System.Windows.Forms.MouseEventArgs e) => {
                try {
                    this.RefreshSettingsList();
                }
                catch (System.Exception ex) {
                    this.logger.AddLog(LogEntryType.Error, System.Reflection.MethodBase.GetCurrentMethod(), ex);
                }
            });
            // 
            // DorvoLorBindingSource
            // 
            this.DorvoLorBindingSource.DataMember = EncryptedStrings.DecodeString(1336642876);
            this.DorvoLorBindingSource.DataSource = this.DorvoLorSettingsClassBindingSource;
            // 
            // DorvoLorSettingsClassBindingSource
            // 
            this.DorvoLorSettingsClassBindingSource.DataSource = typeof(SettingsHandler.DorvoLorSettingsClass);
            // 
            // buttonNewProfile
            // 
            this.buttonNewProfile.Location = new System.Drawing.Point(140, 44);
            this.buttonNewProfile.Name = EncryptedStrings.DecodeString(1336642753);
            this.buttonNewProfile.Size = new System.Drawing.Size(62, 23);
            this.buttonNewProfile.TabIndex = 73;
            this.buttonNewProfile.Text = EncryptedStrings.DecodeString(1336669058);
            this.buttonNewProfile.UseVisualStyleBackColor = true;
            this.buttonNewProfile.Click += new System.EventHandler(this.SaveCurrentSettingsAs);
            // 
            // buttonDeleteProfile
            // 
            this.buttonDeleteProfile.Location = new System.Drawing.Point(76, 44);
            this.buttonDeleteProfile.Name = EncryptedStrings.DecodeString(1336642770);
            this.buttonDeleteProfile.Size = new System.Drawing.Size(62, 23);
            this.buttonDeleteProfile.TabIndex = 74;
            this.buttonDeleteProfile.Text = EncryptedStrings.DecodeString(1336640305);
            this.buttonDeleteProfile.UseVisualStyleBackColor = true;
            this.buttonDeleteProfile.Click += new System.EventHandler(this.DeleteSelectedSettings);
            // 
            // buttonSaveProfile
            // 
            this.buttonSaveProfile.Location = new System.Drawing.Point(12, 44);
            this.buttonSaveProfile.Name = EncryptedStrings.DecodeString(1336642791);
            this.buttonSaveProfile.Size = new System.Drawing.Size(62, 23);
            this.buttonSaveProfile.TabIndex = 72;
            this.buttonSaveProfile.Text = EncryptedStrings.DecodeString(1336642806);
            this.buttonSaveProfile.UseVisualStyleBackColor = true;
            this.buttonSaveProfile.Click += new System.EventHandler((object sender, System.EventArgs e) => {
                try {
                    Lib.MainForm.SettingsMatchContext match = new Lib.MainForm.SettingsMatchContext();
                    SettingsHandler.DorvoLorSettingsClass savedSettings = SettingsHandler.OpenSettingsFromXml();
                    match.Collection = SettingsHandler.GetSettingsCollection(this);
                    int index = savedSettings.SettingsList.FindIndex(new System.Predicate<SettingsHandler.SettingsCollection>(match.Matches));
                    if ((index != -1)) {
                        savedSettings.SettingsList[index] = match.Collection;
                    }
                    SettingsHandler.SaveSettingsToXml(savedSettings);
                }
                catch (System.Exception ex) {
                    this.logger.AddLog(LogEntryType.Error, System.Reflection.MethodBase.GetCurrentMethod(), ex);
                }
            });
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.AdvancedHelpLabel);
            this.groupBox3.Controls.Add(this.volumeTextCheck);
            this.groupBox3.Controls.Add(this.sideCheck);
            this.groupBox3.Controls.Add(this.maxVolumeBox);
            this.groupBox3.Controls.Add(this.alertCheck);
            this.groupBox3.Controls.Add(this.tickSoundCheck);
            this.groupBox3.Controls.Add(this.volumeProfileCheck);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.noteDurationBox);
            this.groupBox3.Location = new System.Drawing.Point(8, 469);
            this.groupBox3.Name = EncryptedStrings.DecodeString(1336642691);
            this.groupBox3.Size = new System.Drawing.Size(217, 127);
            this.groupBox3.TabIndex = 71;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = EncryptedStrings.DecodeString(1336642707);
            // 
            // AdvancedHelpLabel
            // 
            this.AdvancedHelpLabel.AutoSize = true;
            this.AdvancedHelpLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.AdvancedHelpLabel.Font = new System.Drawing.Font(EncryptedStrings.DecodeString(1336668756), 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AdvancedHelpLabel.ForeColor = System.Drawing.Color.RoyalBlue;
            this.AdvancedHelpLabel.Location = new System.Drawing.Point(195, 13);
            this.AdvancedHelpLabel.Name = EncryptedStrings.DecodeString(1336642720);
            this.AdvancedHelpLabel.Size = new System.Drawing.Size(20, 24);
            this.AdvancedHelpLabel.TabIndex = 75;
            this.AdvancedHelpLabel.Text = EncryptedStrings.DecodeString(1336642632);
            this.AdvancedHelpLabel.Click += new System.EventHandler(this.LabelAdvancedHelpClick);
            // 
            // volumeTextCheck
            // 
            this.volumeTextCheck.AutoSize = true;
            this.volumeTextCheck.Location = new System.Drawing.Point(4, 96);
            this.volumeTextCheck.Name = EncryptedStrings.DecodeString(1336642624);
            this.volumeTextCheck.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.volumeTextCheck.Size = new System.Drawing.Size(113, 17);
            this.volumeTextCheck.TabIndex = 73;
            this.volumeTextCheck.Text = EncryptedStrings.DecodeString(1336642669);
            this.volumeTextCheck.UseVisualStyleBackColor = true;
            this.volumeTextCheck.CheckedChanged += new System.EventHandler((object sender, System.EventArgs e) => {
                try {
                    if (this.volumeTextCheck.Checked) {
                        this.AggregateVolumeEnabled = true;
                        this.noteDurationBox.Enabled = true;
                    }
                    else {
                        this.noteDurationBox.Enabled = false;
                        this.AggregateVolumeEnabled = false;
                    }
                    this.OnSettingsChanged(new Lib.MainForm.SettingsChangedEventArgs(string.Empty));
                }
                catch (System.Exception ex) {
                    this.logger.AddLog(LogEntryType.Error, System.Reflection.MethodBase.GetCurrentMethod(), ex);
                }
            });
            // 
            // sideCheck
            // 
            this.sideCheck.AutoSize = true;
            this.sideCheck.Location = new System.Drawing.Point(4, 77);
            this.sideCheck.Name = EncryptedStrings.DecodeString(1336642674);
            this.sideCheck.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.sideCheck.Size = new System.Drawing.Size(119, 17);
            this.sideCheck.TabIndex = 69;
            this.sideCheck.Text = EncryptedStrings.DecodeString(1336642588);
            this.sideCheck.UseVisualStyleBackColor = true;
            this.sideCheck.CheckedChanged += new System.EventHandler(this.HandleBidAskPitchToggled);
            // 
            // maxVolumeBox
            // 
            this.maxVolumeBox.Location = new System.Drawing.Point(131, 38);
            this.maxVolumeBox.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.maxVolumeBox.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.maxVolumeBox.Name = EncryptedStrings.DecodeString(1336642599);
            this.maxVolumeBox.Size = new System.Drawing.Size(51, 20);
            this.maxVolumeBox.TabIndex = 66;
            this.maxVolumeBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maxVolumeBox.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.maxVolumeBox.ValueChanged += new System.EventHandler(this.HandleTimeWindowChanged);
            // 
            // alertCheck
            // 
            this.alertCheck.AutoSize = true;
            this.alertCheck.Location = new System.Drawing.Point(4, 39);
            this.alertCheck.Name = EncryptedStrings.DecodeString(1336643532);
            this.alertCheck.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.alertCheck.Size = new System.Drawing.Size(124, 17);
            this.alertCheck.TabIndex = 69;
            this.alertCheck.Text = EncryptedStrings.DecodeString(1336643561);
            this.alertCheck.UseVisualStyleBackColor = true;
            this.alertCheck.CheckedChanged += new System.EventHandler((object sender, System.EventArgs e) => {
                try {
                    this.currentVolume = 0;
                    if (this.alertCheck.Checked) {
                        this.VolumeInTimeEnabled = true;
                        this.volumeProfileCheck.Checked = false;
                        this.tickSoundCheck.Checked = false;
                        this.maxVolumeBox.Enabled = true;
                    }
                    else {
                        this.VolumeInTimeEnabled = false;
                        this.maxVolumeBox.Enabled = false;
                    }
                    this.OnSettingsChanged(new Lib.MainForm.SettingsChangedEventArgs(string.Empty));
                }
                catch (System.Exception ex) {
                    this.logger.AddLog(LogEntryType.Error, System.Reflection.MethodBase.GetCurrentMethod(), ex);
                }
            });
            // 
            // tickSoundCheck
            // 
            this.tickSoundCheck.AutoSize = true;
            this.tickSoundCheck.Location = new System.Drawing.Point(4, 58);
            this.tickSoundCheck.Name = EncryptedStrings.DecodeString(1336643570);
            this.tickSoundCheck.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tickSoundCheck.Size = new System.Drawing.Size(122, 17);
            this.tickSoundCheck.TabIndex = 72;
            this.tickSoundCheck.Text = EncryptedStrings.DecodeString(1336643484);
            this.tickSoundCheck.UseVisualStyleBackColor = true;
            this.tickSoundCheck.CheckedChanged += new System.EventHandler(this.HandleSmartVolumeToggled);
            // 
            // volumeProfileCheck
            // 
            this.volumeProfileCheck.AutoSize = true;
            this.volumeProfileCheck.Location = new System.Drawing.Point(4, 20);
            this.volumeProfileCheck.Name = EncryptedStrings.DecodeString(1336643495);
            this.volumeProfileCheck.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.volumeProfileCheck.Size = new System.Drawing.Size(100, 17);
            this.volumeProfileCheck.TabIndex = 68;
            this.volumeProfileCheck.Text = EncryptedStrings.DecodeString(1336643395);
            this.volumeProfileCheck.UseVisualStyleBackColor = true;
            this.volumeProfileCheck.CheckedChanged += new System.EventHandler(this.HandleVolumeAtPriceToggled);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 71);
            this.label7.Name = EncryptedStrings.DecodeString(1336643433);
            this.label7.Size = new System.Drawing.Size(0, 13);
            this.label7.TabIndex = 69;
            // 
            // noteDurationBox
            // 
            this.noteDurationBox.Location = new System.Drawing.Point(131, 93);
            this.noteDurationBox.Name = EncryptedStrings.DecodeString(1336643431);
            this.noteDurationBox.Size = new System.Drawing.Size(61, 20);
            this.noteDurationBox.TabIndex = 70;
            this.noteDurationBox.Text = EncryptedStrings.DecodeString(1336643329);
            this.noteDurationBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HandleNumericKeyPress);
            this.noteDurationBox.Validated += new System.EventHandler(this.HandleAggregateVolumeChanged);
            // 
            // buttonSoundTestTab
            // 
            this.buttonSoundTestTab.Image = ((System.Drawing.Image)(IconProvider.GetImage()));
            this.buttonSoundTestTab.Location = new System.Drawing.Point(193, 602);
            this.buttonSoundTestTab.Name = EncryptedStrings.DecodeString(1336671712);
            this.buttonSoundTestTab.Size = new System.Drawing.Size(32, 31);
            this.buttonSoundTestTab.TabIndex = 34;
            this.buttonSoundTestTab.UseVisualStyleBackColor = true;
            this.buttonSoundTestTab.Click += new System.EventHandler(this.UpdateSpeakerIcons);
            // 
            // grpboxPanSettings
            // 
            this.grpboxPanSettings.Controls.Add(this.bidSoundBox);
            this.grpboxPanSettings.Controls.Add(this.askSoundBox);
            this.grpboxPanSettings.Controls.Add(this.StereoLeftLabel);
            this.grpboxPanSettings.Controls.Add(this.StereoRightLabel);
            this.grpboxPanSettings.Controls.Add(this.cbxUseStereoPitchPan);
            this.grpboxPanSettings.Controls.Add(this.rdoRightSpeakerSelected);
            this.grpboxPanSettings.Controls.Add(this.cbxAlwaysBuyRight);
            this.grpboxPanSettings.Controls.Add(this.rdoLeftSpeakerSelected);
            this.grpboxPanSettings.Location = new System.Drawing.Point(8, 268);
            this.grpboxPanSettings.Name = EncryptedStrings.DecodeString(1336643355);
            this.grpboxPanSettings.Size = new System.Drawing.Size(218, 81);
            this.grpboxPanSettings.TabIndex = 65;
            this.grpboxPanSettings.TabStop = false;
            this.grpboxPanSettings.Text = EncryptedStrings.DecodeString(1336643371);
            // 
            // bidSoundBox
            // 
            this.bidSoundBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.bidSoundBox.FormattingEnabled = true;
            this.bidSoundBox.Location = new System.Drawing.Point(157, 27);
            this.bidSoundBox.Name = EncryptedStrings.DecodeString(1336643377);
            this.bidSoundBox.Size = new System.Drawing.Size(50, 21);
            this.bidSoundBox.TabIndex = 65;
            this.bidSoundBox.SelectedIndexChanged += new System.EventHandler(this.HandleRightSpeakerChanged);
            // 
            // askSoundBox
            // 
            this.askSoundBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.askSoundBox.FormattingEnabled = true;
            this.askSoundBox.Location = new System.Drawing.Point(104, 27);
            this.askSoundBox.Name = EncryptedStrings.DecodeString(1336643290);
            this.askSoundBox.Size = new System.Drawing.Size(51, 21);
            this.askSoundBox.TabIndex = 64;
            this.askSoundBox.SelectedIndexChanged += new System.EventHandler((object sender, System.EventArgs e) => {
                try {
                    this.LeftSpeaker = ((string)(this.askSoundBox.SelectedItem));
                    this.ApplySpeakerMapping();
                    this.OnSettingsChanged(new Lib.MainForm.SettingsChangedEventArgs(string.Empty));
                }
                catch (System.Exception ex) {
                    this.logger.AddLog(LogEntryType.Error, System.Reflection.MethodBase.GetCurrentMethod(), ex);
                }
            });
            // 
            // StereoLeftLabel
            // 
            this.StereoLeftLabel.AutoSize = true;
            this.StereoLeftLabel.Font = new System.Drawing.Font(EncryptedStrings.DecodeString(1336668756), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StereoLeftLabel.Location = new System.Drawing.Point(175, 11);
            this.StereoLeftLabel.Name = EncryptedStrings.DecodeString(1336643300);
            this.StereoLeftLabel.Size = new System.Drawing.Size(16, 13);
            this.StereoLeftLabel.TabIndex = 67;
            this.StereoLeftLabel.Text = EncryptedStrings.DecodeString(1336670190);
            // 
            // StereoRightLabel
            // 
            this.StereoRightLabel.AutoSize = true;
            this.StereoRightLabel.Font = new System.Drawing.Font(EncryptedStrings.DecodeString(1336668756), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StereoRightLabel.Location = new System.Drawing.Point(123, 11);
            this.StereoRightLabel.Name = EncryptedStrings.DecodeString(1336643314);
            this.StereoRightLabel.Size = new System.Drawing.Size(14, 13);
            this.StereoRightLabel.TabIndex = 66;
            this.StereoRightLabel.Text = EncryptedStrings.DecodeString(1336669246);
            // 
            // cbxUseStereoPitchPan
            // 
            this.cbxUseStereoPitchPan.AutoSize = true;
            this.cbxUseStereoPitchPan.Location = new System.Drawing.Point(7, 29);
            this.cbxUseStereoPitchPan.Name = EncryptedStrings.DecodeString(1336643200);
            this.cbxUseStereoPitchPan.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cbxUseStereoPitchPan.Size = new System.Drawing.Size(88, 17);
            this.cbxUseStereoPitchPan.TabIndex = 59;
            this.cbxUseStereoPitchPan.Text = EncryptedStrings.DecodeString(1336643223);
            this.cbxUseStereoPitchPan.UseVisualStyleBackColor = true;
            this.cbxUseStereoPitchPan.CheckedChanged += new System.EventHandler((object sender, System.EventArgs e) => {
                try {
                    if (this.cbxUseStereoPitchPan.Checked) {
                        this.cbxAlwaysBuyRight.Checked = false;
                        this.StereoSelected = true;
                        this.askSoundBox.Enabled = true;
                        this.bidSoundBox.Enabled = true;
                        this.ScheduleEventTune(5);
                    }
                    else {
                        if (this.outputDevice.IsOpen) {
                            this.outputDevice.SendControlChange(this.primaryChannel, Midi.Control.Pan, 63);
                        }
                        this.askSoundBox.Enabled = false;
                        this.bidSoundBox.Enabled = false;
                        this.StereoSelected = false;
                    }
                    this.ApplySpeakerMapping();
                    this.OnSettingsChanged(new Lib.MainForm.SettingsChangedEventArgs(string.Empty));
                }
                catch (System.Exception ex) {
                    this.logger.AddLog(LogEntryType.Error, System.Reflection.MethodBase.GetCurrentMethod(), ex);
                }
            });
            // 
            // rdoRightSpeakerSelected
            // 
            this.rdoRightSpeakerSelected.AutoSize = true;
            this.rdoRightSpeakerSelected.Enabled = false;
            this.rdoRightSpeakerSelected.Location = new System.Drawing.Point(158, 52);
            this.rdoRightSpeakerSelected.Name = EncryptedStrings.DecodeString(1336643259);
            this.rdoRightSpeakerSelected.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.rdoRightSpeakerSelected.Size = new System.Drawing.Size(33, 17);
            this.rdoRightSpeakerSelected.TabIndex = 62;
            this.rdoRightSpeakerSelected.TabStop = true;
            this.rdoRightSpeakerSelected.Text = EncryptedStrings.DecodeString(1336670190);
            this.rdoRightSpeakerSelected.UseVisualStyleBackColor = true;
            this.rdoRightSpeakerSelected.CheckedChanged += new System.EventHandler((object sender, System.EventArgs e) => {
                try {
                    if (((int)this.primaryChannel >= 0)) {
                        this.outputDevice.SendControlChange(this.primaryChannel, Midi.Control.Pan, 127);
                        this.outputDevice.SendControlChange(this.secondaryChannel, Midi.Control.Pan, 127);
                    }
                    if (this.rdoRightSpeakerSelected.Checked) {
                        this.LeftSpeakerSelected = false;
                        if (((int)this.secondaryChannel > -1)) {
                            this.SendNoteMessage(this.secondaryChannel, Midi.Pitch.C4, this.highVolume, false);
                        }
                    }
                    else {
                        this.LeftSpeakerSelected = true;
                    }
                    this.OnSettingsChanged(new Lib.MainForm.SettingsChangedEventArgs(string.Empty));
                }
                catch (System.Exception ex) {
                    this.logger.AddLog(LogEntryType.Error, System.Reflection.MethodBase.GetCurrentMethod(), ex);
                }
            });
            // 
            // cbxAlwaysBuyRight
            // 
            this.cbxAlwaysBuyRight.AutoSize = true;
            this.cbxAlwaysBuyRight.Location = new System.Drawing.Point(9, 52);
            this.cbxAlwaysBuyRight.Name = EncryptedStrings.DecodeString(1336643136);
            this.cbxAlwaysBuyRight.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cbxAlwaysBuyRight.Size = new System.Drawing.Size(86, 17);
            this.cbxAlwaysBuyRight.TabIndex = 60;
            this.cbxAlwaysBuyRight.Text = EncryptedStrings.DecodeString(1336643157);
            this.cbxAlwaysBuyRight.UseVisualStyleBackColor = true;
            this.cbxAlwaysBuyRight.CheckedChanged += new System.EventHandler(this.HandleMonoToggled);
            // 
            // rdoLeftSpeakerSelected
            // 
            this.rdoLeftSpeakerSelected.AutoSize = true;
            this.rdoLeftSpeakerSelected.Enabled = false;
            this.rdoLeftSpeakerSelected.Location = new System.Drawing.Point(121, 52);
            this.rdoLeftSpeakerSelected.Name = EncryptedStrings.DecodeString(1336643175);
            this.rdoLeftSpeakerSelected.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.rdoLeftSpeakerSelected.Size = new System.Drawing.Size(31, 17);
            this.rdoLeftSpeakerSelected.TabIndex = 61;
            this.rdoLeftSpeakerSelected.TabStop = true;
            this.rdoLeftSpeakerSelected.Text = EncryptedStrings.DecodeString(1336669246);
            this.rdoLeftSpeakerSelected.UseVisualStyleBackColor = true;
            this.rdoLeftSpeakerSelected.CheckedChanged += new System.EventHandler((object sender, System.EventArgs e) => {
                try {
                    if (((int)this.primaryChannel >= 0)) {
                        this.outputDevice.SendControlChange(this.primaryChannel, Midi.Control.Pan, 0);
                        this.outputDevice.SendControlChange(this.secondaryChannel, Midi.Control.Pan, 0);
                    }
                    if (this.rdoLeftSpeakerSelected.Checked) {
                        this.LeftSpeakerSelected = true;
                        if (((int)this.primaryChannel > -1)) {
                            this.SendNoteMessage(this.primaryChannel, Midi.Pitch.C4, this.highVolume, false);
                        }
                    }
                    else {
                        this.LeftSpeakerSelected = false;
                    }
                    this.OnSettingsChanged(new Lib.MainForm.SettingsChangedEventArgs(string.Empty));
                }
                catch (System.Exception ex) {
                    this.logger.AddLog(LogEntryType.Error, System.Reflection.MethodBase.GetCurrentMethod(), ex);
                }
            });
            // 
            // SoundSettingsGroup
            // 
            this.SoundSettingsGroup.Controls.Add(this.LabelLeftAndRight);
            this.SoundSettingsGroup.Controls.Add(this.secondInstrumentBox);
            this.SoundSettingsGroup.Controls.Add(this.numberNoteDuration);
            this.SoundSettingsGroup.Controls.Add(this.SoundProfileNoteDurationLabel);
            this.SoundSettingsGroup.Controls.Add(this.autoCenterUpDown);
            this.SoundSettingsGroup.Controls.Add(this.autoCenterCheckBox);
            this.SoundSettingsGroup.Controls.Add(this.noteDurationUpDown);
            this.SoundSettingsGroup.Controls.Add(this.SoundProfileTradeBidSoundLabel);
            this.SoundSettingsGroup.Controls.Add(this.SoundProfileTradeOfferSoundLabel);
            this.SoundSettingsGroup.Controls.Add(this.SoundProfileIntervalLabel);
            this.SoundSettingsGroup.Controls.Add(this.SoundProfileNoteLengthLabel);
            this.SoundSettingsGroup.Controls.Add(this.intervalBox);
            this.SoundSettingsGroup.Controls.Add(this.instrumentBox);
            this.SoundSettingsGroup.Controls.Add(this.percussionBox);
            this.SoundSettingsGroup.Controls.Add(this.LabelSteroMix);
            this.SoundSettingsGroup.Controls.Add(this.LabelInstrument);
            this.SoundSettingsGroup.Location = new System.Drawing.Point(8, 83);
            this.SoundSettingsGroup.Name = EncryptedStrings.DecodeString(1336643085);
            this.SoundSettingsGroup.Size = new System.Drawing.Size(218, 183);
            this.SoundSettingsGroup.TabIndex = 66;
            this.SoundSettingsGroup.TabStop = false;
            this.SoundSettingsGroup.Text = EncryptedStrings.DecodeString(1336643101);
            // 
            // LabelLeftAndRight
            // 
            this.LabelLeftAndRight.AutoSize = true;
            this.LabelLeftAndRight.Location = new System.Drawing.Point(136, 21);
            this.LabelLeftAndRight.Name = EncryptedStrings.DecodeString(1336643118);
            this.LabelLeftAndRight.Size = new System.Drawing.Size(59, 13);
            this.LabelLeftAndRight.TabIndex = 70;
            this.LabelLeftAndRight.Text = EncryptedStrings.DecodeString(1336643132);
            // 
            // secondInstrumentBox
            // 
            this.secondInstrumentBox.DropDownWidth = 104;
            this.secondInstrumentBox.FormattingEnabled = true;
            this.secondInstrumentBox.Location = new System.Drawing.Point(113, 38);
            this.secondInstrumentBox.Name = EncryptedStrings.DecodeString(1336641996);
            this.secondInstrumentBox.Size = new System.Drawing.Size(102, 21);
            this.secondInstrumentBox.TabIndex = 69;
            this.secondInstrumentBox.SelectedIndexChanged += new System.EventHandler(this.OnInstrumentSelected);
            // 
            // numberNoteDuration
            // 
            this.numberNoteDuration.Location = new System.Drawing.Point(157, 130);
            this.numberNoteDuration.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numberNoteDuration.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numberNoteDuration.Name = EncryptedStrings.DecodeString(1336642005);
            this.numberNoteDuration.Size = new System.Drawing.Size(51, 20);
            this.numberNoteDuration.TabIndex = 66;
            this.numberNoteDuration.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numberNoteDuration.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numberNoteDuration.ValueChanged += new System.EventHandler(this.HandleAlertDurationChanged);
            // 
            // SoundProfileNoteDurationLabel
            // 
            this.SoundProfileNoteDurationLabel.AutoSize = true;
            this.SoundProfileNoteDurationLabel.Location = new System.Drawing.Point(119, 159);
            this.SoundProfileNoteDurationLabel.Name = EncryptedStrings.DecodeString(1336667384);
            this.SoundProfileNoteDurationLabel.Size = new System.Drawing.Size(33, 13);
            this.SoundProfileNoteDurationLabel.TabIndex = 65;
            this.SoundProfileNoteDurationLabel.Text = EncryptedStrings.DecodeString(1336642047);
            // 
            // autoCenterUpDown
            // 
            this.autoCenterUpDown.Location = new System.Drawing.Point(157, 155);
            this.autoCenterUpDown.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.autoCenterUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.autoCenterUpDown.Name = EncryptedStrings.DecodeString(1336641931);
            this.autoCenterUpDown.Size = new System.Drawing.Size(51, 20);
            this.autoCenterUpDown.TabIndex = 64;
            this.autoCenterUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.autoCenterUpDown.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.autoCenterUpDown.ValueChanged += new System.EventHandler(this.HandleAutoCenterChanged);
            // 
            // autoCenterCheckBox
            // 
            this.autoCenterCheckBox.AutoSize = true;
            this.autoCenterCheckBox.Location = new System.Drawing.Point(7, 158);
            this.autoCenterCheckBox.Name = EncryptedStrings.DecodeString(1336641943);
            this.autoCenterCheckBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.autoCenterCheckBox.Size = new System.Drawing.Size(106, 17);
            this.autoCenterCheckBox.TabIndex = 63;
            this.autoCenterCheckBox.Text = EncryptedStrings.DecodeString(1336641982);
            this.autoCenterCheckBox.UseVisualStyleBackColor = true;
            this.autoCenterCheckBox.CheckedChanged += new System.EventHandler(this.HandleAutoCenterToggled);
            // 
            // noteDurationUpDown
            // 
            this.noteDurationUpDown.Location = new System.Drawing.Point(101, 130);
            this.noteDurationUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.noteDurationUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.noteDurationUpDown.Name = EncryptedStrings.DecodeString(1336641862);
            this.noteDurationUpDown.Size = new System.Drawing.Size(51, 20);
            this.noteDurationUpDown.TabIndex = 48;
            this.noteDurationUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.noteDurationUpDown.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.noteDurationUpDown.ValueChanged += new System.EventHandler((object sender, System.EventArgs e) => {
                try {
                    this.NoteDuration = ((int)(this.noteDurationUpDown.Value));
                    this.SendNoteMessage(this.primaryChannel, Midi.Pitch.C4, this.highVolume, false);
                    this.OnSettingsChanged(new Lib.MainForm.SettingsChangedEventArgs(string.Empty));
                }
                catch (System.Exception ex) {
                    this.logger.AddLog(LogEntryType.Error, System.Reflection.MethodBase.GetCurrentMethod(), ex);
                }
            });
            // 
            // SoundProfileTradeBidSoundLabel
            // 
            this.SoundProfileTradeBidSoundLabel.AutoSize = true;
            this.SoundProfileTradeBidSoundLabel.Location = new System.Drawing.Point(4, 67);
            this.SoundProfileTradeBidSoundLabel.Name = EncryptedStrings.DecodeString(1336667152);
            this.SoundProfileTradeBidSoundLabel.Size = new System.Drawing.Size(62, 13);
            this.SoundProfileTradeBidSoundLabel.TabIndex = 56;
            this.SoundProfileTradeBidSoundLabel.Text = EncryptedStrings.DecodeString(1336641889);
            // 
            // SoundProfileTradeOfferSoundLabel
            // 
            this.SoundProfileTradeOfferSoundLabel.AutoSize = true;
            this.SoundProfileTradeOfferSoundLabel.Location = new System.Drawing.Point(30, 21);
            this.SoundProfileTradeOfferSoundLabel.Name = EncryptedStrings.DecodeString(1336667427);
            this.SoundProfileTradeOfferSoundLabel.Size = new System.Drawing.Size(56, 13);
            this.SoundProfileTradeOfferSoundLabel.TabIndex = 55;
            this.SoundProfileTradeOfferSoundLabel.Text = EncryptedStrings.DecodeString(1336641907);
            // 
            // SoundProfileIntervalLabel
            // 
            this.SoundProfileIntervalLabel.AutoSize = true;
            this.SoundProfileIntervalLabel.Location = new System.Drawing.Point(4, 97);
            this.SoundProfileIntervalLabel.Name = EncryptedStrings.DecodeString(1336667303);
            this.SoundProfileIntervalLabel.Size = new System.Drawing.Size(69, 13);
            this.SoundProfileIntervalLabel.TabIndex = 54;
            this.SoundProfileIntervalLabel.Text = EncryptedStrings.DecodeString(1336641795);
            // 
            // SoundProfileNoteLengthLabel
            // 
            this.SoundProfileNoteLengthLabel.AutoSize = true;
            this.SoundProfileNoteLengthLabel.Location = new System.Drawing.Point(4, 132);
            this.SoundProfileNoteLengthLabel.Name = EncryptedStrings.DecodeString(1336667471);
            this.SoundProfileNoteLengthLabel.Size = new System.Drawing.Size(93, 13);
            this.SoundProfileNoteLengthLabel.TabIndex = 49;
            this.SoundProfileNoteLengthLabel.Text = EncryptedStrings.DecodeString(1336641814);
            // 
            // intervalBox
            // 
            this.intervalBox.FormattingEnabled = true;
            this.intervalBox.Location = new System.Drawing.Point(94, 89);
            this.intervalBox.Name = EncryptedStrings.DecodeString(1336641840);
            this.intervalBox.Size = new System.Drawing.Size(121, 21);
            this.intervalBox.TabIndex = 53;
            this.intervalBox.SelectedIndexChanged += new System.EventHandler(this.OnIntervalSelected);
            // 
            // instrumentBox
            // 
            this.instrumentBox.DropDownWidth = 104;
            this.instrumentBox.FormattingEnabled = true;
            this.instrumentBox.Location = new System.Drawing.Point(4, 38);
            this.instrumentBox.Name = EncryptedStrings.DecodeString(1336641757);
            this.instrumentBox.Size = new System.Drawing.Size(106, 21);
            this.instrumentBox.TabIndex = 52;
            this.instrumentBox.SelectedIndexChanged += new System.EventHandler((object sender, System.EventArgs e) => {
                try {
                    if ((((int)this.primaryChannel >= 0) 
                                && this.outputDevice.IsOpen)) {
                        if ((this.instrumentBox.SelectedIndex != this.primaryProgram)) {
                            this.SwapChannel(0);
                        }
                        this.outputDevice.SendNoteOff(this.primaryChannel, this.basePitch, 0);
                        this.outputDevice.SendProgramChange(this.primaryChannel, ((Midi.Instrument)(this.instrumentBox.SelectedIndex)));
                    }
                    if ((this.instrumentBox != null)) {
                        this.TradeBidSound = ((string)(this.instrumentBox.SelectedItem));
                        this.primaryProgram = this.instrumentBox.SelectedIndex;
                        this.ScheduleEventTune(3);
                    }
                    this.OnSettingsChanged(new Lib.MainForm.SettingsChangedEventArgs(string.Empty));
                }
                catch (System.Exception ex) {
                    this.logger.AddLog(LogEntryType.Error, System.Reflection.MethodBase.GetCurrentMethod(), ex);
                }
            });
            // 
            // percussionBox
            // 
            this.percussionBox.FormattingEnabled = true;
            this.percussionBox.Location = new System.Drawing.Point(94, 64);
            this.percussionBox.Name = EncryptedStrings.DecodeString(1336641762);
            this.percussionBox.Size = new System.Drawing.Size(121, 21);
            this.percussionBox.TabIndex = 57;
            this.percussionBox.SelectedIndexChanged += new System.EventHandler(this.OnAlertSoundSelected);
            // 
            // LabelSteroMix
            // 
            this.LabelSteroMix.AutoSize = true;
            this.LabelSteroMix.Location = new System.Drawing.Point(167, 114);
            this.LabelSteroMix.Name = EncryptedStrings.DecodeString(1336641677);
            this.LabelSteroMix.Size = new System.Drawing.Size(28, 13);
            this.LabelSteroMix.TabIndex = 68;
            this.LabelSteroMix.Text = EncryptedStrings.DecodeString(1336640645);
            // 
            // LabelInstrument
            // 
            this.LabelInstrument.AutoSize = true;
            this.LabelInstrument.Location = new System.Drawing.Point(114, 114);
            this.LabelInstrument.Name = EncryptedStrings.DecodeString(1336667188);
            this.LabelInstrument.Size = new System.Drawing.Size(35, 13);
            this.LabelInstrument.TabIndex = 67;
            this.LabelInstrument.Text = EncryptedStrings.DecodeString(1336641688);
            // 
            // UpdateTimeLabel
            // 
            this.UpdateTimeLabel.Controls.Add(this.volMidTrackBar);
            this.UpdateTimeLabel.Controls.Add(this.maxSoundTrackBar);
            this.UpdateTimeLabel.Controls.Add(this.minSoundTrackBar);
            this.UpdateTimeLabel.Controls.Add(this.maxVolLabel);
            this.UpdateTimeLabel.Controls.Add(this.midVolLabel);
            this.UpdateTimeLabel.Controls.Add(this.minVolLabel);
            this.UpdateTimeLabel.Controls.Add(this.textBoxSoundProfileMaxVolumeThreshold);
            this.UpdateTimeLabel.Controls.Add(this.textBoxSoundProfileMidVolumeThreshold);
            this.UpdateTimeLabel.Controls.Add(this.textBoxSoundProfileMinVolumeThreshold);
            this.UpdateTimeLabel.Location = new System.Drawing.Point(8, 351);
            this.UpdateTimeLabel.Name = EncryptedStrings.DecodeString(1336641684);
            this.UpdateTimeLabel.Size = new System.Drawing.Size(217, 112);
            this.UpdateTimeLabel.TabIndex = 68;
            this.UpdateTimeLabel.TabStop = false;
            this.UpdateTimeLabel.Text = EncryptedStrings.DecodeString(1336641700);
            // 
            // volMidTrackBar
            // 
            this.volMidTrackBar.AutoSize = false;
            this.volMidTrackBar.LargeChange = 20;
            this.volMidTrackBar.Location = new System.Drawing.Point(134, 29);
            this.volMidTrackBar.Maximum = 127;
            this.volMidTrackBar.Name = EncryptedStrings.DecodeString(1336641601);
            this.volMidTrackBar.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.volMidTrackBar.Size = new System.Drawing.Size(77, 20);
            this.volMidTrackBar.TabIndex = 71;
            this.volMidTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.volMidTrackBar.Value = 127;
            this.volMidTrackBar.ValueChanged += new System.EventHandler(this.HandleMinSoundVolumeChanged);
            // 
            // maxSoundTrackBar
            // 
            this.maxSoundTrackBar.AutoSize = false;
            this.maxSoundTrackBar.LargeChange = 20;
            this.maxSoundTrackBar.Location = new System.Drawing.Point(134, 55);
            this.maxSoundTrackBar.Maximum = 127;
            this.maxSoundTrackBar.Name = EncryptedStrings.DecodeString(1336641641);
            this.maxSoundTrackBar.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.maxSoundTrackBar.Size = new System.Drawing.Size(77, 20);
            this.maxSoundTrackBar.TabIndex = 70;
            this.maxSoundTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.maxSoundTrackBar.Value = 127;
            this.maxSoundTrackBar.ValueChanged += new System.EventHandler(this.HandleMidSoundVolumeChanged);
            // 
            // minSoundTrackBar
            // 
            this.minSoundTrackBar.AutoSize = false;
            this.minSoundTrackBar.LargeChange = 20;
            this.minSoundTrackBar.Location = new System.Drawing.Point(134, 81);
            this.minSoundTrackBar.Maximum = 127;
            this.minSoundTrackBar.Name = EncryptedStrings.DecodeString(1336641649);
            this.minSoundTrackBar.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.minSoundTrackBar.Size = new System.Drawing.Size(77, 20);
            this.minSoundTrackBar.TabIndex = 33;
            this.minSoundTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.minSoundTrackBar.Value = 127;
            this.minSoundTrackBar.ValueChanged += new System.EventHandler((object sender, System.EventArgs e) => {
                try {
                    this.MaxSoundVol = this.minSoundTrackBar.Value;
                    this.SendNoteMessage(this.primaryChannel, Midi.Pitch.C4, this.MaxSoundVol, false);
                    this.defaultVolume = System.Math.Max(this.MinSoundVol, System.Math.Max(this.MidSoundVol, this.MaxSoundVol));
                    this.OnSettingsChanged(new Lib.MainForm.SettingsChangedEventArgs(string.Empty));
                }
                catch (System.Exception ex) {
                    this.logger.AddLog(LogEntryType.Error, System.Reflection.MethodBase.GetCurrentMethod(), ex);
                }
            });
            // 
            // maxVolLabel
            // 
            this.maxVolLabel.AutoSize = true;
            this.maxVolLabel.Location = new System.Drawing.Point(6, 84);
            this.maxVolLabel.Name = EncryptedStrings.DecodeString(1336641561);
            this.maxVolLabel.Size = new System.Drawing.Size(51, 13);
            this.maxVolLabel.TabIndex = 59;
            this.maxVolLabel.Text = EncryptedStrings.DecodeString(1336641559);
            // 
            // midVolLabel
            // 
            this.midVolLabel.AutoSize = true;
            this.midVolLabel.Location = new System.Drawing.Point(6, 58);
            this.midVolLabel.Name = EncryptedStrings.DecodeString(1336641573);
            this.midVolLabel.Size = new System.Drawing.Size(38, 13);
            this.midVolLabel.TabIndex = 59;
            this.midVolLabel.Text = EncryptedStrings.DecodeString(1336641584);
            // 
            // minVolLabel
            // 
            this.minVolLabel.AutoSize = true;
            this.minVolLabel.Location = new System.Drawing.Point(6, 32);
            this.minVolLabel.Name = EncryptedStrings.DecodeString(1336642511);
            this.minVolLabel.Size = new System.Drawing.Size(48, 13);
            this.minVolLabel.TabIndex = 59;
            this.minVolLabel.Text = EncryptedStrings.DecodeString(1336642522);
            // 
            // textBoxSoundProfileMaxVolumeThreshold
            // 
            this.textBoxSoundProfileMaxVolumeThreshold.Location = new System.Drawing.Point(76, 81);
            this.textBoxSoundProfileMaxVolumeThreshold.Name = EncryptedStrings.DecodeString(1336642536);
            this.textBoxSoundProfileMaxVolumeThreshold.Size = new System.Drawing.Size(61, 20);
            this.textBoxSoundProfileMaxVolumeThreshold.TabIndex = 67;
            this.textBoxSoundProfileMaxVolumeThreshold.Text = EncryptedStrings.DecodeString(1336643329);
            this.textBoxSoundProfileMaxVolumeThreshold.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HandleNumericKeyPress);
            this.textBoxSoundProfileMaxVolumeThreshold.Validated += new System.EventHandler(this.HandleMaxVolumeChanged);
            // 
            // textBoxSoundProfileMidVolumeThreshold
            // 
            this.textBoxSoundProfileMidVolumeThreshold.Location = new System.Drawing.Point(76, 55);
            this.textBoxSoundProfileMidVolumeThreshold.Name = EncryptedStrings.DecodeString(1336642545);
            this.textBoxSoundProfileMidVolumeThreshold.Size = new System.Drawing.Size(61, 20);
            this.textBoxSoundProfileMidVolumeThreshold.TabIndex = 67;
            this.textBoxSoundProfileMidVolumeThreshold.Text = EncryptedStrings.DecodeString(1336642438);
            this.textBoxSoundProfileMidVolumeThreshold.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HandleNumericKeyPress);
            this.textBoxSoundProfileMidVolumeThreshold.Validated += new System.EventHandler((object sender, System.EventArgs e) => {
                try {
                    this.MidVol = System.Convert.ToInt32(this.textBoxSoundProfileMidVolumeThreshold.Text);
                    if ((System.Convert.ToInt32(this.textBoxSoundProfileMidVolumeThreshold.Text) < this.MinVol)) {
                        this.textBoxSoundProfileMinVolumeThreshold.Text = System.Convert.ToString(this.MidVol);
                        this.MinVol = this.MidVol;
                    }
                    if ((System.Convert.ToInt32(this.textBoxSoundProfileMidVolumeThreshold.Text) > this.MaxVol)) {
                        this.textBoxSoundProfileMaxVolumeThreshold.Text = System.Convert.ToString(this.MidVol);
                        this.MaxVol = this.MidVol;
                    }
                    int testVolume = ((int)(System.Math.Round(((double)(this.MaxSoundVol / 2)), 0)));
                    this.SendNoteMessage(this.primaryChannel, Midi.Pitch.C4, testVolume, false);
                    this.OnSettingsChanged(new Lib.MainForm.SettingsChangedEventArgs(string.Empty));
                }
                catch (System.Exception ex) {
                    this.logger.AddLog(LogEntryType.Error, System.Reflection.MethodBase.GetCurrentMethod(), ex);
                }
            });
            // 
            // textBoxSoundProfileMinVolumeThreshold
            // 
            this.textBoxSoundProfileMinVolumeThreshold.Location = new System.Drawing.Point(76, 29);
            this.textBoxSoundProfileMinVolumeThreshold.Name = EncryptedStrings.DecodeString(1336642448);
            this.textBoxSoundProfileMinVolumeThreshold.Size = new System.Drawing.Size(61, 20);
            this.textBoxSoundProfileMinVolumeThreshold.TabIndex = 67;
            this.textBoxSoundProfileMinVolumeThreshold.Text = EncryptedStrings.DecodeString(1336656841);
            this.textBoxSoundProfileMinVolumeThreshold.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HandleNumericKeyPress);
            this.textBoxSoundProfileMinVolumeThreshold.Validated += new System.EventHandler((object sender, System.EventArgs e) => {
                try {
                    this.MinVol = System.Convert.ToInt32(this.textBoxSoundProfileMinVolumeThreshold.Text);
                    if ((System.Convert.ToInt32(this.textBoxSoundProfileMinVolumeThreshold.Text) > this.MidVol)) {
                        this.textBoxSoundProfileMidVolumeThreshold.Text = System.Convert.ToString(this.MinVol);
                        this.MidVol = this.MinVol;
                    }
                    if ((System.Convert.ToInt32(this.textBoxSoundProfileMinVolumeThreshold.Text) > this.MaxVol)) {
                        this.textBoxSoundProfileMaxVolumeThreshold.Text = System.Convert.ToString(this.MinVol);
                        this.MaxVol = this.MinVol;
                    }
                    int testVolume = ((int)(System.Math.Round(((double)(this.MaxSoundVol / 3)), 0)));
                    this.SendNoteMessage(this.primaryChannel, Midi.Pitch.C4, testVolume, false);
                    this.OnSettingsChanged(new Lib.MainForm.SettingsChangedEventArgs(string.Empty));
                }
                catch (System.Exception ex) {
                    this.logger.AddLog(LogEntryType.Error, System.Reflection.MethodBase.GetCurrentMethod(), ex);
                }
            });
            // 
            // menuStrip1
            // 
            this.menuStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MuteButton,
            this.toolStripSeparator3,
            this.MainSettings,
            this.toolStripSeparator7,
            this.WindowSettings,
            this.toolStripSeparator2,
            this.PlayTestRandomTrade});
            this.menuStrip1.Location = new System.Drawing.Point(3, 0);
            this.menuStrip1.Name = EncryptedStrings.DecodeString(1336642489);
            this.menuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.menuStrip1.Size = new System.Drawing.Size(198, 25);
            this.menuStrip1.TabIndex = 0;
            // 
            // MuteButton
            // 
            this.MuteButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.MuteButton.Image = ((System.Drawing.Image)(IconProvider.GetImage()));
            this.MuteButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MuteButton.Name = EncryptedStrings.DecodeString(1336642376);
            this.MuteButton.Size = new System.Drawing.Size(23, 22);
            this.MuteButton.Text = EncryptedStrings.DecodeString(1336642376);
            this.MuteButton.Click += new System.EventHandler((object sender, System.EventArgs e) => {
                try {
                    this.MuteButtonClick();
                }
                catch (System.Exception ex) {
                    this.logger.AddLog(LogEntryType.Error, System.Reflection.MethodBase.GetCurrentMethod(), ex);
                }
            });
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = EncryptedStrings.DecodeString(1336670912);
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // MainSettings
            // 
            this.MainSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.MainSettings.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AlwaysOnTopMenuItem,
            this.LogScrollCheckBox,
            this.FilterGridLogMenuItem,
            this.sideBySideMenuItem,
            this.volumeMenuItem});
            this.MainSettings.Image = ((System.Drawing.Image)(resources.GetObject(EncryptedStrings.DecodeString(1336642385))));
            this.MainSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MainSettings.Name = EncryptedStrings.DecodeString(1336642420);
            this.MainSettings.Size = new System.Drawing.Size(54, 22);
            this.MainSettings.Text = EncryptedStrings.DecodeString(1336642325);
            // 
            // AlwaysOnTopMenuItem
            // 
            this.AlwaysOnTopMenuItem.Checked = true;
            this.AlwaysOnTopMenuItem.CheckOnClick = true;
            this.AlwaysOnTopMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.AlwaysOnTopMenuItem.Name = EncryptedStrings.DecodeString(1336642337);
            this.AlwaysOnTopMenuItem.Size = new System.Drawing.Size(172, 22);
            this.AlwaysOnTopMenuItem.Text = EncryptedStrings.DecodeString(1336642242);
            this.AlwaysOnTopMenuItem.CheckStateChanged += new System.EventHandler(this.ResetVolumesOnToggle);
            // 
            // LogScrollCheckBox
            // 
            this.LogScrollCheckBox.Checked = true;
            this.LogScrollCheckBox.CheckOnClick = true;
            this.LogScrollCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.LogScrollCheckBox.Name = EncryptedStrings.DecodeString(1336642263);
            this.LogScrollCheckBox.Size = new System.Drawing.Size(172, 22);
            this.LogScrollCheckBox.Text = EncryptedStrings.DecodeString(1336642293);
            this.LogScrollCheckBox.CheckStateChanged += new System.EventHandler(this.ToggleColumnHighlight);
            // 
            // FilterGridLogMenuItem
            // 
            this.FilterGridLogMenuItem.CheckOnClick = true;
            this.FilterGridLogMenuItem.Name = EncryptedStrings.DecodeString(1336642176);
            this.FilterGridLogMenuItem.Size = new System.Drawing.Size(172, 22);
            this.FilterGridLogMenuItem.Text = EncryptedStrings.DecodeString(1336642215);
            this.FilterGridLogMenuItem.CheckStateChanged += new System.EventHandler((object sender, System.EventArgs e) => {
                try {
                    if (this.FilterGridLogMenuItem.Checked) {
                        this.isVariableMode = true;
                        this.textBoxSoundProfileMinVolumeThreshold.Enabled = true;
                        this.textBoxSoundProfileMidVolumeThreshold.Enabled = true;
                        this.textBoxSoundProfileMaxVolumeThreshold.Enabled = true;
                        this.volumeProfileCheck.Enabled = true;
                        this.alertCheck.Enabled = true;
                        this.tickSoundCheck.Enabled = true;
                        this.maxVolumeBox.Enabled = true;
                    }
                    else {
                        this.isVariableMode = false;
                        this.textBoxSoundProfileMinVolumeThreshold.Enabled = false;
                        this.textBoxSoundProfileMidVolumeThreshold.Enabled = false;
                        this.textBoxSoundProfileMaxVolumeThreshold.Enabled = false;
                        this.volumeProfileCheck.Enabled = false;
                        this.alertCheck.Enabled = false;
                        this.tickSoundCheck.Enabled = false;
                        this.maxVolumeBox.Enabled = false;
                    }
                    this.OnSettingsChanged(new Lib.MainForm.SettingsChangedEventArgs(string.Empty));
                }
                catch (System.Exception ex) {
                    this.logger.AddLog(LogEntryType.Error, System.Reflection.MethodBase.GetCurrentMethod(), ex);
                }
            });
            // 
            // sideBySideMenuItem
            // 
            this.sideBySideMenuItem.CheckOnClick = true;
            this.sideBySideMenuItem.Name = EncryptedStrings.DecodeString(1336642122);
            this.sideBySideMenuItem.Size = new System.Drawing.Size(172, 22);
            this.sideBySideMenuItem.Text = EncryptedStrings.DecodeString(1336642147);
            this.sideBySideMenuItem.CheckStateChanged += new System.EventHandler(this.OnAfiCheckedChanged);
            // 
            // volumeMenuItem
            // 
            this.volumeMenuItem.CheckOnClick = true;
            this.volumeMenuItem.Name = EncryptedStrings.DecodeString(1336642059);
            this.volumeMenuItem.Size = new System.Drawing.Size(172, 22);
            this.volumeMenuItem.Text = EncryptedStrings.DecodeString(1336642081);
            this.volumeMenuItem.CheckStateChanged += new System.EventHandler((object sender, System.EventArgs e) => {
                try {
                    if (this.volumeMenuItem.Checked) {
                        this.notesOnChange = true;
                    }
                    else {
                        this.notesOnChange = false;
                    }
                    this.OnSettingsChanged(new Lib.MainForm.SettingsChangedEventArgs(string.Empty));
                }
                catch (System.Exception ex) {
                    this.logger.AddLog(LogEntryType.Error, System.Reflection.MethodBase.GetCurrentMethod(), ex);
                }
            });
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = EncryptedStrings.DecodeString(1336671217);
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // WindowSettings
            // 
            this.WindowSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.WindowSettings.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AlwaysOnTopTrade,
            this.ShowChartMenuStripItem,
            this.OptionsToolStripMenuItem,
            this.ToolStripMenuItemLicense,
            this.AboutToolStripMenuItem});
            this.WindowSettings.Image = ((System.Drawing.Image)(resources.GetObject(EncryptedStrings.DecodeString(1336645065))));
            this.WindowSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.WindowSettings.Name = EncryptedStrings.DecodeString(1336645099);
            this.WindowSettings.Size = new System.Drawing.Size(45, 22);
            this.WindowSettings.Text = EncryptedStrings.DecodeString(1336645111);
            // 
            // AlwaysOnTopTrade
            // 
            this.AlwaysOnTopTrade.CheckOnClick = true;
            this.AlwaysOnTopTrade.Name = EncryptedStrings.DecodeString(1336644992);
            this.AlwaysOnTopTrade.Size = new System.Drawing.Size(154, 22);
            this.AlwaysOnTopTrade.Text = EncryptedStrings.DecodeString(1336645029);
            this.AlwaysOnTopTrade.CheckedChanged += new System.EventHandler((object sender, System.EventArgs e) => {
                try {
                    this.topmostFlag = this.AlwaysOnTopTrade.Checked;
                    this.TopMost = this.topmostFlag;
                    this.OnSettingsChanged(new Lib.MainForm.SettingsChangedEventArgs(string.Empty));
                }
                catch (System.Exception ex) {
                    this.logger.AddLog(LogEntryType.Error, System.Reflection.MethodBase.GetCurrentMethod(), ex);
                }
            });
            // 
            // ShowChartMenuStripItem
            // 
            this.ShowChartMenuStripItem.Name = EncryptedStrings.DecodeString(1336644937);
            this.ShowChartMenuStripItem.Size = new System.Drawing.Size(154, 22);
            this.ShowChartMenuStripItem.Text = EncryptedStrings.DecodeString(1336644944);
            this.ShowChartMenuStripItem.Click += new System.EventHandler(this.ShowHotkeyDialog);
            // 
            // OptionsToolStripMenuItem
            // 
            this.OptionsToolStripMenuItem.Name = EncryptedStrings.DecodeString(1336644974);
            this.OptionsToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.OptionsToolStripMenuItem.Text = EncryptedStrings.DecodeString(1336639576);
            this.OptionsToolStripMenuItem.Click += new System.EventHandler((object sender, System.EventArgs e) => {
                using (OptionsForm optionsForm = new Lib.OptionsForm(this.options)) {
                    optionsForm.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                    optionsForm.ShowDialog(this);
                }
                this.ApplyGridSettings();
                this.OnSettingsChanged(new Lib.MainForm.SettingsChangedEventArgs(EncryptedStrings.DecodeString(1336639576)));
            });
            // 
            // ToolStripMenuItemLicense
            // 
            this.ToolStripMenuItemLicense.Name = EncryptedStrings.DecodeString(1336640773);
            this.ToolStripMenuItemLicense.Size = new System.Drawing.Size(154, 22);
            this.ToolStripMenuItemLicense.Text = EncryptedStrings.DecodeString(1336640802);
            this.ToolStripMenuItemLicense.Click += new System.EventHandler((object sender, System.EventArgs e) => {
                try {
                    using (LicenseForm licenseForm = new Lib.LicenseForm()) {
                        licenseForm.ShowIcon = false;
                        licenseForm.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                        licenseForm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
                        licenseForm.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
                        licenseForm.LicenseFormClosed += new System.EventHandler<DorvoLor.Lib.LicenseForm.LicenseFormClosedEventArgs>(this.LicenseFormClosed);
                        licenseForm.ShowDialog(this);
                    }
                }
                catch (System.Exception ex) {
                    this.logger.AddLog(LogEntryType.Error, System.Reflection.MethodBase.GetCurrentMethod(), ex);
                }
            });
            // 
            // AboutToolStripMenuItem
            // 
            this.AboutToolStripMenuItem.Name = EncryptedStrings.DecodeString(1336640916);
            this.AboutToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.AboutToolStripMenuItem.Text = EncryptedStrings.DecodeString(1336667883);
            this.AboutToolStripMenuItem.Click += new System.EventHandler(this.ShowAboutDialog);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = EncryptedStrings.DecodeString(1336671062);
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // PlayTestRandomTrade
            // 
            this.PlayTestRandomTrade.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.PlayTestRandomTrade.Image = ((System.Drawing.Image)(resources.GetObject(EncryptedStrings.DecodeString(1336644879))));
            this.PlayTestRandomTrade.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.PlayTestRandomTrade.Name = EncryptedStrings.DecodeString(1336644897);
            this.PlayTestRandomTrade.Size = new System.Drawing.Size(46, 22);
            this.PlayTestRandomTrade.Text = EncryptedStrings.DecodeString(1336668335);
            this.PlayTestRandomTrade.Click += new System.EventHandler(this.PlayRandomTradeClick);
            // 
            // MainUpdateTimer
            // 
            this.MainUpdateTimer.Interval = 10;
            this.MainUpdateTimer.Tick += new System.EventHandler(this.UpdateAnimationCells);
            // 
            // DorvoLorSettingsClassBindingSource1
            // 
            this.DorvoLorSettingsClassBindingSource1.DataMember = EncryptedStrings.DecodeString(1336642876);
            this.DorvoLorSettingsClassBindingSource1.DataSource = this.DorvoLorSettingsClassBindingSource;
            // 
            // tradeWorker
            // 
            this.tradeWorker.WorkerReportsProgress = true;
            this.tradeWorker.WorkerSupportsCancellation = true;
            this.tradeWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.RunTradeWorker);
            this.tradeWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler((object sender, System.ComponentModel.ProgressChangedEventArgs e) => {
                try {
                    Lib.MainForm.TradeState state = ((Lib.MainForm.TradeState)(e.UserState));
                    int row = 0;
                    double price = state.TickPrice();
                    int volume = state.TickSize();
                    row = this.FillPriceLadder(price);
                    if ((row != -1)) {
                        this.priceRows[row].Equalizer.AnimationPrice = price;
                        if ((state.EqualizerNotifications() 
                                    && this.options.EqualizerEnabled)) {
                            this.AddAnimationCell(state, price);
                        }
                        if ((this.options.VolumeProfileEnabled 
                                    || this.options.VolumeProfileTextEnabled)) {
                            this.UpdateEqualizerCell(row, volume);
                        }
                        if (this.pitchReset) {
                            this.ScrollGridToPrice(price);
                        }
                        if ((this.priceGrid.Rows.Count > row)) {
                            this.UpdateStatusLabel(row, volume, state);
                        }
                        this.insertedLevelCount = row;
                    }
                }
                catch (System.Exception ex) {
                    this.logger.AddLog(LogEntryType.Error, System.Reflection.MethodBase.GetCurrentMethod(), ex);
                }
            });
            this.tradeWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.OnWorkerCompleted);
            // 
            // LinkerValidationWorker
            // 
            this.LinkerValidationWorker.WorkerSupportsCancellation = true;
            this.LinkerValidationWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.RunLicenseCheck);
            this.LinkerValidationWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.OnLicenseCheckCompleted);
            // 
            // VolumeProgress
            // 
            this.VolumeProgress.DataPropertyName = EncryptedStrings.DecodeString(1336640757);
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.NullValue = null;
            this.VolumeProgress.DefaultCellStyle = dataGridViewCellStyle4;
            this.VolumeProgress.HeaderText = EncryptedStrings.DecodeString(1336657892);
            this.VolumeProgress.Name = EncryptedStrings.DecodeString(1336644813);
            this.VolumeProgress.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // TradeBid
            // 
            this.TradeBid.DataPropertyName = EncryptedStrings.DecodeString(1336661660);
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.NullValue = null;
            this.TradeBid.DefaultCellStyle = dataGridViewCellStyle5;
            this.TradeBid.HeaderText = EncryptedStrings.DecodeString(1336657892);
            this.TradeBid.Name = EncryptedStrings.DecodeString(1336644842);
            this.TradeBid.ProgressBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            // 
            // DayClosingPrice
            // 
            this.DayClosingPrice.DataPropertyName = EncryptedStrings.DecodeString(1336661660);
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.NullValue = null;
            this.DayClosingPrice.DefaultCellStyle = dataGridViewCellStyle6;
            this.DayClosingPrice.HeaderText = EncryptedStrings.DecodeString(1336657892);
            this.DayClosingPrice.Name = EncryptedStrings.DecodeString(1336644748);
            this.DayClosingPrice.ProgressBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            // 
            // TradeAsk
            // 
            this.TradeAsk.DataPropertyName = EncryptedStrings.DecodeString(1336661660);
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.NullValue = null;
            this.TradeAsk.DefaultCellStyle = dataGridViewCellStyle7;
            this.TradeAsk.HeaderText = EncryptedStrings.DecodeString(1336657892);
            this.TradeAsk.Name = EncryptedStrings.DecodeString(1336644782);
            this.TradeAsk.ProgressBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            // 
            // Bid
            // 
            this.Bid.DataPropertyName = EncryptedStrings.DecodeString(1336661660);
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.NullValue = null;
            this.Bid.DefaultCellStyle = dataGridViewCellStyle8;
            this.Bid.HeaderText = EncryptedStrings.DecodeString(1336657892);
            this.Bid.Name = EncryptedStrings.DecodeString(1336644672);
            this.Bid.ProgressBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            // 
            // Ask
            // 
            this.Ask.DataPropertyName = EncryptedStrings.DecodeString(1336661660);
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.NullValue = null;
            this.Ask.DefaultCellStyle = dataGridViewCellStyle9;
            this.Ask.HeaderText = EncryptedStrings.DecodeString(1336657892);
            this.Ask.Name = EncryptedStrings.DecodeString(1336644706);
            this.Ask.ProgressBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(261, 701);
            this.Controls.Add(this.toolStripContainer1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(EncryptedStrings.DecodeString(1336668208))));
            this.Name = EncryptedStrings.DecodeString(1336644612);
            this.Text = EncryptedStrings.DecodeString(1336644629);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UnregisterHotkeys);
            this.ResizeEnd += new System.EventHandler(this.NotifyPreferenceChanged);
            this.toolStripContainer1.BottomToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.BottomToolStripPanel.PerformLayout();
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.TabControl.ResumeLayout(false);
            this.MainTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.priceGrid)).EndInit();
            this.RightClickMenuStripMainGrid.ResumeLayout(false);
            this.SettingsTab.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DorvoLorBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DorvoLorSettingsClassBindingSource)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.maxVolumeBox)).EndInit();
            this.grpboxPanSettings.ResumeLayout(false);
            this.grpboxPanSettings.PerformLayout();
            this.SoundSettingsGroup.ResumeLayout(false);
            this.SoundSettingsGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numberNoteDuration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoCenterUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.noteDurationUpDown)).EndInit();
            this.UpdateTimeLabel.ResumeLayout(false);
            this.UpdateTimeLabel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.volMidTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxSoundTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minSoundTrackBar)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DorvoLorSettingsClassBindingSource1)).EndInit();
            this.ResumeLayout(false);

        }

        protected override void Dispose(bool disposing) {
            if ((disposing && (this.components != null))) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel times;
        private System.Windows.Forms.TabControl TabControl;
        private System.Windows.Forms.TabPage MainTab;
        private System.Windows.Forms.DataGridViewTextBoxColumn Price;
        private DorvoLor.Lib.DataGridViewProgressColumn VolPercent;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Muted;
        private System.Windows.Forms.ContextMenuStrip RightClickMenuStripMainGrid;
        private System.Windows.Forms.ToolStripMenuItem ResetVPToolStripMenuItem;
        private System.Windows.Forms.TabPage SettingsTab;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox comboBoxSelectSoundProfile;
        private System.Windows.Forms.BindingSource DorvoLorBindingSource;
        private System.Windows.Forms.BindingSource DorvoLorSettingsClassBindingSource;
        private System.Windows.Forms.Button buttonNewProfile;
        private System.Windows.Forms.Button buttonDeleteProfile;
        private System.Windows.Forms.Button buttonSaveProfile;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label AdvancedHelpLabel;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button buttonSoundTestTab;
        private System.Windows.Forms.GroupBox grpboxPanSettings;
        private System.Windows.Forms.Label StereoLeftLabel;
        private System.Windows.Forms.Label StereoRightLabel;
        private System.Windows.Forms.CheckBox cbxUseStereoPitchPan;
        private System.Windows.Forms.RadioButton rdoRightSpeakerSelected;
        private System.Windows.Forms.CheckBox cbxAlwaysBuyRight;
        private System.Windows.Forms.RadioButton rdoLeftSpeakerSelected;
        private System.Windows.Forms.GroupBox SoundSettingsGroup;
        private System.Windows.Forms.Label LabelLeftAndRight;
        private System.Windows.Forms.NumericUpDown numberNoteDuration;
        private System.Windows.Forms.Label SoundProfileNoteDurationLabel;
        private System.Windows.Forms.NumericUpDown autoCenterUpDown;
        private System.Windows.Forms.CheckBox autoCenterCheckBox;
        private System.Windows.Forms.NumericUpDown noteDurationUpDown;
        private System.Windows.Forms.Label SoundProfileTradeBidSoundLabel;
        private System.Windows.Forms.Label SoundProfileTradeOfferSoundLabel;
        private System.Windows.Forms.Label SoundProfileIntervalLabel;
        private System.Windows.Forms.Label SoundProfileNoteLengthLabel;
        private System.Windows.Forms.Label LabelSteroMix;
        private System.Windows.Forms.Label LabelInstrument;
        private System.Windows.Forms.GroupBox UpdateTimeLabel;
        private System.Windows.Forms.TrackBar volMidTrackBar;
        private System.Windows.Forms.TrackBar maxSoundTrackBar;
        private System.Windows.Forms.TrackBar minSoundTrackBar;
        private System.Windows.Forms.Label maxVolLabel;
        private System.Windows.Forms.Label midVolLabel;
        private System.Windows.Forms.Label minVolLabel;
        private System.Windows.Forms.TextBox textBoxSoundProfileMaxVolumeThreshold;
        private System.Windows.Forms.TextBox textBoxSoundProfileMidVolumeThreshold;
        private System.Windows.Forms.TextBox textBoxSoundProfileMinVolumeThreshold;
        private System.Windows.Forms.ToolStrip menuStrip1;
        private System.Windows.Forms.ToolStripButton MuteButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripDropDownButton MainSettings;
        private System.Windows.Forms.ToolStripMenuItem AlwaysOnTopMenuItem;
        private System.Windows.Forms.ToolStripMenuItem LogScrollCheckBox;
        private System.Windows.Forms.ToolStripMenuItem FilterGridLogMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripDropDownButton WindowSettings;
        private System.Windows.Forms.ToolStripMenuItem AlwaysOnTopTrade;
        private System.Windows.Forms.ToolStripMenuItem ShowChartMenuStripItem;
        private System.Windows.Forms.ToolStripMenuItem OptionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemLicense;
        private System.Windows.Forms.ToolStripMenuItem AboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton PlayTestRandomTrade;
        private System.Windows.Forms.Timer MainUpdateTimer;
        private System.Windows.Forms.Timer logTimer;
        private System.Windows.Forms.BindingSource DorvoLorSettingsClassBindingSource1;
        private System.ComponentModel.BackgroundWorker LinkerValidationWorker;
        private System.Windows.Forms.DataGridViewImageColumn VolumeProgress;
        private DorvoLor.Lib.DataGridViewProgressColumn TradeBid;
        private DorvoLor.Lib.DataGridViewProgressColumn DayClosingPrice;
        private DorvoLor.Lib.DataGridViewProgressColumn TradeAsk;
        private DorvoLor.Lib.DataGridViewProgressColumn Bid;
        private DorvoLor.Lib.DataGridViewProgressColumn Ask;
    }
}
