namespace RalraVia.QualaVia
{
    partial class TradingInterface
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.quitButton = new System.Windows.Forms.Button();
            this.accountComboBox = new System.Windows.Forms.ComboBox();
            this.positionTextBox = new System.Windows.Forms.TextBox();
            this.qtyButton1 = new System.Windows.Forms.Button();
            this.qtyButton2 = new System.Windows.Forms.Button();
            this.qtyButton3 = new System.Windows.Forms.Button();
            this.qtyButton4 = new System.Windows.Forms.Button();
            this.qtyButton5 = new System.Windows.Forms.Button();
            this.tifLabel = new System.Windows.Forms.Label();
            this.tifComboBox = new System.Windows.Forms.ComboBox();
            this.strategyComboBox = new System.Windows.Forms.ComboBox();
            this.ocoButton = new System.Windows.Forms.Button();
            this.l2pButton = new System.Windows.Forms.Button();
            this.s2pButton = new System.Windows.Forms.Button();
            this.buyMktButton = new System.Windows.Forms.Button();
            this.sellMktButton = new System.Windows.Forms.Button();
            this.liftOfferButton = new System.Windows.Forms.Button();
            this.hitBidButton = new System.Windows.Forms.Button();
            this.joinBidButton = new System.Windows.Forms.Button();
            this.joinOfferButton = new System.Windows.Forms.Button();
            this.panicButton = new System.Windows.Forms.Button();
            this.atmStrategyCheckBox = new System.Windows.Forms.CheckBox();
            this.qtyTextBox = new System.Windows.Forms.TextBox();
            this.instrumentLabel = new System.Windows.Forms.Label();
            this.toggleButton = new System.Windows.Forms.Button();
            this.stopRadioButton = new System.Windows.Forms.RadioButton();
            this.limitRadioButton = new System.Windows.Forms.RadioButton();
            this.stopLimitRadioButton = new System.Windows.Forms.RadioButton();
            this.autoRadioButton = new System.Windows.Forms.RadioButton();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // quitButton
            // 
            this.quitButton.BackColor = System.Drawing.Color.Red;
            this.quitButton.FlatAppearance.BorderSize = 0;
            this.quitButton.ForeColor = System.Drawing.Color.White;
            this.quitButton.Location = new System.Drawing.Point(111, 4);
            this.quitButton.Margin = new System.Windows.Forms.Padding(0);
            this.quitButton.Name = "quitButton";
            this.quitButton.Size = new System.Drawing.Size(35, 28);
            this.quitButton.TabIndex = 0;
            this.quitButton.Text = "X";
            this.quitButton.UseVisualStyleBackColor = false;
            this.quitButton.Click += new System.EventHandler(this.quitButton_Click);
            this.quitButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TradingInterface_KeyDown);
            this.quitButton.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TradingInterface_KeyUp);
            // 
            // accountComboBox
            // 
            this.accountComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.accountComboBox.FormattingEnabled = true;
            this.accountComboBox.Location = new System.Drawing.Point(3, 41);
            this.accountComboBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.accountComboBox.Name = "accountComboBox";
            this.accountComboBox.Size = new System.Drawing.Size(91, 21);
            this.accountComboBox.TabIndex = 2;
            this.accountComboBox.SelectedIndexChanged += new System.EventHandler(this.accountComboBox_SelectedIndexChanged);
            this.accountComboBox.SelectionChangeCommitted += new System.EventHandler(this.accountComboBox_SelectionChangeCommitted);
            this.accountComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TradingInterface_KeyDown);
            this.accountComboBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TradingInterface_KeyUp);
            // 
            // positionTextBox
            // 
            this.positionTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.positionTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.positionTextBox.ForeColor = System.Drawing.Color.White;
            this.positionTextBox.Location = new System.Drawing.Point(3, 69);
            this.positionTextBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.positionTextBox.Name = "positionTextBox";
            this.positionTextBox.ReadOnly = true;
            this.positionTextBox.Size = new System.Drawing.Size(143, 26);
            this.positionTextBox.TabIndex = 4;
            this.positionTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.positionTextBox.Click += new System.EventHandler(this.positionTextBox_Click);
            this.positionTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TradingInterface_KeyDown);
            this.positionTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TradingInterface_KeyUp);
            // 
            // qtyButton1
            // 
            this.qtyButton1.Location = new System.Drawing.Point(3, 103);
            this.qtyButton1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.qtyButton1.Name = "qtyButton1";
            this.qtyButton1.Size = new System.Drawing.Size(38, 27);
            this.qtyButton1.TabIndex = 5;
            this.qtyButton1.Text = "1";
            this.qtyButton1.UseVisualStyleBackColor = true;
            this.qtyButton1.Click += new System.EventHandler(this.qtyButton1_Click);
            this.qtyButton1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TradingInterface_KeyDown);
            this.qtyButton1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TradingInterface_KeyUp);
            this.qtyButton1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qtyButton_5_MouseDown);
            this.qtyButton1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qtyButton_5_MouseUp);
            // 
            // qtyButton2
            // 
            this.qtyButton2.Location = new System.Drawing.Point(85, 103);
            this.qtyButton2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.qtyButton2.Name = "qtyButton2";
            this.qtyButton2.Size = new System.Drawing.Size(61, 36);
            this.qtyButton2.TabIndex = 6;
            this.qtyButton2.Text = "1";
            this.qtyButton2.UseVisualStyleBackColor = true;
            this.qtyButton2.Click += new System.EventHandler(this.qtyButton2_Click);
            this.qtyButton2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TradingInterface_KeyDown);
            this.qtyButton2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TradingInterface_KeyUp);
            this.qtyButton2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qtyButton_5_MouseDown);
            this.qtyButton2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qtyButton_5_MouseUp);
            // 
            // qtyButton3
            // 
            this.qtyButton3.Location = new System.Drawing.Point(85, 143);
            this.qtyButton3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.qtyButton3.Name = "qtyButton3";
            this.qtyButton3.Size = new System.Drawing.Size(61, 36);
            this.qtyButton3.TabIndex = 7;
            this.qtyButton3.Text = "1";
            this.qtyButton3.UseVisualStyleBackColor = true;
            this.qtyButton3.Click += new System.EventHandler(this.qtyButton3_Click);
            this.qtyButton3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TradingInterface_KeyDown);
            this.qtyButton3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TradingInterface_KeyUp);
            this.qtyButton3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qtyButton_5_MouseDown);
            this.qtyButton3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qtyButton_5_MouseUp);
            // 
            // qtyButton4
            // 
            this.qtyButton4.Location = new System.Drawing.Point(3, 143);
            this.qtyButton4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.qtyButton4.Name = "qtyButton4";
            this.qtyButton4.Size = new System.Drawing.Size(61, 36);
            this.qtyButton4.TabIndex = 8;
            this.qtyButton4.Text = "1";
            this.qtyButton4.UseVisualStyleBackColor = true;
            this.qtyButton4.Click += new System.EventHandler(this.qtyButton4_Click);
            this.qtyButton4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TradingInterface_KeyDown);
            this.qtyButton4.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TradingInterface_KeyUp);
            this.qtyButton4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qtyButton_5_MouseDown);
            this.qtyButton4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qtyButton_5_MouseUp);
            // 
            // qtyButton5
            // 
            this.qtyButton5.Location = new System.Drawing.Point(3, 183);
            this.qtyButton5.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.qtyButton5.Name = "qtyButton5";
            this.qtyButton5.Size = new System.Drawing.Size(61, 36);
            this.qtyButton5.TabIndex = 9;
            this.qtyButton5.Text = "1";
            this.qtyButton5.UseVisualStyleBackColor = true;
            this.qtyButton5.Click += new System.EventHandler(this.qtyButton5_Click);
            this.qtyButton5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TradingInterface_KeyDown);
            this.qtyButton5.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TradingInterface_KeyUp);
            this.qtyButton5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.qtyButton_5_MouseDown);
            this.qtyButton5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.qtyButton_5_MouseUp);
            // 
            // tifLabel
            // 
            this.tifLabel.Location = new System.Drawing.Point(9, 241);
            this.tifLabel.Name = "tifLabel";
            this.tifLabel.Size = new System.Drawing.Size(28, 17);
            this.tifLabel.TabIndex = 11;
            this.tifLabel.Text = "TIF";
            // 
            // tifComboBox
            // 
            this.tifComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tifComboBox.FormattingEnabled = true;
            this.tifComboBox.Items.AddRange(new object[] {
            "DAY",
            "GTC"});
            this.tifComboBox.Location = new System.Drawing.Point(43, 241);
            this.tifComboBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tifComboBox.Name = "tifComboBox";
            this.tifComboBox.Size = new System.Drawing.Size(103, 21);
            this.tifComboBox.TabIndex = 12;
            this.tifComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TradingInterface_KeyDown);
            this.tifComboBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TradingInterface_KeyUp);
            // 
            // strategyComboBox
            // 
            this.strategyComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.strategyComboBox.Enabled = false;
            this.strategyComboBox.FormattingEnabled = true;
            this.strategyComboBox.Location = new System.Drawing.Point(3, 401);
            this.strategyComboBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.strategyComboBox.Name = "strategyComboBox";
            this.strategyComboBox.Size = new System.Drawing.Size(143, 21);
            this.strategyComboBox.TabIndex = 17;
            this.strategyComboBox.SelectedIndexChanged += new System.EventHandler(this.strategyComboBox_SelectedIndexChanged);
            this.strategyComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TradingInterface_KeyDown);
            this.strategyComboBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TradingInterface_KeyUp);
            // 
            // ocoButton
            // 
            this.ocoButton.Location = new System.Drawing.Point(3, 481);
            this.ocoButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ocoButton.Name = "ocoButton";
            this.ocoButton.Size = new System.Drawing.Size(77, 31);
            this.ocoButton.TabIndex = 18;
            this.ocoButton.Text = "OCO";
            this.ocoButton.UseVisualStyleBackColor = true;
            this.ocoButton.Click += new System.EventHandler(this.ocoButton_Click);
            this.ocoButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TradingInterface_KeyDown);
            this.ocoButton.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TradingInterface_KeyUp);
            // 
            // l2pButton
            // 
            this.l2pButton.Location = new System.Drawing.Point(82, 446);
            this.l2pButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.l2pButton.Name = "l2pButton";
            this.l2pButton.Size = new System.Drawing.Size(69, 31);
            this.l2pButton.TabIndex = 19;
            this.l2pButton.Text = "L2P";
            this.l2pButton.UseVisualStyleBackColor = true;
            this.l2pButton.Click += new System.EventHandler(this.l2pButton_Click);
            this.l2pButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TradingInterface_KeyDown);
            this.l2pButton.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TradingInterface_KeyUp);
            this.l2pButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.l2pButton_MouseDown);
            // 
            // s2pButton
            // 
            this.s2pButton.Location = new System.Drawing.Point(3, 446);
            this.s2pButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.s2pButton.Name = "s2pButton";
            this.s2pButton.Size = new System.Drawing.Size(77, 31);
            this.s2pButton.TabIndex = 20;
            this.s2pButton.Text = "S2P";
            this.s2pButton.UseVisualStyleBackColor = true;
            this.s2pButton.Click += new System.EventHandler(this.s2pButton_Click);
            this.s2pButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TradingInterface_KeyDown);
            this.s2pButton.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TradingInterface_KeyUp);
            this.s2pButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.s2pButton_MouseDown);
            // 
            // buyMktButton
            // 
            this.buyMktButton.BackColor = System.Drawing.Color.Green;
            this.buyMktButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buyMktButton.Location = new System.Drawing.Point(3, 527);
            this.buyMktButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.buyMktButton.Name = "buyMktButton";
            this.buyMktButton.Size = new System.Drawing.Size(77, 32);
            this.buyMktButton.TabIndex = 21;
            this.buyMktButton.Text = "Mkt";
            this.buyMktButton.UseVisualStyleBackColor = false;
            this.buyMktButton.Click += new System.EventHandler(this.cancelButton_Click);
            this.buyMktButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TradingInterface_KeyDown);
            this.buyMktButton.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TradingInterface_KeyUp);
            // 
            // sellMktButton
            // 
            this.sellMktButton.BackColor = System.Drawing.Color.Red;
            this.sellMktButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sellMktButton.Location = new System.Drawing.Point(82, 527);
            this.sellMktButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.sellMktButton.Name = "sellMktButton";
            this.sellMktButton.Size = new System.Drawing.Size(69, 32);
            this.sellMktButton.TabIndex = 22;
            this.sellMktButton.Text = "Mkt";
            this.sellMktButton.UseVisualStyleBackColor = false;
            this.sellMktButton.Click += new System.EventHandler(this.cancelButton_Click);
            this.sellMktButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TradingInterface_KeyDown);
            this.sellMktButton.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TradingInterface_KeyUp);
            // 
            // liftOfferButton
            // 
            this.liftOfferButton.BackColor = System.Drawing.Color.Green;
            this.liftOfferButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.liftOfferButton.Location = new System.Drawing.Point(3, 562);
            this.liftOfferButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.liftOfferButton.Name = "liftOfferButton";
            this.liftOfferButton.Size = new System.Drawing.Size(77, 32);
            this.liftOfferButton.TabIndex = 23;
            this.liftOfferButton.Text = "Ask";
            this.liftOfferButton.UseVisualStyleBackColor = false;
            this.liftOfferButton.Click += new System.EventHandler(this.cancelButton_Click);
            this.liftOfferButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TradingInterface_KeyDown);
            this.liftOfferButton.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TradingInterface_KeyUp);
            // 
            // hitBidButton
            // 
            this.hitBidButton.BackColor = System.Drawing.Color.Red;
            this.hitBidButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hitBidButton.Location = new System.Drawing.Point(82, 563);
            this.hitBidButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.hitBidButton.Name = "hitBidButton";
            this.hitBidButton.Size = new System.Drawing.Size(69, 32);
            this.hitBidButton.TabIndex = 24;
            this.hitBidButton.Text = "Bid";
            this.hitBidButton.UseVisualStyleBackColor = false;
            this.hitBidButton.Click += new System.EventHandler(this.cancelButton_Click);
            this.hitBidButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TradingInterface_KeyDown);
            this.hitBidButton.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TradingInterface_KeyUp);
            // 
            // joinBidButton
            // 
            this.joinBidButton.BackColor = System.Drawing.Color.Green;
            this.joinBidButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.joinBidButton.Location = new System.Drawing.Point(3, 599);
            this.joinBidButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.joinBidButton.Name = "joinBidButton";
            this.joinBidButton.Size = new System.Drawing.Size(77, 32);
            this.joinBidButton.TabIndex = 25;
            this.joinBidButton.Text = "Bid";
            this.joinBidButton.UseVisualStyleBackColor = false;
            this.joinBidButton.Click += new System.EventHandler(this.cancelButton_Click);
            this.joinBidButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TradingInterface_KeyDown);
            this.joinBidButton.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TradingInterface_KeyUp);
            // 
            // joinOfferButton
            // 
            this.joinOfferButton.BackColor = System.Drawing.Color.Red;
            this.joinOfferButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.joinOfferButton.Location = new System.Drawing.Point(82, 599);
            this.joinOfferButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.joinOfferButton.Name = "joinOfferButton";
            this.joinOfferButton.Size = new System.Drawing.Size(69, 32);
            this.joinOfferButton.TabIndex = 26;
            this.joinOfferButton.Text = "Ask";
            this.joinOfferButton.UseVisualStyleBackColor = false;
            this.joinOfferButton.Click += new System.EventHandler(this.cancelButton_Click);
            this.joinOfferButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TradingInterface_KeyDown);
            this.joinOfferButton.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TradingInterface_KeyUp);
            // 
            // panicButton
            // 
            this.panicButton.BackColor = System.Drawing.Color.Yellow;
            this.panicButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panicButton.Location = new System.Drawing.Point(3, 635);
            this.panicButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panicButton.Name = "panicButton";
            this.panicButton.Size = new System.Drawing.Size(77, 25);
            this.panicButton.TabIndex = 27;
            this.panicButton.Text = "FLAT";
            this.panicButton.UseVisualStyleBackColor = false;
            this.panicButton.Click += new System.EventHandler(this.cancelButton_Click);
            this.panicButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TradingInterface_KeyDown);
            this.panicButton.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TradingInterface_KeyUp);
            // 
            // atmStrategyCheckBox
            // 
            this.atmStrategyCheckBox.AutoSize = true;
            this.atmStrategyCheckBox.Enabled = false;
            this.atmStrategyCheckBox.Location = new System.Drawing.Point(12, 366);
            this.atmStrategyCheckBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.atmStrategyCheckBox.Name = "atmStrategyCheckBox";
            this.atmStrategyCheckBox.Size = new System.Drawing.Size(91, 17);
            this.atmStrategyCheckBox.TabIndex = 28;
            this.atmStrategyCheckBox.Text = "ATM Strategy";
            this.atmStrategyCheckBox.UseVisualStyleBackColor = true;
            this.atmStrategyCheckBox.CheckedChanged += new System.EventHandler(this.atmStrategyCheckBox_CheckedChanged);
            this.atmStrategyCheckBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TradingInterface_KeyDown);
            this.atmStrategyCheckBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TradingInterface_KeyUp);
            // 
            // qtyTextBox
            // 
            this.qtyTextBox.BackColor = System.Drawing.Color.White;
            this.qtyTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.qtyTextBox.Location = new System.Drawing.Point(86, 183);
            this.qtyTextBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.qtyTextBox.Multiline = true;
            this.qtyTextBox.Name = "qtyTextBox";
            this.qtyTextBox.Size = new System.Drawing.Size(60, 36);
            this.qtyTextBox.TabIndex = 29;
            this.qtyTextBox.Text = "1";
            this.qtyTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.qtyTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.qtyTextBox_KeyUp);
            // 
            // instrumentLabel
            // 
            this.instrumentLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.instrumentLabel.Location = new System.Drawing.Point(0, 10);
            this.instrumentLabel.Name = "instrumentLabel";
            this.instrumentLabel.Size = new System.Drawing.Size(90, 17);
            this.instrumentLabel.TabIndex = 30;
            this.instrumentLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TradingInterface_MouseDown);
            // 
            // toggleButton
            // 
            this.toggleButton.AutoSize = true;
            this.toggleButton.BackColor = System.Drawing.Color.LimeGreen;
            this.toggleButton.FlatAppearance.BorderSize = 0;
            this.toggleButton.ForeColor = System.Drawing.Color.White;
            this.toggleButton.Location = new System.Drawing.Point(76, 4);
            this.toggleButton.Margin = new System.Windows.Forms.Padding(0);
            this.toggleButton.Name = "toggleButton";
            this.toggleButton.Size = new System.Drawing.Size(35, 28);
            this.toggleButton.TabIndex = 31;
            this.toggleButton.Text = "T";
            this.toggleButton.UseVisualStyleBackColor = false;
            this.toggleButton.Click += new System.EventHandler(this.toggleButton_Click);
            this.toggleButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TradingInterface_KeyDown);
            this.toggleButton.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TradingInterface_KeyUp);
            // 
            // stopRadioButton
            // 
            this.stopRadioButton.AutoSize = true;
            this.stopRadioButton.Location = new System.Drawing.Point(6, 278);
            this.stopRadioButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.stopRadioButton.Name = "stopRadioButton";
            this.stopRadioButton.Size = new System.Drawing.Size(47, 17);
            this.stopRadioButton.TabIndex = 2;
            this.stopRadioButton.TabStop = true;
            this.stopRadioButton.Text = "Stop";
            this.stopRadioButton.UseVisualStyleBackColor = true;
            this.stopRadioButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TradingInterface_KeyDown);
            this.stopRadioButton.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TradingInterface_KeyUp);
            // 
            // limitRadioButton
            // 
            this.limitRadioButton.AutoSize = true;
            this.limitRadioButton.Location = new System.Drawing.Point(82, 278);
            this.limitRadioButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.limitRadioButton.Name = "limitRadioButton";
            this.limitRadioButton.Size = new System.Drawing.Size(46, 17);
            this.limitRadioButton.TabIndex = 1;
            this.limitRadioButton.TabStop = true;
            this.limitRadioButton.Text = "Limit";
            this.limitRadioButton.UseVisualStyleBackColor = true;
            this.limitRadioButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TradingInterface_KeyDown);
            this.limitRadioButton.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TradingInterface_KeyUp);
            // 
            // stopLimitRadioButton
            // 
            this.stopLimitRadioButton.AutoSize = true;
            this.stopLimitRadioButton.Location = new System.Drawing.Point(3, 321);
            this.stopLimitRadioButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.stopLimitRadioButton.Name = "stopLimitRadioButton";
            this.stopLimitRadioButton.Size = new System.Drawing.Size(38, 17);
            this.stopLimitRadioButton.TabIndex = 2;
            this.stopLimitRadioButton.TabStop = true;
            this.stopLimitRadioButton.Text = "SL";
            this.stopLimitRadioButton.UseVisualStyleBackColor = true;
            this.stopLimitRadioButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TradingInterface_KeyDown);
            this.stopLimitRadioButton.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TradingInterface_KeyUp);
            // 
            // autoRadioButton
            // 
            this.autoRadioButton.AutoSize = true;
            this.autoRadioButton.Checked = true;
            this.autoRadioButton.Location = new System.Drawing.Point(82, 321);
            this.autoRadioButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.autoRadioButton.Name = "autoRadioButton";
            this.autoRadioButton.Size = new System.Drawing.Size(47, 17);
            this.autoRadioButton.TabIndex = 0;
            this.autoRadioButton.TabStop = true;
            this.autoRadioButton.Text = "Auto";
            this.autoRadioButton.UseVisualStyleBackColor = true;
            this.autoRadioButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TradingInterface_KeyDown);
            this.autoRadioButton.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TradingInterface_KeyUp);
            // 
            // cancelButton
            // 
            this.cancelButton.BackColor = System.Drawing.Color.Yellow;
            this.cancelButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cancelButton.Location = new System.Drawing.Point(82, 635);
            this.cancelButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(69, 25);
            this.cancelButton.TabIndex = 32;
            this.cancelButton.Text = "CANC";
            this.cancelButton.UseVisualStyleBackColor = false;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            this.cancelButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TradingInterface_KeyDown);
            this.cancelButton.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TradingInterface_KeyUp);
            // 
            // TradingInterface
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(155, 671);
            this.ControlBox = false;
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.stopLimitRadioButton);
            this.Controls.Add(this.autoRadioButton);
            this.Controls.Add(this.toggleButton);
            this.Controls.Add(this.instrumentLabel);
            this.Controls.Add(this.limitRadioButton);
            this.Controls.Add(this.qtyTextBox);
            this.Controls.Add(this.stopRadioButton);
            this.Controls.Add(this.atmStrategyCheckBox);
            this.Controls.Add(this.panicButton);
            this.Controls.Add(this.joinOfferButton);
            this.Controls.Add(this.joinBidButton);
            this.Controls.Add(this.ocoButton);
            this.Controls.Add(this.hitBidButton);
            this.Controls.Add(this.liftOfferButton);
            this.Controls.Add(this.sellMktButton);
            this.Controls.Add(this.buyMktButton);
            this.Controls.Add(this.s2pButton);
            this.Controls.Add(this.l2pButton);
            this.Controls.Add(this.strategyComboBox);
            this.Controls.Add(this.tifComboBox);
            this.Controls.Add(this.tifLabel);
            this.Controls.Add(this.qtyButton5);
            this.Controls.Add(this.qtyButton4);
            this.Controls.Add(this.qtyButton3);
            this.Controls.Add(this.qtyButton2);
            this.Controls.Add(this.qtyButton1);
            this.Controls.Add(this.positionTextBox);
            this.Controls.Add(this.accountComboBox);
            this.Controls.Add(this.quitButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "JTTradingInterface";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TradingInterface_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TradingInterface_KeyUp);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TradingInterface_MouseDown);
            this.Move += new System.EventHandler(this.TradingInterface_Move);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button quitButton;
        private System.Windows.Forms.ComboBox accountComboBox;
        private System.Windows.Forms.TextBox positionTextBox;
        private System.Windows.Forms.Button qtyButton1;
        private System.Windows.Forms.Button qtyButton2;
        private System.Windows.Forms.Button qtyButton3;
        private System.Windows.Forms.Button qtyButton4;
        private System.Windows.Forms.Button qtyButton5;
        private System.Windows.Forms.Label tifLabel;
        private System.Windows.Forms.ComboBox tifComboBox;
        private System.Windows.Forms.ComboBox strategyComboBox;
        private System.Windows.Forms.Button ocoButton;
        private System.Windows.Forms.Button l2pButton;
        private System.Windows.Forms.Button s2pButton;
        private System.Windows.Forms.Button buyMktButton;
        private System.Windows.Forms.Button sellMktButton;
        private System.Windows.Forms.Button liftOfferButton;
        private System.Windows.Forms.Button hitBidButton;
        private System.Windows.Forms.Button joinBidButton;
        private System.Windows.Forms.Button joinOfferButton;
        private System.Windows.Forms.Button panicButton;
        private System.Windows.Forms.CheckBox atmStrategyCheckBox;
        private System.Windows.Forms.TextBox qtyTextBox;
        private System.Windows.Forms.Label instrumentLabel;
        private System.Windows.Forms.Button toggleButton;
        private System.Windows.Forms.RadioButton stopRadioButton;
        private System.Windows.Forms.RadioButton limitRadioButton;
        private System.Windows.Forms.RadioButton stopLimitRadioButton;
        private System.Windows.Forms.RadioButton autoRadioButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
