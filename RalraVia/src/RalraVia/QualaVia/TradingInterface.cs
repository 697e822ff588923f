/*
 * Floating order-entry panel for one grid window, turning clicks and keyboard chords into trades,
 * quantity changes and window actions. Price-driven orders come in through Trade, which reads the
 * form's current quantity, type, time in force, OCO and ATM settings and passes them to
 * OrderRouting and then to IOrderEntry. Market, join, flatten and cancel actions go to
 * JTDepthAndSales through executeImmediateTrade. For the "Ninja" and "Ninja8" traders, NinjaTrader
 * assemblies and ATM templates are loaded at runtime by reflection. The form's state is restored
 * from jtGridRef.Data in SetDefaultParameters and written back by SaveParameters, so both must
 * cover the same fields. Every handler checks isLoading so that events raised while the form is
 * being set up are ignored.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Runtime.InteropServices;
using System.Reflection;

namespace RalraVia.QualaVia
{
    public partial class TradingInterface : Form
    {
        //decs
        private JTGrid jtGridRef;
        /// <summary>
        /// Target for immediate trades, S2P/L2P placements and order changes; this form only
        /// forwards these calls to it and keeps no order state for them.
        /// </summary>
        private JTDepthAndSales jtDepthAndSalev5;
        /// <summary>
        /// Receives the price-driven orders built in OrderRouting once the order type and the limit
        /// and stop prices have been worked out.
        /// </summary>
        private IOrderEntry orderEntry;
        private IAccountProvider accountProvider;
        /// <summary>
        /// Account names from the provider, kept in the same order as accountComboBox items so an
        /// index into one matches the other.
        /// </summary>
        private List<String> renkoAccountList;
        /// <summary>
        /// Account that the provider was last switched to; hideAccountNumbers masks it only for
        /// display, never for the value stored here.
        /// </summary>
        public String selectedAccountName = "";
        private String instrument;
        /// <summary>
        /// True while OCO mode is on; ToggleS2P and ToggleL2P clear it, because only one of the
        /// three modes can be active at a time.
        /// </summary>
        private bool ocoState=false;
        bool s2pState = false;
        bool l2pState = false;
        /// <summary>
        /// Set from the mouse button that turned S2P on (true for right-click) and passed to
        /// PlaceS2P; l2pBigLimSwitch does the same for L2P.
        /// </summary>
        bool s2pBigLimSwitch = false;
        bool l2pBigLimSwitch = false;
        /// <summary>
        /// True from the start of the constructor until setup finishes, so control events raised by
        /// InitializeComponent and SetDefaultParameters do not trade, persist or reload anything.
        /// </summary>
        bool isLoading = true;
        /// <summary>
        /// Re-entry guard set while processStrategyData changes the checkbox and combo box, so
        /// their change handlers return instead of calling processStrategyData again.
        /// </summary>
        bool atmStrategyDisable = false;
        /// <summary>
        /// True once the first leg of an OCO pair has been sent and its id is waiting in ocoID for
        /// the second leg.
        /// </summary>
        bool ocoPending = false;
        String ocoID = "";
        String trader = "";
        /// <summary>
        /// Inline editor shown over a quantity button while its label is being edited; it is
        /// non-null only between qtyButton_5_MouseUp and EndButtonEditing.
        /// </summary>
        JTButtonControl jtbuttonControl = null;
        bool editingButton = false;
        /// <summary>
        /// The quantity button being edited, plus whichever neighbour (a button or the quantity
        /// box) is hidden to make room for the editor.
        /// </summary>
        private Button buttonUnderEdit;
        private Button buttonToHide;
        private TextBox textBoxToHide;

        /// <summary>
        /// ATM strategy id to display name; for NinjaTrader 8 the ids are GUIDs made up at load
        /// time, so they change on each reload.
        /// </summary>
        Dictionary<String, String> strategyDictionary = new Dictionary<string, string>();
        /// <summary>
        /// Same keys as strategyDictionary, holding each strategy's parsed XML; getXMLDoc finds a
        /// name in one and reads the other.
        /// </summary>
        Dictionary<String, XmlDocument> xmlDictionary = new Dictionary<string, XmlDocument>();
        private XmlDocument currentXml;
        /// <summary>
        /// Sum of bracket quantities in the selected ATM strategy; checkOrderQuantity raises
        /// smaller quantities up to this value.
        /// </summary>
        private int atmMinSize;


        //-- database type

        private Type typeSqlServerConnection;
        /// <summary>
        /// SQL Server Compact types and methods resolved by LoadNinja7Database; loadStrategyDetails
        /// needs them, so it works only after that call has succeeded.
        /// </summary>
        private Type typeSqlServerCommand;
        private Type typeSqlServerAdapter;

        private MethodInfo typeOpenMethodInfo;
        private MethodInfo typeCloseMethodInfo;
        private MethodInfo typeDisposeMethodInfo;
        private MethodInfo typeDisposeAdapterMethodInfo;
        private MethodInfo typeCommandDisposeMethodInfo;
        private MethodInfo typeFillMethodInfo;

        /// <summary>
        /// Database objects from the most recent loadStrategyDetails call; they stay set after it
        /// is closed and disposed.
        /// </summary>
        private Object sqlDatabaseConnection = null;
        private Object sqlDatabaseCmd = null;
        private Object sqlDatabaseAdapter = null;

        //-- asssembly
        private Assembly sqlServerAssembly;
        /// <summary>
        /// Instance of the NinjaTrader client type created by reflection; PlaceOrder and GetOCOId
        /// call its Command and NewOrderId methods.
        /// </summary>
        private Object client;
        private MethodInfo placeOrderMethod;
        private MethodInfo newOrderId;

        //---------

        private String currentK = "";
        /// <summary>
        /// Previous key added to currentK, used to drop keyboard auto-repeat of a held key while a
        /// chord is being built.
        /// </summary>
        private Keys currentValue = Keys.None;
        /// <summary>
        /// Set while TradingInterface_KeyUp is dispatching a chord so that TradingInterface_KeyDown
        /// does not add keys to currentK during that time.
        /// </summary>
        private bool ofd;

        /// <summary>
        /// Win32 message and hit-test codes that make the system treat a mouse press as a press on
        /// the title bar, letting the whole panel be dragged.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;

        /// <summary>
        /// Builds the controls only; jtGridRef and the other services stay null with this
        /// constructor.
        /// </summary>
        public TradingInterface()
        {
            InitializeComponent();
            
        }

        /// <summary>
        /// Service references are stored before InitializeComponent so that they exist before any
        /// designer-wired handler can run; isLoading keeps those handlers inactive until the end of
        /// the constructor.
        /// </summary>
        public TradingInterface(JTGrid jtGridin, JTDepthAndSales jtDepthAndSalesIn, IOrderEntry orderEntryIn, IAccountProvider accountProviderIn, String traderName)
        {
            jtGridRef = jtGridin;
            jtDepthAndSalev5 = jtDepthAndSalesIn;
            orderEntry = orderEntryIn;
            accountProvider = accountProviderIn;
            trader = traderName;
            isLoading = true;
            InitializeComponent();

            
            // The ATM controls start disabled in the designer and are enabled only for the
            // NinjaTrader traders, which can load strategy templates.
            if (trader == "Ninja" ||  trader == "Ninja8" )
            {
                atmStrategyCheckBox.Enabled = true;
                strategyComboBox.Enabled = true;
                //loadNt
                LoadNinjaTradingMethods();

                // Only NinjaTrader 7 reads strategies from its SQL Server Compact database;
                // NinjaTrader 8 reads template files instead, so it skips this step.
                if (trader == "Ninja")
                {
                    LoadNinja7Database();
                }
            }

            // Must run after the reflection setup above, because it calls processStrategyData,
            // which may read the database types loaded by LoadNinja7Database.
            SetDefaultParameters();

            // Added in code rather than in the designer; together with qtyTextBox_KeyUp it limits
            // the quantity box to digits.
            qtyTextBox.KeyPress += new KeyPressEventHandler(qtyTextBox_KeyPress);

            isLoading = false;


        }

        #region ORDER_ROUTING
        /// <summary>
        /// Works out the final order type and prices and sends one order. OCO orders are paired:
        /// the first call gets a new id and marks it pending, and the second call reuses that id,
        /// clears it and turns OCO mode off. For example, with OCO on, a buy stop and then a sell
        /// limit both carry the same id, and a third order is sent without OCO.
        /// </summary>
        private void OrderRouting(String parentOrder, String instrument, bool isBuySide, String account, String type, double price, int qty, String tif, bool isOCO, String strategyName, double askPrice, double bidPrice)
        {
            double orderPrice = 0;
            double stopPrice = 0;

            String ocoIDinWork = "";

            // The cleaned prices are used for both the AUTO comparison and the order itself, so
            // raw and rounded values are never compared with each other.
            price = jtGridRef.CleanUpPrice(price);
            askPrice = jtGridRef.CleanUpPrice(askPrice);
            bidPrice = jtGridRef.CleanUpPrice(bidPrice);

                        

            if (isOCO)
            {


                // Second leg: takes the stored id and resets the OCO state, so that only two
                // orders share one id.
                if (ocoPending)
                {
                    ocoIDinWork = ocoID;

                    ocoID = "";
                    ocoPending = false;

                    SwitchOffOCO();
                }
                else
                {
                    // First leg: a new id from GetOCOId; if it fails, the id is an empty string
                    // and the order is still sent with it.
                    ocoID = GetOCOId();
                    ocoPending = true;
                    ocoIDinWork = ocoID;
                }                
            }

            //--

            if (isBuySide)
            {
                // AUTO picks LIMIT for a buy at or below the ask and STOP for a buy above it. With
                // an ask of 100.50, a buy at 100.25 becomes LIMIT and a buy at 100.75 becomes
                // STOP; a zero ask or price always gives STOP.
                if(type=="AUTO")
                {

                    type = "STOP";
                    if (price <= askPrice && askPrice != 0 && price != 0)
                        type = "LIMIT";
                }

            }
            else
            {
                // Mirror rule for sells: at or above the bid is LIMIT, otherwise STOP. With a bid
                // of 100.00, a sell at 100.25 is LIMIT and a sell at 99.75 is STOP.
                if(type=="AUTO")
                {

                    type = "STOP";
                    if (price >= bidPrice && bidPrice != 0 && price != 0)
                        type = "LIMIT";
                }
            }


            // The price unused by the chosen type stays 0. A type other than LIMIT, STOP or
            // STOPLIMIT leaves both prices at 0.
            if (type == "LIMIT")
                orderPrice = price;
            else if (type == "STOP")
                stopPrice = price;
            else if (type == "STOPLIMIT")
            {
                // STOPLIMIT uses the clicked price as both the trigger and the limit.
                orderPrice = price;
                stopPrice = price;
            }

            try
            {
                // The grid's queue estimate is computed before the order is created, with the raw
                // type choice already resolved from AUTO.
                jtGridRef.PreCalculateQueuePosition(price, isBuySide, type, qty);
                // The ATM strategy name is passed along; it is empty unless the ATM checkbox is
                // both checked and enabled.
                orderEntry.OrderCreateAPI(isBuySide, qty, type, orderPrice, stopPrice, tif, ocoIDinWork, strategyName);
            }
            catch (Exception e)
            {
                // On a failure the OCO id is dropped, so the next OCO order starts a new pair
                // instead of joining one whose first leg may not have been placed. ocoPending is
                // cleared as well.
                ocoID = "";
                ocoPending = false;
                JTLogger.Log("Error in private trade method: " + e.ToString());
            }
        }

        /// <summary>
        /// Collects account, quantity, time in force and strategy name from the form and forwards
        /// one immediate action. The enum value is sent as an int. Any exception, such as a
        /// quantity box that does not parse, is logged and no action is sent.
        /// </summary>
        private void executeImmediateTrade(OrderAction2 orderAction)
        {//send immediate order to instrument control

            try
            {
                int theOrderType = 0;
                String theAccount = selectedAccountNameMethod();
                int qty = 0;
                // Convert.ToInt32 throws on text that is not an integer; the catch below then
                // stops the trade.
                qty = GetOrderQuantity();
                String tif = TifTextMethod();
                String strategy = atmStrategyNameMethod();
                    
                String reserveOrderCodeString = "";

                theOrderType = (int)orderAction;

                // The reserve order code is always sent as an empty string from here.
                jtDepthAndSalev5.ExecuteImmediateTrade(theOrderType, theAccount, qty, tif, reserveOrderCodeString, strategy);

            }

            catch (Exception e)
            {
                JTLogger.Log("Error in execute immediate trade: " + e.ToString());
            }
		}
        #endregion

        #region GET_FORM_PARAMETERS_&_METHODS   

        /// <summary>
        /// The radio buttons are checked in order Stop, Limit, StopLimit; if none of them is
        /// checked, the result is AUTO, which OrderRouting resolves against the market.
        /// </summary>
        private String GetOrderType()
        {
            String orderType = null;

            if (stopRadioButton.Checked)
                orderType = "STOP";
            else if (limitRadioButton.Checked)
                orderType = "LIMIT";
            else if (stopLimitRadioButton.Checked)
                orderType = "STOPLIMIT";
            else
                orderType = "AUTO";

            return orderType;
        }
        /// <summary>
        /// Returns the combo box text, which is the real account name; masking applies only to
        /// captions.
        /// </summary>
        private String selectedAccountNameMethod()
        {
            return accountComboBox.Text;
        }

        /// <summary>
        /// Uses the level 1 inside ask when present and falls back to the grid's own inside ask
        /// when the level 1 value is 0.
        /// </summary>
        private double askPriceMethod()
        {
            if (jtGridRef.LatestL1InsideAskPrice == 0)
            {
                return jtGridRef.LatestInsideAskPrice;
            }
            return jtGridRef.LatestL1InsideAskPrice;
        }
        /// <summary>
        /// Same fallback for the bid: the level 1 value first, the grid's inside bid when level 1
        /// is 0.
        /// </summary>
        private double bidPriceMethod()
        {
            if (jtGridRef.LatestL1InsideBidPrice == 0)
            {
                return jtGridRef.LatestInsideBidPrice;
            }
            return jtGridRef.LatestL1InsideBidPrice;
        }
        /// <summary>
        /// Returns the displayed time in force, "DAY" or "GTC" from the designer list, or whatever
        /// SetDefaultParameters restored.
        /// </summary>
        private String TifTextMethod()
        {
            return tifComboBox.Text;
        }

        private bool isOcoMethod()
        {
            return ocoState;
        }

  
        /// <summary>
        /// Rebuilds both strategy dictionaries from the NinjaTrader 7 database. It opens a
        /// connection, reads rows of category 2 from nt_strategy through a data adapter into a
        /// DataTable, and parses each row's userdata blob as XML. Any failure, including a
        /// duplicate id or a blob that is not valid XML, is logged and returns false; the
        /// dictionaries may then hold the rows read before the failure.
        /// </summary>
        private bool loadStrategyDetails()
        {
            bool success = true;

            strategyDictionary.Clear();
            xmlDictionary.Clear();

            // The connection string is built from the persisted database directory, so it fails at
            // open time if that directory is wrong.
            String databaseConnString = GetDatabaseConnectionString();

            try
            {
                #region WHEN_NT7
                #region NEW_DATABASE
                // Created by reflection because the SQL Server Compact assembly is loaded from the
                // install directory at runtime, not referenced at compile time.
                sqlDatabaseConnection = Activator.CreateInstance(typeSqlServerConnection, databaseConnString);

                typeOpenMethodInfo.Invoke(sqlDatabaseConnection, new object[] { });

                sqlDatabaseCmd = Activator.CreateInstance(typeSqlServerCommand, "SELECT * FROM [nt_strategy] WHERE [category]=2", sqlDatabaseConnection);

                sqlDatabaseAdapter = Activator.CreateInstance(typeSqlServerAdapter, sqlDatabaseCmd);

                DataTable table = new DataTable();

                // Fill is the DataTable overload resolved in LoadNinja7Database; it runs the query
                // and copies all rows into table.
                typeFillMethodInfo.Invoke(sqlDatabaseAdapter, new Object[] { table });

                #endregion


                foreach (DataRow r in table.Rows)
                {
                    // Columns are cast directly, so a NULL or a different column type throws and
                    // ends the whole load through the catch.
                    String id = (String)r["id"];

                    String name = (String)r["name"];

                    Byte[] dataArray = (Byte[])r["userdata"];

                    // The blob is decoded as UTF-16 (Encoding.Unicode) before being parsed as XML.
                    String xmlString = System.Text.Encoding.Unicode.GetString(dataArray);

                    XmlDocument tempXml = new XmlDocument();

                    tempXml.LoadXml(xmlString);

                    // Dictionary.Add throws on a repeated id, which fails the whole load rather
                    // than keeping one of the rows.
                    strategyDictionary.Add(id, name);
                    xmlDictionary.Add(id, tempXml);


                }

                #endregion


            }
            catch (Exception e)
            {
                JTLogger.Log("Error in load strategy details: " + e.ToString());
                success = false;
            }

            finally
            {

                #region WHEN_NT7
                #region NEW_DATABASE
                // Cleanup closes the connection first, then disposes the adapter, the command and
                // the connection; each step is skipped when its object was never created.
                if (sqlDatabaseConnection != null)
                {
                    typeCloseMethodInfo.Invoke(sqlDatabaseConnection, new object[] { });
                }

                if (sqlDatabaseAdapter != null)
                {
                    typeDisposeAdapterMethodInfo.Invoke(sqlDatabaseAdapter, new object[] { });
                }

                if (sqlDatabaseCmd != null)
                {
                    typeCommandDisposeMethodInfo.Invoke(sqlDatabaseCmd, new object[] { });
                }

                if (sqlDatabaseConnection != null)
                {
                    typeDisposeMethodInfo.Invoke(sqlDatabaseConnection, new object[] { });
                }

                #endregion
                #endregion

            }
            // True only when every row was read and parsed without an exception;
            // processStrategyData backs out of ATM mode on false.
            return success;
        }

        /// <summary>
        /// Rebuilds both dictionaries from NinjaTrader 8 template files in the user's Documents
        /// folder, one strategy per file, named by the file name without its extension. It returns
        /// true even when the folder cannot be read; an empty result is then handled by the count
        /// check in processStrategyData.
        /// </summary>
        private bool loadAtmStrategyDetails()
        {
            strategyDictionary.Clear();
            xmlDictionary.Clear();

            try
            {
                #region GET_APPDATA_FROM_FOLDER

                String folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                // Example: a file "...\NinjaTrader 8\templates\AtmStrategy\Scalp.xml" becomes a
                // strategy named "Scalp".
                String path = folder + "\\NinjaTrader 8\\templates\\AtmStrategy";

                List<String> atmFolderList = System.IO.Directory.GetFiles(path).ToList();

                foreach (String s in atmFolderList)
                {
                    // The files carry no ids, so each gets a new GUID; ids differ between loads,
                    // and lookups must go by name through getXMLDoc.
                    Guid id = Guid.NewGuid();

                    String guidString = id.ToString();

                    String atmStrategyName = Path.GetFileNameWithoutExtension(s);

                    XmlDocument tempXml = new XmlDocument();
                    tempXml.Load(s);

                    strategyDictionary.Add(guidString, atmStrategyName);
                    xmlDictionary.Add(guidString, tempXml);

                }

                #endregion
            }
            catch (Exception e)
            {
                JTLogger.Log("Error in load strategy details: " + e.ToString());
            }

            // Errors inside the loop stop loading at the failing file but are only logged, so
            // earlier files stay in the dictionaries.
            return true;

        }
        /// <summary>
        /// Gives the persisted strategy name only when the checkbox is checked and enabled;
        /// AtmStrategyOff disables it, which turns ATM off for orders without unchecking it.
        /// </summary>
        private String atmStrategyNameMethod()
        {
            String name = "";
            if (atmStrategyCheckBox.Checked  && atmStrategyCheckBox.Enabled)
                name = jtGridRef.JtPersistence.ATMStrategyName;
            return name;
        }

        /// <summary>
        /// Finds the XML for a display name by searching the name dictionary for its id. If two
        /// strategies share a name, the first one found is used; if none matches, currentXml stays
        /// null and false is returned.
        /// </summary>
        private bool getXMLDoc(String nameIn)
        {
            bool success = false;

            try
            {
           
                String id = "";

                // Cleared first so that a failed lookup cannot leave the previous strategy's XML
                // in place.
                currentXml = null;

                foreach (KeyValuePair<String, String> pair in strategyDictionary)
                {//get guid id

                    if (nameIn == pair.Value)
                    {
                        id = pair.Key;
                        success = true;
                        break;
                    }

                }

                // The id came from strategyDictionary, and both dictionaries are filled together,
                // so the indexer finds the matching XML.
                if (success)
                    currentXml = xmlDictionary[id];


            }
            catch (Exception e)
            {
                JTLogger.Log("Error in get strategy XML: " + e.ToString());
            }

            return success;
        }

        /// <summary>
        /// Produces "Data Source=&lt;directory&gt;NinjaTrader.sdf"; the directory is appended as
        /// given, so it must end with a path separator.
        /// </summary>
        private String GetDatabaseConnectionString()
        {
            StringBuilder ntDatabaseConnectionStringBuilder = new StringBuilder("Data Source=");
            ntDatabaseConnectionStringBuilder.Append(jtGridRef.JtPersistence.GetDatabaseDirectory());
            ntDatabaseConnectionStringBuilder.Append("NinjaTrader.sdf");

            return ntDatabaseConnectionStringBuilder.ToString();
        }

        #endregion

        #region GENERAL_METHODS

        /// <summary>
        /// Sums the Quantity of every Bracket under NinjaTrader/_Impl/AtmStrategy/Brackets and puts
        /// the total in the quantity box. With brackets of 2 and 1, atmMinSize becomes 3 and the
        /// box shows "3". A null currentXml or a missing node throws before atmMinSize is reset, so
        /// the previous minimum stays.
        /// </summary>
        private void calcMinOrderQty()
        {//find total order qty defined in the xml
            try
            {
                XmlNode bracketsRoot = currentXml.SelectSingleNode("NinjaTrader/_Impl/AtmStrategy/Brackets");

                XmlNodeList bracketSubNodes = bracketsRoot.SelectNodes("Bracket");

                // Reset only after the bracket nodes are found, so a strategy with zero brackets
                // gives a minimum of 0.
                atmMinSize = 0;

                foreach (XmlNode node in bracketSubNodes)
                {
                    String bracketQty = node.SelectSingleNode("Quantity").InnerText;

                    // Convert.ToInt32 throws on a non-numeric Quantity; the minimum then holds the
                    // partial sum of the brackets before it.
                    atmMinSize = atmMinSize + Convert.ToInt32(bracketQty);
                }

                qtyTextBox.Text = atmMinSize.ToString();
            }
            catch (Exception e)
            {
                JTLogger.Log("Error in calculate minimum order quantity: " + e.ToString());
            }
        }

        /// <summary>
        /// Syncs the ATM controls with the checkbox. When it is unchecked, the combo box is
        /// disabled and nothing is loaded. When it is checked, strategies are reloaded for the
        /// current trader, sorted by name, and the persisted name is kept if it still exists,
        /// otherwise the first name is used. The chosen strategy's XML then sets the minimum
        /// quantity.
        /// </summary>
        private void processStrategyData()
        {
            try
            {
                // Setting Checked and Text below can raise this form's change handlers; this flag
                // makes those handlers return instead of running this method again.
                atmStrategyDisable = true;

                String nameToSet = "";
                bool foundDefaultStrategy = false;
                String firstStrategy = null;

                // The loaders are skipped when unchecked, so the dictionaries keep the last loaded
                // strategies.
                if (!atmStrategyCheckBox.Checked)
                {
                    strategyComboBox.Enabled = false;
                    atmStrategyDisable = false;
                    return;
                }

                bool success = false;

                // For a trader other than "Ninja" or "Ninja8", success stays false and the backout
                // below unchecks ATM.
                if (trader == "Ninja")
                    success = loadStrategyDetails();

                if (trader == "Ninja8")
                    success = loadAtmStrategyDetails();

                // Backing out also clears the persisted strategy name, so the next load falls back
                // to the first strategy in sorted order.
                if (!success)
                {//if something goes wrong - back out
                    atmStrategyCheckBox.Checked = false;
                    strategyComboBox.Items.Clear();
                    strategyComboBox.Enabled = false;
                    
                    jtGridRef.JtPersistence.ATMStrategyName = "";
                    
                    atmStrategyDisable = false;
                    return;
                }


                // A successful load with no strategies is treated the same as a failure.
                if (strategyDictionary.Count == 0)
                {
                    atmStrategyCheckBox.Checked = false;
                    strategyComboBox.Items.Clear();
                    strategyComboBox.Enabled = false;
                    
                    jtGridRef.JtPersistence.ATMStrategyName = "";
                    
                    atmStrategyDisable = false;
                    return;
                }

                List<String> tempList = new List<String>();

                foreach (KeyValuePair<string, string> pair in strategyDictionary)
                    tempList.Add(pair.Value);

                // Names are shown and chosen in alphabetical order, not in database or file order.
                tempList.Sort();


                strategyComboBox.Items.Clear();
                
                int counter = 0;
                
                foreach (String name in tempList)
                {
                    // Records the alphabetically first name as the fallback choice.
                    if (counter == 0)
                    {
                        firstStrategy = name;
                        counter++;
                    }

                    // Example: loaded names "Scalp" and "Breakout", persisted "Swing": no match is
                    // found, so "Breakout" is selected and saved as the new persisted name.
                    if (name == jtGridRef.JtPersistence.ATMStrategyName)
                        foundDefaultStrategy = true;

                    strategyComboBox.Items.Add(name);

                }


                if (foundDefaultStrategy)
                    nameToSet = jtGridRef.JtPersistence.ATMStrategyName;
                else
                    nameToSet = firstStrategy;



                // The chosen name is written back even when it did not change, so persistence
                // always names a strategy that exists in the list.
                jtGridRef.JtPersistence.ATMStrategyName = nameToSet;

                strategyComboBox.Text = nameToSet;

                // Must run before calcMinOrderQty, which reads the currentXml set here.
                getXMLDoc(nameToSet);

                calcMinOrderQty();

                atmStrategyDisable = false;

            }
            catch (Exception e)
            {
                JTLogger.Log("Error in process sreategy data: " + e.ToString());
            }
        }

        /// <summary>
        /// Returns the quantity text to use, raised to atmMinSize when ATM is on and enabled. With
        /// a minimum of 3, "1" becomes "3" (with a self-closing message when showPopup is true),
        /// while "5" is returned unchanged. With ATM off, the text is returned as given, even when
        /// it is empty.
        /// </summary>
        private String checkOrderQuantity(String qtyText, bool showPopup)
        {
            string outputQty = "0";

            if (atmStrategyCheckBox.Enabled && atmStrategyCheckBox.Checked)			
			{
				// Convert.ToInt32 throws on an empty or non-numeric string, so callers must pass
				// digits; qtyTextBox_KeyUp turns an empty box into "0" first.
				if (Convert.ToInt32(qtyText) < atmMinSize)
                {
                    if(showPopup)
					    JTAutoClosingMessageBox.Show("Quantity is less than minimum allowed", "RalraVia", 5);
					outputQty = atmMinSize.ToString();
				}
				else
					outputQty = qtyText;
			}
			else
				outputQty = qtyText;
            
            return outputQty;
        }

        /// <summary>
        /// Loads NinjaTrader.Client.dll from the persisted install directory and keeps its Command
        /// and NewOrderId methods and one client instance. On failure the error is logged and the
        /// fields stay null, so PlaceOrder and GetOCOId later fail inside their own catch blocks.
        /// </summary>
        private void LoadNinjaTradingMethods()
        {

            try
            {
                #region NT7_FUNCTIONS
                
                // The install directory is concatenated without a separator, so it must already
                // end with one.
                String assemblyToUse = jtGridRef.JtPersistence.GetInstallDirectory();
                assemblyToUse = assemblyToUse + "NinjaTrader.Client.dll";
                Assembly ninjaClientAssembly = Assembly.LoadFrom(assemblyToUse);
                Type clientType = ninjaClientAssembly.GetType("NinjaTrader.Client.Client");

                // Looked up by name alone, so this depends on the client type having one public
                // method with each name.
                placeOrderMethod = clientType.GetMethod("Command");
                newOrderId = clientType.GetMethod("NewOrderId");

                // A single client is created here and shared by every order and OCO id request
                // from this form.
                client = Activator.CreateInstance(clientType);


                #endregion
                }
            catch (Exception e)
            {
                JTLogger.Log("Error in load trading methods: " + e.ToString());
            }

        }

        /// <summary>
        /// Resolves the SQL Server Compact connection, command and data adapter types and their
        /// Open, Close, Fill and Dispose methods from the install directory. Any failure is logged,
        /// and the fields left null make loadStrategyDetails fail and return false.
        /// </summary>
        private void LoadNinja7Database()
        {
            try
            {
                String assemblyPath = jtGridRef.JtPersistence.GetInstallDirectory() + "System.Data.SqlServerCe.dll";

                sqlServerAssembly = Assembly.LoadFrom(assemblyPath);

                typeSqlServerConnection = sqlServerAssembly.GetType("System.Data.SqlServerCe.SqlCeConnection");
                typeOpenMethodInfo = typeSqlServerConnection.GetMethod("Open");
                typeCloseMethodInfo = typeSqlServerConnection.GetMethod("Close");
                typeDisposeMethodInfo = typeSqlServerConnection.GetMethod("Dispose");

                //sql command types
                typeSqlServerCommand = sqlServerAssembly.GetType("System.Data.SqlServerCe.SqlCeCommand");

                typeCommandDisposeMethodInfo = typeSqlServerCommand.GetMethod("Dispose");

                typeSqlServerAdapter = sqlServerAssembly.GetType("System.Data.SqlServerCe.SqlCeDataAdapter");
                // Selects the Fill overload that takes only a DataTable, the one
                // loadStrategyDetails invokes.
                typeFillMethodInfo = typeSqlServerAdapter.GetMethod("Fill", new Type[] { typeof(DataTable) });
                typeDisposeAdapterMethodInfo = typeSqlServerAdapter.GetMethod("Dispose");

                

            }
            catch (Exception e)
            {
                JTLogger.Log("Error in load database type info: " + e.ToString());
            }
        }

        /// <summary>
        /// Shows the instrument on the panel and puts instrument and account in the grid window's
        /// caption. Callers pass the name already masked when masking is wanted.
        /// </summary>
        private void updateAccountName(String accountNameIn)
        {
            instrumentLabel.Text = jtGridRef.Instrument;
            // Example: instrument "ES" and account "Sim101" give the caption "ES  Account Sim101".
            String toolCaption = jtGridRef.Instrument + "  " + "Account " + accountNameIn;
            jtGridRef.Text = toolCaption;
        }

        /// <summary>
        /// Picks the neighbour to hide while a quantity button is edited: buttons 1 and 2 pair up,
        /// 3 and 4 pair up, and button 5 hides the quantity box. It only sets fields and never
        /// clears them; EndButtonEditing does that.
        /// </summary>
        private void setEditableButtons(Button code)
        {

            if (code == qtyButton1)
                buttonToHide = qtyButton2;
            else if (code == qtyButton2)
                buttonToHide = qtyButton1;
            else if (code == qtyButton3)
                buttonToHide = qtyButton4;
            else if (code == qtyButton4)
                buttonToHide = qtyButton3;
            else if (code == qtyButton5)
                textBoxToHide = qtyTextBox;

        }

        /// <summary>
        /// Saved layout is [0] height, [1] width, [2] X, [3] Y; setWindowPosition reads the same
        /// order back.
        /// </summary>
        private void updateWindowPosition()
        {
            jtGridRef.Data.TradingWindowPosition[1] = Width;
            jtGridRef.Data.TradingWindowPosition[0] = Height;

            jtGridRef.Data.TradingWindowPosition[2] = Location.X;
            jtGridRef.Data.TradingWindowPosition[3] = Location.Y;
        }

        /// <summary>
        /// Restores the saved size and location unless the bounds check has marked them with -1, in
        /// which case the designer or the draw methods decide the placement.
        /// </summary>
        private void setWindowPosition()
        {
            checkInMonitorBounds();

            // Only index 0 is tested, because checkInMonitorBounds always sets all four values to
            // -1 together.
            if (jtGridRef.Data.TradingWindowPosition[0] != -1)
            {
                Width = jtGridRef.Data.TradingWindowPosition[1];
                Height = jtGridRef.Data.TradingWindowPosition[0];
                Location = new Point(jtGridRef.Data.TradingWindowPosition[2], jtGridRef.Data.TradingWindowPosition[3]);
            }

        }

        /// <summary>
        /// Keeps the saved position only if it is reachable on at least one display, and otherwise
        /// resets all four saved values to -1 so setWindowPosition ignores them. It must run before
        /// those values are applied.
        /// </summary>
        private void checkInMonitorBounds()
        {
            bool foundTrue = false;

            // Rectangle arguments are X, Y, width, height, so indexes 2, 3, 1, 0 are read in that
            // order from the saved layout.
            Rectangle savedSize = new Rectangle(jtGridRef.Data.TradingWindowPosition[2],
                jtGridRef.Data.TradingWindowPosition[3],
                jtGridRef.Data.TradingWindowPosition[1],
                jtGridRef.Data.TradingWindowPosition[0]);


            foreach (Screen display in Screen.AllScreens)
            {
                //On Windows 7 allow off screen positions
                if (Environment.OSVersion.Version.Major == 6 && Environment.OSVersion.Version.Minor == 1)
                {
                    // Version 6.1 ends the search at once and accepts the saved position on any
                    // display.
                    foundTrue = true;
                    break;
                }

                 //Check if inside bounds
                if (foundTrue=inDisplayBounds(display.Bounds, savedSize))
                {
                    break;
                }


            }
		
		    //if not just set to off

            if (!foundTrue)
            {
                // A value of -1 means "no saved position"; the draw methods also test [3] for -1
                // to place the form at the grid's location.
                jtGridRef.Data.TradingWindowPosition[0] = -1;
                jtGridRef.Data.TradingWindowPosition[1] = -1;
                jtGridRef.Data.TradingWindowPosition[2] = -1;
                jtGridRef.Data.TradingWindowPosition[3] = -1;
            }
        }

        /// <summary>
        /// Tolerant fit test: the window only needs to be reachable on this display. It fails when
        /// the top is more than its height plus 10 pixels above the display. It also fails when the
        /// top is lower than the display's bottom minus the caption height, or when less than about
        /// 10 pixels of it overlap horizontally. Example: on a display at X 0 with width 1920, a
        /// window at X 1915 fails (1915 &gt; 1910), while a window at X -100 and width 200 passes
        /// (100 &gt;= 10).
        /// </summary>
        private bool inDisplayBounds(Rectangle displayRectangle, Rectangle savedRectangle)
        {
            bool inBounds = true;
			
        
            // Example for the top edge: on a display at Y 0, a window at Y -50 with a height of 30
            // is 50 pixels above, more than 30 + 10, so it fails.
            if (savedRectangle.Y < displayRectangle.Y)
            {
                int distance = Math.Abs(savedRectangle.Y - displayRectangle.Y);

                if (distance > savedRectangle.Height + 10)
                    inBounds = false;
            }

            // The bottom check compares against the display's bottom edge.
            if (inBounds && savedRectangle.Y > (displayRectangle.Bottom - SystemInformation.CaptionHeight))
                inBounds = false;
        	 
            // Example: a display at X 1920 and a window at X 1700 with a width of 200 gives a
            // right edge of 1900, which is less than 1930, so it fails on that display.
            if (inBounds && (savedRectangle.X + savedRectangle.Width) < (displayRectangle.X + 10))
                inBounds = false;

            if (inBounds && savedRectangle.X > (displayRectangle.X + displayRectangle.Width - 10))
                inBounds = false;
        				   			
            return inBounds;
        }
        #endregion

        #region KEYBOARD_ROUTINES

        /// <summary>
        /// Turns a key code into the token used in shortcut strings, so that the names built here
        /// must match the values stored in ShortcutDictionary. Modifiers map to "ALT", "CNTRL" and
        /// "SHIFT", digits to "0" through "9", and anything not listed to its Keys name, such as
        /// "B" or "F5".
        /// </summary>
        private String keyToString(Keys k)
        {
            String temp1 = "";
            
            if (k == Keys.Alt || k == Keys.Menu)
                temp1 = "ALT";
            else if (k == Keys.Control || k == Keys.ControlKey)
                temp1 = "CNTRL";
            else if (k == Keys.Shift || k == Keys.ShiftKey)
                temp1 = "SHIFT";
            else if (k == Keys.Capital || k == Keys.Capital)
                temp1 = "CAPS";
            else if (k == Keys.Tab)
                temp1 = "TAB";
            else if (k == Keys.Escape)
                temp1 = "ESC";
            else if (k == Keys.Home)
                temp1 = "HOME";
            else if (k == Keys.End)
                temp1 = "END";
            else if (k == Keys.Delete)
                temp1 = "DEL";
            else if (k == Keys.Prior)
                temp1 = "PGUP";
            else if (k == Keys.PageDown || k == Keys.Next)
                temp1 = "PGDN";
            else if (k == Keys.Insert)
                temp1 = "INS";
            else if (k == Keys.Return || k == Keys.Return)
                temp1 = "ENTER";
            else if (k == Keys.NumLock)
                temp1 = "NUM";
            else if (k == Keys.Scroll)
                temp1 = "SCROLL";
            else if (k == Keys.Add)
                temp1 = "+";
            else if (k == Keys.Subtract)
                temp1 = "-";
            else if (k == Keys.Pause)
                temp1 = "PAUSE";
            else if (k == Keys.Space)
                temp1 = "SPACE";
            else if (k == Keys.Oemtilde)
                temp1 = "TILDE";
            else if (k == Keys.Multiply)
                temp1 = "*";
            else if (k == Keys.Left)
                temp1 = "LEFT";
            else if (k == Keys.Right)
                temp1 = "RIGHT";
            else if (k == Keys.Up)
                temp1 = "UP";
            else if (k == Keys.Down)
                temp1 = "DOWN";
            else if (k == Keys.Decimal)
                temp1 = ".";
            else if (k == Keys.NumPad0)
                temp1 = "NUM0";
            else if (k == Keys.NumPad1)
                temp1 = "NUM1";
            else if (k == Keys.NumPad2)
                temp1 = "NUM2";
            else if (k == Keys.NumPad3)
                temp1 = "NUM3";
            else if (k == Keys.NumPad4)
                temp1 = "NUM4";
            else if (k == Keys.NumPad5)
                temp1 = "NUM5";
            else if (k == Keys.NumPad6)
                temp1 = "NUM6";
            else if (k == Keys.NumPad7)
                temp1 = "NUM7";
            else if (k == Keys.NumPad8)
                temp1 = "NUM8";
            else if (k == Keys.NumPad9)
                temp1 = "NUM9";
            else if (k == Keys.Back)
                temp1 = "BACK";
            else if (k == Keys.D0)
                temp1 = "0";
            else if (k == Keys.D1)
                temp1 = "1";
            else if (k == Keys.D2)
                temp1 = "2";
            else if (k == Keys.D3)
                temp1 = "3";
            else if (k == Keys.D4)
                temp1 = "4";
            else if (k == Keys.D5)
                temp1 = "5";
            else if (k == Keys.D6)
                temp1 = "6";
            else if (k == Keys.D7)
                temp1 = "7";
            else if (k == Keys.D8)
                temp1 = "8";
            else if (k == Keys.D9)
                temp1 = "9";
            else
                temp1 = k.ToString();

            // Letter keys and function keys fall through to Keys.ToString, for example Keys.F5
            // gives "F5".
            return temp1;

        }

        /// <summary>
        /// Runs the action whose shortcut matches a finished key chord. ShortcutDictionary maps
        /// action names to chord strings, so it is searched by value and the matching key selects
        /// the case. For example, an entry "Buy Market Button" set to "CNTRL B" makes Ctrl+B call
        /// BuyMarketButton. An unknown chord does nothing.
        /// </summary>
        private void processButton(String function)
        {

            String key = "";

            // The first action with a matching chord wins, so two actions given the same chord
            // cannot both run.
            foreach (KeyValuePair<String, String> pair in jtGridRef.Data.ShortcutDictionary)
            {

                if (pair.Value == function)
                {
                    key = pair.Key;
                    break;
                }

            }

            // An empty key means no action uses this chord; an action name without a case below is
            // ignored as well.
            if (key != "")
            {
                switch (key)
                {
                    case "Auto Center":
                        jtGridRef.AutoCenter();
                        break;
                    case "Auto Center All Windows":
                        JTGridTracker.AutoCenterAll();
                        break;

                    case "Clear All Totals":
                        jtGridRef.ClearTotalColumns(true);
                        break;
                    case "Clear All Totals All Windows":
                        JTGridTracker.ClearAllAll();
                        break;

                    case "Clear Total Trades Up":
                        jtGridRef.ClearTotalTradesUpDown(true);
                        break;
                    case "Clear Total Trades Up All Windows":
                        JTGridTracker.ClearTotalTradesUp();
                        break;

                    case "Clear Total Trades Down":
                        jtGridRef.ClearTotalTradesUpDown(false);
                        break;
                    case "Clear Total Trades Down All Windows":
                        JTGridTracker.ClearTotalTradesDown();
                        break;

                    case "Clear Current Trades":
                        jtGridRef.ClearTotalColumns(false);
                        break;
                    case "Clear Current Trades All Windows":
                        JTGridTracker.ClearAll();
                        break;

                    case "Clear Current Trades Up":
                        jtGridRef.ClearTempTotals(true);
                        break;
                    case "Clear Current Trades Up All Windows":
                        JTGridTracker.ClearUpAll();
                        break;

                    case "Clear Current Trades Down":
                        jtGridRef.ClearTempTotals(false);
                        break;
                    case "Clear Current Trades Down All Windows":
                        JTGridTracker.ClearDownAll();
                        break;

                    case "Clear Alerts":
                        jtGridRef.ClearAlerts();
                        break;
                    case "Clear Alerts All Windows":
                        JTGridTracker.ClearAllAlerts();
                        break;

                    case "Enable/Disable Orders":
                        jtGridRef.EnableDisableTrades();
                        break;

                    case "Launch Setting Window":
                        jtGridRef.LaunchSettingsWindow();
                        break;

                    case "Launch Trading Window":
                        jtGridRef.LaunchTradingWindow();
                        break;

                    case "Trading Window Orientation":
                        ToggleButton();
                        break;

                    case "Launch Strength Meter":
                        jtGridRef.LaunchStrengthMeter();
                        break;

                    case "Strength Meter Orientation":
                        if (jtGridRef.StrengthMeter != null)                        
                            jtGridRef.StrengthMeter.ToggleButton();                        
                        break;

                    // The reset runs only when a strength meter exists and its
                    // Data.StrengthMeterOn flag is false.
                    case "Reset Strength Meter":
                        if(jtGridRef.StrengthMeter!=null)
                            if(!jtGridRef.Data.StrengthMeterOn)
                                jtGridRef.StrengthMeter.ResetTradeStrength();
                        break;

                    case "Quantity 1 Button":
                        QuantityOneButton();
                        break;

                    case "Quantity 2 Button":
                        QuantityTwoButton();
                        break;

                    case "Quantity 3 Button":
                        QuantityThreeButton();
                        break;

                    case "Quantity 4 Button":
                        QuantityFourButton();
                        break;

                    case "Quantity 5 Button":
                        QuantityFiveButton();
                        break;

                    // Keyboard toggles always use the normal, not the big-limit, variant; only the
                    // right mouse button selects the big-limit one.
                    case "S2P Button":
                        ToggleS2P(false);
                        break;

                    case "L2P Button":
                        ToggleL2P(false);
                        break;

                    case "OCO Button":
                        OcoButton();
                        break;

                    case "Buy Market Button":
                        BuyMarketButton();
                        break;

                    case "Sell Market Button":
                        SellMarketButton();
                        break;

                    case "Lift Offer Button":
                        LiftOfferButton();
                        break;

                    case "Hit Bid Button":
                        HitBidButton();
                        break;

                    case "Join Bid Button":
                        JoinBidButton();
                        break;

                    case "Join Offer Button":
                        JoinOfferButton();
                        break;

                    case "Flat Button":
                        FlattenButton();
                        break;

                    case "Cancel Button":
                        CancelAllButton();
                        break;

                    case "Page Up":
                        jtGridRef.PageUp();
                        break;

                    case "Page Down":
                        jtGridRef.PageDown();
                        break;

                    case "Cancel Order Moving":
                        jtGridRef.CancelOrderMoving();
                        jtGridRef.CancelDragMoving();
                        break;

                    case "Clear Volume Profile":
                        jtGridRef.ClearVolumeProfile();
                        break;

                    case "Clear All Volume Profiles":
                        JTGridTracker.ClearAllVolumeProfiles();
                        break;
                }

            }
        }

        /// <summary>
        /// Masks the last HideAccountDigits characters when hiding is on. For example, "ABC12345"
        /// with 3 gives "ABC12***", and with 8 or more gives "********". The result is only for
        /// display; callers keep the real name for account calls.
        /// </summary>
        private String hideAccountNumbers(String instr)
        {

            String accountOut = "";
            if (!jtGridRef.Data.HideAccountName)
                accountOut = instr;
            else
            {
                int strLen = instr.Length;

                // When the count covers the whole name, one asterisk is produced per character, so
                // the masked text keeps the name's length.
                if (jtGridRef.Data.HideAccountDigits >= strLen)
                {
                    for (int i = 0; i < strLen; i++)
                        accountOut = accountOut + "*";
                }
                else
                {
                    // Index of the first character to mask; for length 8 and 3 digits it is 5,
                    // masking indexes 5 to 7.
                    int startIndex = strLen - jtGridRef.Data.HideAccountDigits;

                    char[] charArray = instr.ToCharArray();

                    for (int i = startIndex; i < charArray.Length; i++)
                        charArray[i] = '*';

                    accountOut = null;
                    accountOut = new string(charArray);
                }
            }

            return accountOut;

        }

        #endregion

        #region FORM_CONTROL_METHODS

        private void accountComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// SelectionChangeCommitted fires only for a user's choice, so setting the combo box in
        /// code does not switch accounts through this handler.
        /// </summary>
        private void accountComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                selectedAccountName = accountComboBox.Text;

                jtGridRef.Data.LastAccount = selectedAccountName;
                // The chosen account is saved as LastAccount and pushed to persistence, so
                // SetDefaultParameters selects it next time.
                jtGridRef.JtPersistence.CurrentAppearance = jtGridRef.Data;

                //change title of jtdepth

                updateAccountName(hideAccountNumbers(selectedAccountName));

                // The provider is switched to the real, unmasked name, while the caption above
                // shows the masked one.
                accountProvider.ChangeAccountDetails(selectedAccountName);
            }
        }

        /// <summary>
        /// Hides rather than closes the form, so it can be shown again with its state; the cleared
        /// TradingWindowState also stops TradingInterface_Move from saving parameters and makes
        /// ToggleButton do nothing.
        /// </summary>
        private void quitButton_Click(object sender, EventArgs e)
        {
            jtGridRef.Data.TradingWindowState = false;
            this.Hide();
        }

        /// <summary>
        /// Quantity clicks are ignored during setup and when trading is off; QuantityOneButton
        /// itself also requires PlaceOrders.
        /// </summary>
        private void qtyButton1_Click(object sender, EventArgs e)
        {
            if (isLoading)
                return;

            if (jtGridRef.AllowTrading)
                QuantityOneButton();
        }

        /// <summary>
        /// Relies on QuantityTwoButton's own AllowTrading and PlaceOrders check.
        /// </summary>
        private void qtyButton2_Click(object sender, EventArgs e)
        {
                QuantityTwoButton();
        }

        private void qtyButton3_Click(object sender, EventArgs e)
        {
            if (isLoading)
                return;
            if (jtGridRef.AllowTrading)
                QuantityThreeButton();
        }

        private void qtyButton4_Click(object sender, EventArgs e)
        {
            if (isLoading)
                return;
            if (jtGridRef.AllowTrading)
                QuantityFourButton();
        }

        private void qtyButton5_Click(object sender, EventArgs e)
        {
            if (isLoading)
                return;
            if (jtGridRef.AllowTrading)
                QuantityFiveButton();
        }

        private void ocoButton_Click(object sender, EventArgs e)
        {
            if (isLoading)
                return;
            if (jtGridRef.AllowTrading)
                OcoButton();
        }

        private void l2pButton_Click(object sender, EventArgs e)
        {
            if (isLoading)
                return;
            if (jtGridRef.AllowTrading)
                ToggleL2P(false);
        }

        /// <summary>
        /// A right-click turns on the big-limit form of L2P; the left button goes through the Click
        /// handler with the normal form.
        /// </summary>
        private void l2pButton_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (!isLoading && jtGridRef.AllowTrading)
                    ToggleL2P(true);
            }
        }

        private void s2pButton_Click(object sender, EventArgs e)
        {
            if (isLoading)
                return;
            if (jtGridRef.AllowTrading)
                ToggleS2P(false);
        }

        private void s2pButton_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (!isLoading && jtGridRef.AllowTrading)
                    ToggleS2P(true);
            }
        }
       
        /// <summary>
        /// Shared Click handler for all eight trade buttons (the designer wires market, lift, hit,
        /// join, flat and cancel to it) that dispatches by sender. It requires not loading,
        /// AllowTrading and PlaceOrders; each called method checks the last two again.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {//traed buttons
            if (!isLoading && jtGridRef.AllowTrading && jtGridRef.PlaceOrders)
            {
                if (sender == buyMktButton)
                    BuyMarketButton();
                else if (sender == sellMktButton)
                    SellMarketButton();
                else if (sender == liftOfferButton)
                    LiftOfferButton();
                else if (sender == hitBidButton)
                    HitBidButton();
                else if (sender == joinBidButton)
                    JoinBidButton();
                else if (sender == joinOfferButton)
                    JoinOfferButton();
                else if (sender == panicButton)
                    FlattenButton();
                else if (sender == cancelButton)
                    CancelAllButton();
            }
        }

        /// <summary>
        /// Checking enables the strategy combo box here; unchecking leaves it to
        /// processStrategyData to disable it. The new state is persisted before the reload.
        /// </summary>
        private void atmStrategyCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!isLoading && jtGridRef.AllowTrading && !atmStrategyDisable)
            {
                if (atmStrategyCheckBox.Checked)
                    strategyComboBox.Enabled = true;

                jtGridRef.JtPersistence.ATMStrategyState = atmStrategyCheckBox.Checked;

                processStrategyData();
            }
        }

        /// <summary>
        /// Persists the chosen name first so processStrategyData treats it as the default to keep,
        /// then reloads strategies and recomputes the minimum quantity for it.
        /// </summary>
        private void strategyComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isLoading && jtGridRef.AllowTrading && !atmStrategyDisable)
            {

                jtGridRef.JtPersistence.ATMStrategyName = strategyComboBox.Text;
                processStrategyData();
            }
        }    

        /// <summary>
        /// Left-dragging anywhere on the form or the instrument label moves the window: capture is
        /// released and the press is reported to the system as a press on the title bar. Any press
        /// also closes an open quantity-button editor.
        /// </summary>
        private void TradingInterface_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }

            if (editingButton)
                EndButtonEditing();
        }

        private void qtyTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            //Only accept digits or backspace keycodes
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Runs after each key in the quantity box. An empty box becomes "0", and the value is then
        /// raised to the ATM minimum with a message when needed. Shortcut chords are not handled
        /// here, because this box does not use the form's key handlers.
        /// </summary>
        private void qtyTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            //disallow empty string

            if (qtyTextBox.Text == "")
                qtyTextBox.Text = "0";

            qtyTextBox.Text = checkOrderQuantity(qtyTextBox.Text, true);
        }

        /// <summary>
        /// A right-click release on a quantity button hides it and its neighbour and puts a
        /// JTButtonControl editor in their place. The editor gets the button, the quantity box and
        /// the grid, and EndButtonEditing later removes it, shows the hidden controls again and
        /// saves the new labels.
        /// </summary>
        private void qtyButton_5_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                //get button we just pressed
                buttonUnderEdit = (Button)sender;

                // The button is hidden before setEditableButtons, which compares this same
                // reference to decide which neighbour to hide.
                buttonUnderEdit.Hide();

                //allow editing
                setEditableButtons(buttonUnderEdit);

                // buttonToHide is null for button 5, whose neighbour is the quantity box.
                if (buttonToHide != null)
                    buttonToHide.Hide();
                else
                    textBoxToHide.Hide();

                // pass in the button values for editing
                jtbuttonControl = new JTButtonControl(buttonUnderEdit, qtyTextBox, jtGridRef);

                // The editor is added to this form's own controls, so it sits over the area the
                // two hidden controls left free.
                this.Controls.Add(jtbuttonControl);

                jtbuttonControl.Focus();

                editingButton = true;

                this.Refresh();
            }
        }

        /// <summary>
        /// Pressing any quantity button, with either mouse button, first closes an editor that is
        /// still open.
        /// </summary>
        private void qtyButton_5_MouseDown(object sender, MouseEventArgs e)
        {
            //close off editing if any
            if (editingButton)
                EndButtonEditing();
        }

        private void toggleButton_Click(object sender, EventArgs e)
        {
        	ToggleButton();
        }
        

        /// <summary>
        /// Copies the size of the current position into the quantity box with its sign removed: "+
        /// 5" and " - 3" become "5" and "3". The ATM minimum check is not applied on this path.
        /// </summary>
        private void positionTextBox_Click(object sender, EventArgs e)
        {
        	if(!String.IsNullOrEmpty(positionTextBox.Text))
        	{
        		//insert into qty
        		String tempString = positionTextBox.Text;

        		// The sign characters are turned into spaces and the spaces are trimmed, leaving
        		// only the digits.
        		tempString = tempString.Replace("-", " ");
        		tempString = tempString.Replace("+", " ");
        		tempString = tempString.Trim();

        		qtyTextBox.Text = tempString;
        	}
        }

        /// <summary>
        /// Builds a key chord while keys are held. Page Up and Page Down scroll the grid at once
        /// and are never added to chords. Escape cancels order and drag moves and is still added to
        /// the chord. Example: holding Ctrl and then pressing B gives "CNTRL B " in currentK.
        /// </summary>
        private void TradingInterface_KeyDown(object sender, KeyEventArgs e)
        {
            
            if (e.KeyCode == Keys.Prior)
                jtGridRef.PageUp();
            else if (e.KeyCode == Keys.Next)
                jtGridRef.PageDown();
            else
            {

                if (e.KeyCode == Keys.Escape)
                {
                    jtGridRef.CancelOrderMoving();
                    jtGridRef.CancelDragMoving();
                }

                if (ofd == false)
            	{
                    Keys key1 = e.KeyCode;

                    // Only a repeat of the same key in a row is dropped, which filters out
                    // auto-repeat; pressing A, B and then A again adds all three.
                    if (key1 != currentValue)
                    {

                        currentK = currentK + keyToString(key1) + " ";

                        currentValue = key1;
                    }
			  	}
            }
        }

        /// <summary>
        /// Dispatches the chord when the first key of it is released, then starts a new empty
        /// chord. With Ctrl+B, releasing B runs "CNTRL B"; releasing Ctrl afterwards finds an empty
        /// chord and does nothing.
        /// </summary>
        private void TradingInterface_KeyUp(object sender, KeyEventArgs e)
        {
            // Held true while processButton runs, so KeyDown events raised during that time do not
            // start a new chord.
            ofd = true;

            if (currentK != "")
            {
                currentK = currentK.TrimEnd();
                processButton(currentK);
            }

            // Reset after each dispatch, so the next chord starts fresh and currentValue cannot
            // drop its first key as a repeat.
            currentK = "";
            currentValue = Keys.None;
            ofd = false;

            if (e.KeyCode == Keys.Space)
                e.SuppressKeyPress = true;
        }

        /// <summary>
        /// Every move saves the panel's settings while the window is shown, and always records the
        /// new size and location before pushing Data to persistence.
        /// </summary>
        private void TradingInterface_Move(object sender, EventArgs e)
        {
            if (jtGridRef.Data.TradingWindowState)
                SaveParameters();

            updateWindowPosition();

            jtGridRef.JtPersistence.CurrentAppearance = jtGridRef.Data;
        }
        #endregion
        #region MAIN_METHODS
        
        /// <summary>
        /// Loads the panel from persisted data: the account list and selected account, quantity
        /// button labels, the OCO, S2P and L2P modes, order type, ATM state and strategies, time in
        /// force, button colours, always-on-top and the saved window position. In the constructor
        /// this runs while isLoading is true, so the control changes it makes trigger no handler
        /// work.
        /// </summary>
        protected internal void SetDefaultParameters()
        {

            int accountSelected = 0;


            instrument = jtGridRef.Instrument;


            renkoAccountList = accountProvider.GetAccountList();


            accountComboBox.Items.Clear();
            // If several entries equal LastAccount, the last one wins; if none does, index 0 is
            // used.
            for (int i = 0; i < renkoAccountList.Count; i++)
            {

                accountComboBox.Items.Add(renkoAccountList[i]);

                if (renkoAccountList[i] == jtGridRef.Data.LastAccount)
                    accountSelected = i;

            }


            // With no accounts, selectedAccountName stays empty and the provider is not switched.
            if (renkoAccountList.Count != 0)
            {
                accountComboBox.Text = renkoAccountList[accountSelected];
                selectedAccountName = renkoAccountList[accountSelected];

                //set last acct loaded to jtdepth persistence
                jtGridRef.Data.LastAccount = selectedAccountName;

                // Writes LastAccount back so persistence holds an account that exists, even when
                // the saved one was missing.
                jtGridRef.JtPersistence.CurrentAppearance = jtGridRef.Data;

                //change title of jtdepth
                updateAccountName(selectedAccountName);

                accountProvider.ChangeAccountDetails(selectedAccountName);


            }

            //colors and parameter load
            qtyButton1.Text = jtGridRef.Data.QtyButton1Text;
            qtyButton2.Text = jtGridRef.Data.QtyButton2Text;
            qtyButton3.Text = jtGridRef.Data.QtyButton3Text;
            qtyButton4.Text = jtGridRef.Data.QtyButton4Text;
            qtyButton5.Text = jtGridRef.Data.QtyButton5Text;

            qtyTextBox.Text = jtGridRef.Data.QtyTextBoxText;

            // Restored modes are shown by a Popup flat style only; the yellow highlight set by the
            // toggle methods is not applied here.
            ocoState = jtGridRef.Data.OcoState;
            if (ocoState)
                ocoButton.FlatStyle = FlatStyle.Popup;
            else
                ocoButton.FlatStyle = FlatStyle.Standard;

            l2pState = jtGridRef.Data.L2pstate;
            // The L2P big-limit flag is restored from Data.Boolean_1; S2P's flag starts false.
            l2pBigLimSwitch = jtGridRef.Data.Boolean_1;

            if (l2pState)
                l2pButton.FlatStyle = FlatStyle.Popup;
            else
                l2pButton.FlatStyle = FlatStyle.Standard;

            s2pState = jtGridRef.Data.S2pstate;
            if (s2pState)
                s2pButton.FlatStyle = FlatStyle.Popup;
            else
                s2pButton.FlatStyle = FlatStyle.Standard;

            stopRadioButton.Checked = jtGridRef.Data.StopRadioState;
            limitRadioButton.Checked = jtGridRef.Data.LimitRadioState;
            stopLimitRadioButton.Checked = jtGridRef.Data.StopLimitRadioState;
            autoRadioButton.Checked = jtGridRef.Data.AutoRadioState;

            // Setting Checked does not load strategies while isLoading is true, so
            // processStrategyData is called explicitly on the next line.
            atmStrategyCheckBox.Checked = jtGridRef.JtPersistence.ATMStrategyState;

            // Can overwrite the quantity box with the ATM minimum set by calcMinOrderQty.
            processStrategyData();

            tifComboBox.Text = jtGridRef.Data.TifComboText;

            ChangeBuyButtonsBack(jtGridRef.BuyButtonBack);
            ChangeBuyButtonsFore(jtGridRef.BuyButtonFore);
            ChangeSellButtonsBack(jtGridRef.SellButtonBack);
            ChangeSellButtonsFore(jtGridRef.SellButtonFore);
            ChangeFlatButtonBack(jtGridRef.FlatButtonBack);
            ChangeFlatButtonFore(jtGridRef.FlatButtonFore);
            ChangeCancelButtonBack(jtGridRef.CancelButtonBack);
            ChangeCancelButtonFore(jtGridRef.CancelButtonFore);

            //alwayson
            TopMost = jtGridRef.Data.AlwaysOnTop;

            // Applies account masking to the caption after the unmasked name was shown by
            // updateAccountName above.
            UpdateAccountName(jtGridRef.Data.HideAccountName);

            // Runs last so the bounds check and restore use the final persisted values.
            setWindowPosition();

        }


        /// <summary>
        /// Throws on an empty or non-numeric box; callers that trade catch this and log it.
        /// </summary>
        protected internal int GetOrderQuantity()
        {
            return Convert.ToInt32(qtyTextBox.Text);
        }

        /// <summary>
        /// Builds one order from the form's current settings and the grid's latest ask and bid,
        /// tagged "PLACE", for the clicked price.
        /// </summary>
        protected internal void Trade(bool isBuySide, double tradePrice)
        {
            OrderRouting("PLACE", instrument, isBuySide, selectedAccountNameMethod(), GetOrderType(), tradePrice, GetOrderQuantity(), TifTextMethod(), isOcoMethod(), atmStrategyNameMethod(), askPriceMethod(), bidPriceMethod());
        }
        /// <summary>
        /// Placement is delegated with the big-limit choice stored when S2P was turned on.
        /// </summary>
        protected internal void PlaceS2P(double tradePrice)
        {
            jtDepthAndSalev5.PlaceS2P(tradePrice, s2pBigLimSwitch);
        }
        protected internal void PlaceL2P(double tradePrice)
        {
            jtDepthAndSalev5.PlaceL2P(tradePrice, l2pBigLimSwitch);
        }
        /// <summary>
        /// Forwarded as given; this form keeps no record of orders to update.
        /// </summary>
        protected internal void ChangeOrder(double tradePrice, double changePrice, bool isBuy)
        {
            jtDepthAndSalev5.ChangeOrder(tradePrice, changePrice, isBuy);
        }
        protected internal void CancelAllOrdersAtPrice(double tradePrice, bool isBuySide)
        {
            jtDepthAndSalev5.CancelAllOrdersAtPrice(tradePrice, isBuySide);
        }

        /// <summary>
        /// Quantity is passed as long, as taken by JTDepthAndSales.ChangeOrdersAtPrice.
        /// </summary>
        public void ChangeOrdersAtPrice(double tradePrice, long qty)
        {
            jtDepthAndSalev5.ChangeOrdersAtPrice(tradePrice, qty);
        }
        public void ChangeOrdersToPrice(double tradePrice)
        {
            jtDepthAndSalev5.ChangeOrdersToPrice(tradePrice);
        }

        /// <summary>
        /// Shows the position with a sign and side colour, for example "+ 2" on the buy colour or "
        /// - 2" on the sell colour. Zero resets to the default control colour with "0". Errors are
        /// swallowed, so a failed update leaves the previous display.
        /// </summary>
        protected internal void UpdatePosition(bool isLong, int position)
        {
            try
            {
                // A flat position ignores isLong, so the colour is always neutral at zero.
                if (position == 0)
                {
                    positionTextBox.BackColor = SystemColors.Control;
                    positionTextBox.Text = "0";
                    return;
                }

                if (isLong)
                {
                    positionTextBox.BackColor = jtGridRef.OrderDataBuyBack;
                    positionTextBox.Text = "+ " + Convert.ToString(position);
                }
                else
                {
                    positionTextBox.BackColor = jtGridRef.OrderDataSellBack;
                    positionTextBox.Text = " - " + Convert.ToString(position);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Passes the order to the NinjaTrader client's Command method by reflection, with the
        /// thirteen arguments in the order shown. Any failure, including a client that never
        /// loaded, is logged and the order is not retried.
        /// </summary>
        public void PlaceOrder(String tradingRouteCode, 
            String side, 
            String symbol, 
            String orderType, 
            int qty, 
            String tif, 
            double price, 
            double stopPrice, 
            String strategyName, 
            String account, 
            String ocoId, 
            String text, 
            String destination)
        {
            try
            {

                // Invoke boxes qty and the prices; their types must match the Command signature,
                // or Invoke throws and the catch logs it.
                placeOrderMethod.Invoke(client, new object[] {tradingRouteCode, 
                    side, 
                    symbol, 
                    orderType, 
                    qty, 
                    tif, 
                    price,  
                    stopPrice, 
                    strategyName, 
                    account, 
                    ocoId, 
                    text, 
                    destination});

            }
            catch (Exception e)
            {
                JTLogger.Log("Error in place order: " + e.ToString());
            }

        }

        /// <summary>
        /// Returns an id for pairing OCO orders: from the client's NewOrderId for the NinjaTrader
        /// traders, a fixed literal for the two traders named below, and an empty string for others
        /// or on error.
        /// </summary>
        public String GetOCOId()
        {
    
            String ocoNumber = "";

            try
            {

                if (trader == "Ninja" || trader == "Ninja8")
                {
                    object ocoIDObject = null;

                    ocoIDObject = newOrderId.Invoke(client, new object[] { });

                    ocoNumber = ocoIDObject.ToString();
                }
                else if(trader == "OEC" || trader == "MultiCharts")
                {
                    // Every OCO pair for these traders gets this same fixed literal.
                    ocoNumber = "1234";
                }
	        }
	        catch (Exception e) {
                JTLogger.Log("Error in gry oco id: " + e.ToString());
	        }

            return ocoNumber;
        }

        /// <summary>
        /// Replaces the account list after a connect or reconnect. An empty list clears the
        /// accounts, the strategies and the selection. Otherwise jtdAcct is selected if it is in
        /// the list, and the first account is selected if it is not. The provider is then switched
        /// to the chosen account. Exceptions are swallowed.
        /// </summary>
        public void UpdateAccountList(List<String> accounts, bool tradeInterfaceState, String jtdAcct)
        {
            try
            {
                #region ACCOUNT_LIST
                // With no accounts, the caption loses its account name and the provider is
                // switched to an empty name.
                if (accounts.Count == 0)
                {//no accounts found
                    
                    //reset local account list
                    renkoAccountList.Clear();
                    
                    //clear out form account select combobox
                    accountComboBox.Items.Clear();
                    
                    //clear out atm strategy combobox
                    strategyComboBox.Items.Clear();

                    selectedAccountName = "";
                    
                    //put selected account to label - in this case nothing
                    updateAccountName(selectedAccountName);

                    accountProvider.ChangeAccountDetails(selectedAccountName);


                }
                else
                {
                    
                    renkoAccountList = accounts;

                    accountComboBox.Items.Clear();

                    // Starts true so the first account is taken by default; afterwards only an
                    // exact match with jtdAcct can replace it. Example: list "A", "B", "C" with
                    // jtdAcct "B" selects "B"; with jtdAcct "Z" it selects "A".
                    bool foundJtdAccount = true;

                    foreach (string s1 in accounts)
                    {

                        accountComboBox.Items.Add(s1);

                        //this sets the account for
                        //incoming initial logins
                        //and incoming windows when they reconnect
                        //or more exactly
                        //it checks if the last account name from
                        //the incoming list is the same as the
                        //one saved in the JTD database - otherwise
                        //it will always be set to the first account name

                        if (foundJtdAccount || s1 == jtdAcct)
                        {

                            selectedAccountName = s1;

                            foundJtdAccount = false;
                        }

                    }

                    // Setting Text does not raise SelectionChangeCommitted, so the provider is
                    // switched explicitly below.
                    accountComboBox.Text = selectedAccountName;

                    //put selected account to label
                    updateAccountName(hideAccountNumbers(selectedAccountName));

                    accountProvider.ChangeAccountDetails(selectedAccountName);
                    

                }
                #endregion
            }
            catch (Exception)
            {
            }


        }


        /// <summary>
        /// Disabling also clears ocoState, so later Trade calls are not sent as OCO; enabling
        /// leaves the mode as it was.
        /// </summary>
        public void OCOButtonState(bool state)
        {
            if (!state)
            {
                ocoButton.Enabled = false;
                ocoState = false;
            }
            else
                ocoButton.Enabled = true;
        }

        /// <summary>
        /// Resets OCO mode and its button to the default look; OrderRouting calls it after the
        /// second leg of an OCO pair.
        /// </summary>
        public void SwitchOffOCO()
        {
            ocoState = false;
            ocoButton.FlatStyle = FlatStyle.Standard;
            ocoButton.ForeColor = SystemColors.ControlText;
            ocoButton.BackColor = SystemColors.Control;
        }

        public void SwitchOffL2P()
        {
            l2pState = false;
            l2pButton.FlatStyle = FlatStyle.Standard;
            l2pButton.ForeColor = SystemColors.ControlText;
            l2pButton.BackColor = SystemColors.Control;
        }

        public void SwitchOffS2P()
        {
            s2pState = false;
            s2pButton.FlatStyle = FlatStyle.Standard;
            s2pButton.ForeColor = SystemColors.ControlText;
            s2pButton.BackColor = SystemColors.Control;
        }

        /// <summary>
        /// Read-only views of the S2P and L2P modes for other classes in the assembly.
        /// </summary>
        protected internal bool S2PState
        {
            get { return s2pState; }
        }
        protected internal bool L2PState
        {
            get { return l2pState; }
        }


        /// <summary>
        /// Enables the ATM checkbox, and when it is already checked, also enables the combo box and
        /// raises the quantity to the strategy minimum without a message.
        /// </summary>
        public void AtmStrategyOn()
        {
            try
            {
                atmStrategyCheckBox.Enabled = true;

                if (atmStrategyCheckBox.Checked)
                {
                    strategyComboBox.Enabled = true;
                    qtyTextBox.Text = checkOrderQuantity(qtyTextBox.Text, false);
                }
            }
            catch (Exception e)
            {
                JTLogger.Log("Error in JT atm strategy on: " + e.ToString());
            }
        }

        /// <summary>
        /// Disables both ATM controls without unchecking; atmStrategyNameMethod then returns an
        /// empty name because the checkbox is not enabled.
        /// </summary>
        public void AtmStrategyOff()
        {
            try
            {
                atmStrategyCheckBox.Enabled = false;
                strategyComboBox.Enabled = false;
            }
            catch (Exception e)
            {
                JTLogger.Log("Error in JT atm strategy off: " + e.ToString());
            }
        }

        /// <summary>
        /// True means the vertical layout is the current one; ToggleButton flips it after
        /// redrawing.
        /// </summary>
        protected internal bool Orientation
        {
            get { return jtGridRef.Data.TradingWindowOrientation; }
        }


        /// <summary>
        /// Let the editor control see which neighbour was hidden for the button under edit.
        /// </summary>
        protected internal Button ButtonToHide
        {
            get { return buttonToHide; }
        }

        protected internal TextBox TextBoxToHide
        {
            get { return textBoxToHide; }
        }

        /// <summary>
        /// Drops the service references; any later handler or method that reads them throws a
        /// NullReferenceException.
        /// </summary>
        internal void ClearServices()
        {
            jtGridRef = null;
            jtDepthAndSalev5 = null;
            orderEntry = null;
            accountProvider = null;
        }

        #endregion

        #region DIMENSIONAL_METHODS
        /// <summary>
        /// Lays the panel out as two narrow columns, stacking rows downward from the close button,
        /// with each position taken from the control above. The form is hidden during the layout
        /// and shown at the end. Its client size is fitted to the last row.
        /// </summary>
        protected internal  void DrawVertical()
        {
            this.Hide();

            quitButton.Size = new Size(26, 23);

            // The column width comes from the checkbox's width before it is resized further down,
            // so the result depends on the previous layout; the designer's width is 91.
            instrumentLabel.Size = new Size(atmStrategyCheckBox.Size.Width, 13);
            instrumentLabel.Location = new Point(2, quitButton.Height + 2);

            accountComboBox.Location = new Point(2, instrumentLabel.Location.Y + instrumentLabel.Height + 2);
            accountComboBox.Size = new Size(instrumentLabel.Width, 21);

            positionTextBox.Location = new Point(2, accountComboBox.Location.Y + accountComboBox.Height + 2);
            positionTextBox.Size = new Size(instrumentLabel.Size.Width, 26);

            qtyButton1.Location = new Point(2, positionTextBox.Location.Y + positionTextBox.Height + 2);
            // Half the label width minus 1: with a width of 116, each button is 57 wide and the
            // second column starts at 2 + 57 + 1 = 60.
            qtyButton1.Size = new Size(instrumentLabel.Width / 2 - 1, 28);

            qtyButton2.Location = new Point(qtyButton1.Location.X + qtyButton1.Width + 1, qtyButton1.Location.Y);
            qtyButton2.Size = new Size(qtyButton1.Width, qtyButton1.Height);

            qtyButton4.Location = new Point(2, qtyButton1.Location.Y + qtyButton1.Height + 2);
            qtyButton4.Size = new Size(qtyButton1.Width, qtyButton1.Height);

            qtyButton3.Location = new Point(qtyButton2.Location.X, qtyButton4.Location.Y);
            qtyButton3.Size = new Size(qtyButton1.Width, qtyButton1.Height);

            qtyButton5.Location = new Point(2, qtyButton4.Location.Y + qtyButton4.Height + 2);
            qtyButton5.Size = new Size(qtyButton1.Width, qtyButton1.Height);

            qtyTextBox.Location = new Point(qtyButton2.Location.X, qtyButton5.Location.Y);
            qtyTextBox.Size = new Size(qtyButton1.Width, qtyButton1.Height);

            tifLabel.Location = new Point(2, qtyButton5.Location.Y + qtyButton5.Height + 8);
            tifLabel.Size = new Size(28, 13);

            // Stretches the time-in-force box from after its label to the right edge of the second
            // column.
            tifComboBox.Size = new Size((qtyButton2.Location.X + qtyButton2.Width) - (tifLabel.Location.X + tifLabel.Width + 2), 21);
            tifComboBox.Location = new Point(tifLabel.Location.X + tifLabel.Width + 2, tifLabel.Location.Y);

            stopRadioButton.Location = new Point(2, tifComboBox.Location.Y + tifComboBox.Height + 2);
            stopRadioButton.Size = new Size(45, 20);

            limitRadioButton.Location = new Point(stopRadioButton.Location.X + stopRadioButton.Width, stopRadioButton.Location.Y);
            limitRadioButton.Size = new Size(45, 20);

            stopLimitRadioButton.Location = new Point(2, stopRadioButton.Location.Y + stopRadioButton.Height + 4);
            stopLimitRadioButton.Size = new Size(45, 20);

            autoRadioButton.Location = new Point(limitRadioButton.Location.X, stopLimitRadioButton.Location.Y);
            autoRadioButton.Size = new Size(45, 20);

            atmStrategyCheckBox.Size = new Size(116, 21);
            atmStrategyCheckBox.Location = new Point(2, stopLimitRadioButton.Location.Y + stopLimitRadioButton.Height+ 2);

            strategyComboBox.Size= new Size(qtyButton1.Width + qtyButton1.Width + 2, 21);
            strategyComboBox.Location = new Point(2, atmStrategyCheckBox.Location.Y + atmStrategyCheckBox.Height + 2);


            s2pButton.Location = new Point(2, strategyComboBox.Location.Y + strategyComboBox.Height + 2);
            s2pButton.Size = new Size(qtyButton1.Width, qtyButton1.Height);

            l2pButton.Location = new Point(s2pButton.Location.X + s2pButton.Width + 2, s2pButton.Location.Y);
            l2pButton.Size = new Size(qtyButton1.Width, qtyButton1.Height);

            ocoButton.Location = new Point(2, s2pButton.Location.Y + s2pButton.Height + 2);
            ocoButton.Size = new Size(qtyButton1.Width+qtyButton1.Width+2, qtyButton1.Height);

            buyMktButton.Location = new Point(2, ocoButton.Location.Y + ocoButton.Height + 2);
            buyMktButton.Size = new Size(qtyButton1.Width, qtyButton1.Height);

            sellMktButton.Location = new Point(qtyButton2.Location.X, buyMktButton.Location.Y);
            sellMktButton.Size = new Size(qtyButton1.Width, qtyButton1.Height);

            liftOfferButton.Location = new Point(2, buyMktButton.Location.Y + buyMktButton.Height + 2);
            liftOfferButton.Size = new Size(qtyButton1.Width, qtyButton1.Height);

            hitBidButton.Location = new Point(qtyButton2.Location.X, liftOfferButton.Location.Y);
            hitBidButton.Size = new Size(qtyButton1.Width, qtyButton1.Height);

            joinBidButton.Location = new Point(2, liftOfferButton.Location.Y + liftOfferButton.Height + 2);
            joinBidButton.Size = new Size(qtyButton1.Width, qtyButton1.Height);

            joinOfferButton.Location = new Point(qtyButton2.Location.X, joinBidButton.Location.Y);
            joinOfferButton.Size = new Size(qtyButton1.Width, qtyButton1.Height);

            panicButton.Location = new Point(2, joinBidButton.Location.Y + joinBidButton.Height+2);
            panicButton.Size = new Size(qtyButton1.Width, qtyButton1.Height);

            cancelButton.Location = new Point(panicButton.Width + 2, joinBidButton.Location.Y + joinBidButton.Height+2);
            cancelButton.Size = new Size(qtyButton1.Width, qtyButton1.Height);

            quitButton.Location = new Point(qtyButton2.Location.X + qtyButton2.Width - quitButton.Width, 2);

            toggleButton.Size = new Size(26, 23);

            toggleButton.Location = new Point(quitButton.Location.X-4-toggleButton.Width, quitButton.Location.Y);
			
            // The width comes from the flat button's right edge; the cancel button beside it is at
            // X panicButton.Width + 2, and its right edge is not used.
            ClientSize = new Size(panicButton.Location.X + panicButton.Width, panicButton.Location.Y + panicButton.Height + 2);

            // Only when no saved position exists is the panel placed at the grid window's corner;
            // otherwise it stays where it was restored.
            if (jtGridRef.Data.TradingWindowPosition[3] == -1)
                Location = new Point(jtGridRef.Location.X, jtGridRef.Location.Y);

            Show();
        }

        /// <summary>
        /// Lays the panel out as one wide block of columns: account and position at left, quantity
        /// buttons, order type and TIF, buy and sell buttons, S2P/L2P/OCO, then flat, cancel and
        /// ATM controls. Each column is placed relative to the one before it. The form is hidden
        /// during the layout.
        /// </summary>
        protected internal void DrawHorizontal()
        {
            this.Hide();
            
            // The client area is made large first so no control is clipped while being placed; it
            // is shrunk to fit at the end.
            ClientSize = new Size(1000, 1000);
            
            // The first column's width is taken from the checkbox's width before this method
            // resizes it further down.
            instrumentLabel.Size = new Size(atmStrategyCheckBox.Size.Width, 26);
            instrumentLabel.Location = new Point(2, 2);
            
            accountComboBox.Size = new Size(atmStrategyCheckBox.Size.Width, 26);
            accountComboBox.Location = new Point(2, instrumentLabel.Location.Y + instrumentLabel.Height + 2);

            positionTextBox.Size = new Size(atmStrategyCheckBox.Size.Width, 26);
            positionTextBox.Location = new Point(2, accountComboBox.Location.Y +accountComboBox.Height + 2);

            qtyButton1.Size = new Size(instrumentLabel.Width / 2 - 1, 26);
            qtyButton1.Location = new Point(instrumentLabel.Location.X + instrumentLabel.Width + 2, instrumentLabel.Location.Y);

            qtyButton4.Size = new Size(instrumentLabel.Width / 2 - 1, 26);
            qtyButton4.Location = new Point(accountComboBox.Location.X + accountComboBox.Width + 2, accountComboBox.Location.Y);

            qtyButton5.Size = new Size(instrumentLabel.Width / 2 - 1, 26);
            qtyButton5.Location = new Point(positionTextBox.Location.X + positionTextBox.Width + 2, positionTextBox.Location.Y+4);

            qtyButton2.Size = new Size(instrumentLabel.Width / 2 - 1, 26);
            qtyButton2.Location = new Point(qtyButton1.Location.X + qtyButton1.Width + 2, qtyButton1.Location.Y);

            qtyButton3.Size = new Size(instrumentLabel.Width / 2 - 1, 26);
            qtyButton3.Location = new Point(qtyButton4.Location.X + qtyButton4.Width + 2, qtyButton4.Location.Y);

            qtyTextBox.Size = new Size(instrumentLabel.Width / 2 - 1, 26);
            qtyTextBox.Location = new Point(qtyButton5.Location.X + qtyButton5.Width + 2, qtyButton5.Location.Y);

            stopRadioButton.Location = new Point(qtyButton2.Location.X + qtyButton2.Width + 2, qtyButton2.Location.Y);
            stopLimitRadioButton.Location = new Point(qtyButton3.Location.X + qtyButton3.Width + 2, qtyButton3.Location.Y-1);

            tifLabel.Size = new Size(28, qtyTextBox.Height);
            tifLabel.Location = new Point(qtyTextBox.Location.X + qtyTextBox.Width + 2, qtyTextBox.Location.Y);

            limitRadioButton.Location = new Point(stopRadioButton.Location.X + stopRadioButton.Width + 2, stopRadioButton.Location.Y);
            autoRadioButton.Location = new Point(stopRadioButton.Location.X + stopRadioButton.Width + 2, stopLimitRadioButton.Location.Y-1);

            tifComboBox.Size = new Size(limitRadioButton.Width + (stopLimitRadioButton.Width - tifLabel.Width) + 2, tifLabel.Height);
            tifComboBox.Location = new Point(tifLabel.Location.X + tifLabel.Width + 2, tifLabel.Location.Y);

            buyMktButton.Size = new Size(qtyButton1.Width, qtyButton1.Height);
            buyMktButton.Location = new Point(limitRadioButton.Location.X + limitRadioButton.Width + 2, limitRadioButton.Location.Y);

            liftOfferButton.Size = new Size(qtyButton1.Width, qtyButton1.Height);
            liftOfferButton.Location = new Point(buyMktButton.Location.X, autoRadioButton.Location.Y+2);

            joinBidButton.Size = new Size(qtyButton1.Width, qtyButton1.Height);
            joinBidButton.Location = new Point(buyMktButton.Location.X, tifComboBox.Location.Y);

            sellMktButton.Size = new Size(qtyButton1.Width, qtyButton1.Height);
            sellMktButton.Location = new Point(buyMktButton.Location.X + buyMktButton.Width + 2, buyMktButton.Location.Y);

            hitBidButton.Size = new Size(qtyButton1.Width, qtyButton1.Height);
            hitBidButton.Location = new Point(sellMktButton.Location.X, liftOfferButton.Location.Y);

            joinOfferButton.Size = new Size(qtyButton1.Width, qtyButton1.Height);
            joinOfferButton.Location = new Point(sellMktButton.Location.X, joinBidButton.Location.Y);

            s2pButton.Size = new Size(qtyButton1.Width, qtyButton1.Height);
            s2pButton.Location = new Point(sellMktButton.Location.X + sellMktButton.Width + 2, sellMktButton.Location.Y);

            l2pButton.Size = new Size(qtyButton1.Width, qtyButton1.Height);
            l2pButton.Location = new Point(s2pButton.Location.X, hitBidButton.Location.Y);

            ocoButton.Size = new Size(qtyButton1.Width, qtyButton1.Height);
            ocoButton.Location = new Point(s2pButton.Location.X, joinOfferButton.Location.Y);

            // The flat and cancel buttons split the checkbox width, and the checkbox and strategy
            // combo box are then sized to span both buttons.
            panicButton.Size = new Size((atmStrategyCheckBox.Width / 2) - 1, qtyButton1.Height + 2);
            panicButton.Location = new Point(ocoButton.Location.X + ocoButton.Width + 2, ocoButton.Location.Y);

            cancelButton.Size = new Size(panicButton.Width, panicButton.Height);
            cancelButton.Location = new Point(ocoButton.Location.X + ocoButton.Width + panicButton.Width + 2, ocoButton.Location.Y);

            atmStrategyCheckBox.Size = new Size((panicButton.Width + cancelButton.Width + 2), 21);
            atmStrategyCheckBox.Location = new Point(panicButton.Location.X, s2pButton.Location.Y);

            strategyComboBox.Size = new Size((panicButton.Width + cancelButton.Width + 2), 21);
            strategyComboBox.Location = new Point(panicButton.Location.X, l2pButton.Location.Y);

            toggleButton.Size = new Size(26, 23);
            toggleButton.Location = new Point(strategyComboBox.Location.X + strategyComboBox.Width + 2, 
                strategyComboBox.Location.Y);
            
            quitButton.Size = new Size(26, 23);
            quitButton.Location = new Point(toggleButton.Location.X, atmStrategyCheckBox.Location.Y);
            
            // Fits the width to the close button's right edge and the height to the flat button's
            // bottom row.
            ClientSize = new Size(quitButton.Location.X + quitButton.Width + 2, panicButton.Location.Y + panicButton.Height + 2);

            if (jtGridRef.Data.TradingWindowPosition[3] == -1)
                Location = new Point(jtGridRef.Location.X, jtGridRef.Location.Y);

            Show();

        }

        #endregion
        #region BUTTON_METHODS

        /// <summary>
        /// Copies the button's label into the quantity box, raised to the ATM minimum if needed; a
        /// label that is not a number makes checkOrderQuantity throw when ATM is active.
        /// </summary>
        protected internal void QuantityOneButton()
        {
            if (jtGridRef.AllowTrading && jtGridRef.PlaceOrders)
                qtyTextBox.Text = checkOrderQuantity(qtyButton1.Text, true);
        }
        protected internal void QuantityTwoButton()
        {
            if (jtGridRef.AllowTrading && jtGridRef.PlaceOrders)
                qtyTextBox.Text = checkOrderQuantity(qtyButton2.Text, true);
        }
        protected internal void QuantityThreeButton()
        {
            if (jtGridRef.AllowTrading && jtGridRef.PlaceOrders)
                qtyTextBox.Text = checkOrderQuantity(qtyButton3.Text, true);
        }
        protected internal void QuantityFourButton()
        {
            if (jtGridRef.AllowTrading && jtGridRef.PlaceOrders)
                qtyTextBox.Text = checkOrderQuantity(qtyButton4.Text, true);
        }
        protected internal void QuantityFiveButton()
        {
            if (jtGridRef.AllowTrading && jtGridRef.PlaceOrders)
                qtyTextBox.Text = checkOrderQuantity(qtyButton5.Text, true);
        }
        /// <summary>
        /// Toggles OCO mode. Turning it on forces S2P and L2P off, because only one of the three
        /// modes may be active.
        /// </summary>
        protected internal void OcoButton()
        {
            if (jtGridRef.AllowTrading && jtGridRef.PlaceOrders)
            {
                if (ocoState)
                {
                    ocoState = false;
                    ocoButton.FlatStyle = FlatStyle.Standard;
                    ocoButton.ForeColor = SystemColors.ControlText;
                    ocoButton.BackColor = SystemColors.Control;
                }
                else
                {
                    // Turning OCO on does not clear ocoPending or ocoID, so a pending first leg
                    // can still be paired.
                    ocoState = true;
                    l2pState = false;
                    s2pState = false;
                    ocoButton.FlatStyle = FlatStyle.Popup;
                    ocoButton.ForeColor = Color.Black;
                    ocoButton.BackColor = Color.Yellow;
                    l2pButton.FlatStyle = FlatStyle.Standard;
                    SwitchOffL2P();
                    s2pButton.FlatStyle = FlatStyle.Standard;
                    SwitchOffS2P();
                }
            }
        }
        /// <summary>
        /// Toggles S2P mode. Turning it on records the big-limit choice and turns OCO and L2P off,
        /// including L2P's big-limit flag. Turning it off keeps the last big-limit choice.
        /// </summary>
        protected internal void ToggleS2P(bool isBigLim)
        {
            if (jtGridRef.AllowTrading && jtGridRef.PlaceOrders)
            {
                if (s2pState)
                {
                    s2pState = false;
                    s2pButton.FlatStyle = FlatStyle.Standard;
                    s2pButton.ForeColor = SystemColors.ControlText;
                    s2pButton.BackColor = SystemColors.Control;
                }
                else
                {
                    // The flags are set before the SwitchOff calls, which also reset the look of
                    // those buttons.
                    ocoState = false;
                    l2pState = false;
                    l2pBigLimSwitch = false;
                    s2pState = true;
                    s2pBigLimSwitch = isBigLim;
                    ocoButton.FlatStyle = FlatStyle.Standard;
                    SwitchOffOCO();
                    l2pButton.FlatStyle = FlatStyle.Standard;
                    SwitchOffL2P();
                    s2pButton.FlatStyle = FlatStyle.Popup;
                    s2pButton.ForeColor = Color.Black;
                    s2pButton.BackColor = Color.Yellow;
                }
            }
        }
        /// <summary>
        /// Mirror of ToggleS2P for L2P: turning it on clears OCO and S2P, including S2P's big-limit
        /// flag.
        /// </summary>
        protected internal void ToggleL2P(bool isBigLim)
        {
            if (jtGridRef.AllowTrading && jtGridRef.PlaceOrders)
            {
                if (l2pState)
                {
                    l2pState = false;
                    l2pButton.FlatStyle = FlatStyle.Standard;
                    l2pButton.ForeColor = SystemColors.ControlText;
                    l2pButton.BackColor = SystemColors.Control;
                }
                else
                {
                    ocoState = false;
                    l2pState = true;
                    l2pBigLimSwitch = isBigLim;
                    s2pState = false;
                    s2pBigLimSwitch = false;
                    ocoButton.FlatStyle = FlatStyle.Standard;
                    SwitchOffOCO();
                    l2pButton.FlatStyle = FlatStyle.Popup;
                    l2pButton.ForeColor = Color.Black;
                    l2pButton.BackColor = Color.Yellow;
                    s2pButton.FlatStyle = FlatStyle.Standard;
                    SwitchOffS2P();
                }
            }
        }

        /// <summary>
        /// Each immediate action checks AllowTrading and PlaceOrders itself, because keyboard
        /// shortcuts call these methods without going through the click handlers.
        /// </summary>
        protected internal void BuyMarketButton()
        {
            if (jtGridRef.AllowTrading && jtGridRef.PlaceOrders)
                executeImmediateTrade(OrderAction2.BuyMarket);
        }
        protected internal void SellMarketButton()
        {
            if (jtGridRef.AllowTrading && jtGridRef.PlaceOrders)
                executeImmediateTrade(OrderAction2.SellMarket);
        }

        protected internal void LiftOfferButton()
        {
            if (jtGridRef.AllowTrading && jtGridRef.PlaceOrders)
                executeImmediateTrade(OrderAction2.LiftOffer);
        }
        protected internal void HitBidButton()
        {
            if (jtGridRef.AllowTrading && jtGridRef.PlaceOrders)
                executeImmediateTrade(OrderAction2.HitBid);
        }
        protected internal void JoinBidButton()
        {
            if (jtGridRef.AllowTrading && jtGridRef.PlaceOrders)
                executeImmediateTrade(OrderAction2.JoinBid);
        }
        protected internal void JoinOfferButton()
        {
            if (jtGridRef.AllowTrading && jtGridRef.PlaceOrders)
                executeImmediateTrade(OrderAction2.JoinOffer);
        }
        protected internal void FlattenButton()
        {
            if (jtGridRef.AllowTrading && jtGridRef.PlaceOrders)
                executeImmediateTrade(OrderAction2.FlattenPosition);
        }
        protected internal void CancelAllButton()
        {
            if (jtGridRef.AllowTrading && jtGridRef.PlaceOrders)
                executeImmediateTrade(OrderAction2.CancelAll);
        }

        /// <summary>
        /// Redraws in the other orientation only while the window is shown; the flag is updated
        /// after the draw.
        /// </summary>
        protected internal void ToggleButton()
        {
            if (jtGridRef.Data.TradingWindowState)
            {
                if (jtGridRef.Data.TradingWindowOrientation)
                {
                    DrawHorizontal();
                    jtGridRef.Data.TradingWindowOrientation = false;
                }
                else
                {
                    DrawVertical();
                    jtGridRef.Data.TradingWindowOrientation = true;
                }
            }
        }

        #endregion
        #region COLORS_METHODS

        protected internal void ChangePositionBackColor(Color color)
        {
            positionTextBox.BackColor = color;
        }

        protected internal void ChangePositionForeColor(Color color)
        {
            positionTextBox.ForeColor = color;
        }

        /// <summary>
        /// Buy-side colours apply to the market, lift-offer and join-bid buttons; the sell-side
        /// methods below cover their counterparts.
        /// </summary>
        protected internal void ChangeBuyButtonsBack(Color color)
        {
            buyMktButton.BackColor = color;
            liftOfferButton.BackColor = color;
            joinBidButton.BackColor = color;
        }

        protected internal void ChangeBuyButtonsFore(Color color)
        {
            buyMktButton.ForeColor = color;
            liftOfferButton.ForeColor = color;
            joinBidButton.ForeColor = color;
        }

        protected internal void ChangeSellButtonsBack(Color color)
        {
            sellMktButton.BackColor = color;
            hitBidButton.BackColor = color;
            joinOfferButton.BackColor = color;
        }

        protected internal void ChangeSellButtonsFore(Color color)
        {
            sellMktButton.ForeColor = color;
            hitBidButton.ForeColor = color;
            joinOfferButton.ForeColor = color;
        }

        protected internal void ChangeFlatButtonBack(Color color)
        {
            panicButton.BackColor = color;
        }

        protected internal void ChangeFlatButtonFore(Color color)
        {
            panicButton.ForeColor = color;
        }

        protected internal void ChangeCancelButtonBack(Color color)
        {
            cancelButton.BackColor = color;
        }

        protected internal void ChangeCancelButtonFore(Color color)
        {
            cancelButton.ForeColor = color;
        }

        /// <summary>
        /// Turns the sixteen trading buttons on or off together; the combo boxes, radio buttons and
        /// text boxes are left as they are.
        /// </summary>
        protected internal void EnableDisableTrading(bool state)
        {
            qtyButton1.Enabled = state;
            qtyButton2.Enabled = state;
            qtyButton3.Enabled = state;
            qtyButton4.Enabled = state;
            qtyButton5.Enabled = state;
            ocoButton.Enabled = state;
            l2pButton.Enabled = state;
            s2pButton.Enabled = state;
            buyMktButton.Enabled = state;
            liftOfferButton.Enabled = state;
            joinBidButton.Enabled = state;
            panicButton.Enabled = state;
            sellMktButton.Enabled = state;
            hitBidButton.Enabled = state;
            joinOfferButton.Enabled = state;
            cancelButton.Enabled = state;
        }
        #endregion

        #region STATE_METHODS

        /// <summary>
        /// Re-applies masking from jtGridRef.Data.HideAccountName to the current account and
        /// refreshes the captions.
        /// </summary>
        protected internal void UpdateAccountName(bool toggle)
        {
            updateAccountName(hideAccountNumbers(selectedAccountName));
        }

        /// <summary>
        /// Closes the quantity-button editor: removes and disposes it, shows the edited button and
        /// its hidden neighbour again, and saves the new labels. When no editor is open, nothing
        /// happens.
        /// </summary>
        protected internal void EndButtonEditing()
        {
            if (jtbuttonControl != null)
            {
                this.Controls.Remove(jtbuttonControl);
                jtbuttonControl.Dispose();

                jtbuttonControl = null;

                editingButton = false;

                // Exactly one of buttonToHide and textBoxToHide is set by setEditableButtons; the
                // one shown here is cleared for the next edit.
                buttonUnderEdit.Show();

                if (buttonToHide != null)
                {
                    buttonToHide.Show();
                    buttonToHide = null;
                }
                else
                {
                    textBoxToHide.Show();
                    textBoxToHide = null;
                }

                // Saves the edited label into persisted data right away.
                SaveParameters();

                this.Refresh();
            }
        }

        /// <summary>
        /// Copies the panel's labels, quantity, OCO/L2P/S2P modes, order-type radio states and time
        /// in force into jtGridRef.Data and pushes that to persistence. These are the values
        /// SetDefaultParameters reads back.
        /// </summary>
        protected internal void SaveParameters()
        {
            jtGridRef.Data.QtyButton1Text = qtyButton1.Text;
            jtGridRef.Data.QtyButton2Text = qtyButton2.Text;
            jtGridRef.Data.QtyButton3Text = qtyButton3.Text;
            jtGridRef.Data.QtyButton4Text = qtyButton4.Text;
            jtGridRef.Data.QtyButton5Text = qtyButton5.Text;

            jtGridRef.Data.QtyTextBoxText = qtyTextBox.Text;

            // The big-limit flags are not part of the state saved here.
            jtGridRef.Data.OcoState = OCOState;
            jtGridRef.Data.L2pstate = L2PState;
            jtGridRef.Data.S2pstate = s2pState;

            jtGridRef.Data.StopRadioState = stopRadioButton.Checked;
            jtGridRef.Data.LimitRadioState = limitRadioButton.Checked;
            jtGridRef.Data.StopLimitRadioState = stopLimitRadioButton.Checked;
            jtGridRef.Data.AutoRadioState = autoRadioButton.Checked;

            jtGridRef.Data.TifComboText = tifComboBox.Text;

            jtGridRef.JtPersistence.CurrentAppearance = jtGridRef.Data;

        }
        #endregion
        #region FORM_GET_METHODS
        /// <summary>
        /// Read-only OCO mode, used by SaveParameters and other classes in the assembly.
        /// </summary>
        protected internal bool OCOState
        {
            get { return ocoState; }
        }
        #endregion

        /// <summary>
        /// Native calls from user32.dll used by TradingInterface_MouseDown to start a window drag.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
    }
}
