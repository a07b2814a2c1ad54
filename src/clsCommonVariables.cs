/*
 * Holds shared constants, enumerations and static settings for the rest of the program: string
 * keys and codes, two separator characters, enums for views, operations, login, market and trade
 * states and message types, and mutable static configuration values. Nothing here runs by itself;
 * other code reads the constants and reads or writes the static members, so each setting has one
 * process-wide copy. The only logic is the DPR dictionary property, which creates its dictionary
 * on first read.
 */
using System;
using System.Collections.Generic;


namespace RENBEMEX.Zeus.ExtraClasses
{
    /// <summary>
    /// Every member is a constant, an enum or static, so an instance of this class holds no state
    /// of its own.
    /// </summary>
    public class clsCommonVariables
    {
        /// <summary>
        /// These are const, so their text is copied into any assembly that uses them at compile
        /// time; changing a value means rebuilding those callers too.
        /// </summary>
        public const string gstrclsMessageRejectionReason = "RR";

        /// <summary>
        /// Values mix short codes and whole words; two constants that are used together must not
        /// share the same text, or they could not be told apart.
        /// </summary>
        public const string gstrZXClient = "CL";
        public const string gstrZXLabel = "Label";
        public const string gstrZXKey = "KEY";
        public const string gstrZXServerName = "ServerName";

        public const string gstrZXAddId = "AddId";
        public const string gstrZXDeleteId = "DeleteId";
        public const string gstrZXUpdateId = "UpdateId";
        public const string gstrZXSearchId = "SearchId";
        public const string gstrZXUserId = "UserId";

        public const string gstrZXZOI = "ZOI";
        public const string gstrZXAsset = "AST";
        public const string gstrZXExchange = "EXG";
        public const string gstrZXMarketStatus = "MKTS";
        public const string gstrZXLogonStatus = "LS";
        public const string gstrZXMarketType = "MT";
        public const string gstrZXTradeNumber = "TN";
        public const string gstrZXOrderIndicator = "IND";
        public const string gstrZXOrderValid = "V";

        public const string gstrZXOrderType = "OT";
        public const string gstrZXTriggerPrice = "TP";
        public const string gstrZXMrketOrLimit = "MKT";
        public const string gstrZXCloseOpen = "CO";
        public const string gstrZXCoveredUncovered = "CU";
        public const string gstrZXOrderTime = "OrderTime";
        public const string gstrZXClientSyncNo = "CSN";
        public const string gstrZXClientOrderNo = "CON";
        public const string gstrZXDisclosedQty = "DQ";
        public const string gstrZXOrderCategory = "PVT";

        /// <summary>
        /// Declared as a char, so it can be passed straight to String.Split; for example
        /// "7-9".Split('-') gives "7" and "9".
        /// </summary>
        public const char gstrColumnValAUDIdSeperator = '-';

        /// <summary>
        /// Any value that itself contains '|' would split into extra pieces, so joined values must
        /// not include this character.
        /// </summary>
        public const char gstrInDictValueSeperator = '|';

        public const string gstrclsMessageMsgId = "MsgId";
        public const string gstrclsMessageMessageCode = "COD";
        public const string gstrclsMessageFieldValue = "FieldValue";

        //To get the name of Views use the function--> Global.ViewNames(ViewCatalog num of the selected grid )
        //for eg;to get the name of Order Book Grid in trade --> Global.ViewNames((int)clsCommonVariables.enViews.OrderBook)
        public enum enViews
        {
            /// <summary>
            /// No member sets a value, so numbering starts at 0 and rises by one: MarketWatch is 0,
            /// MarketDepth 1, Ladder 2. Code casts these to int, so inserting a member shifts the
            /// number of every later one.
            /// </summary>
            MarketWatch,
            MarketDepth,
            Ladder,
            TickWatch,
            Index,
            ExchangeMessage,
            MarketWideLimit,
            MostActiveSecurities,
            TopGainersAndLosers,
            OptionBoardUnderlyingDetails,
            OptionBoardGreekDetails,
            MarketStatNSEEQNCDEX,
            MarketStatNSEFO,
            MarketStatMCXSX,
            AlertHistory,
            MarketAuction,
            ProfileManager,
            MarketMovement,
            OpportunityBoard,
            CombinedMarketDepth,
            tbl_orderdetails,
            TradeDetails,
            OrderMessages,
            TradeBook,
            BulkOrderEntry,
            TradeModification,
            SPIOCOrderBook,
            UserMap,
            tbl_user_alertconfig,
            tbl_user_templates,
            tbl_user_tradingdetails,
            tbl_user_dpdetails,
            tbl_user_bankdetails,
            tbl_usergrid_templates,
            tbl_usergrid_alertconfig,
            tbl_usergrid_tradingdetails,
            tbl_usergrid_dpdetails,
            tbl_usergrid_bankdetails,
            tbl_usergrid_defaults,
            tbl_usergrid_institutionaldetails,
            tbl_usergrid_authdetails,
            tbl_zeus_usersgrid,
            tbl_usergrid_rmsdetials,
            ProductProfileEx,
            AssetProfileEx,
            OrderAttributeProfileEx,
            ProductToAssetLinkEx,
            AssetToOALinkEx,
            CareLinkProfileEx,
            RMSDepositAllocation,
            RMSChartData,
            RMSProfile1,
            RMSProfile2,
            TPILNews,
            DJNews,
            ProcessConfigDetail,
            NetPosition,
            SquareOff,
            UsersCurrenStatus,
            tbl_orderhistory,
            tbl_logtrades,
            RSSNews,
            OIViolationMsg,
            OIAlertMsg,
            VMSDownloadFileDetails,
            RiskMonitorGrid,
            RMSHoldingGrid,
            MBOBoard,
            DepthBoard,  
            ChildMBO,
            ParentMBP,
            MarketStatCSE,
            BoardStatCSE,
            SectorStatCSE,
            ChatUserList,
            ChatPublicMessage,
            ChatPrivateMessage,
            ChatOutboxMessage,
            tbl_user_exchangeloginInfo,
            ExchangeLoginWindow,
            positiondata,
            ProDealerMap,
            RMSDepositUpload,
            Market_Maker,
            ChartView,
            ChartTimeSell,
            UserMapUpload,
            Netdown,
            Position,
            ChartTimeSellExchangeWise,
            MarketStatforCSE,
            CurrencyConversion,
            DI_Details,
            EX_Details,
            RMSAlerts,
            pricebandprofile,
            MarketTransProfile,
            /// <summary>
            /// This is the last value; adding new views after it keeps every existing number
            /// unchanged.
            /// </summary>
            RMSAlertsHistory
        }


        public enum enmOperators
        {
            /// <summary>
            /// Implicit values run Delete 0, Add 1, Update 2, ResubmitTrade 3, so an unassigned
            /// enmOperators equals Delete.
            /// </summary>
            Delete,
            Add,
            Update,
            ResubmitTrade
        }

        public enum enmLoginStatus
        {
            /// <summary>
            /// LogOff is 0, so a default or unassigned enmLoginStatus reads as LogOff rather than
            /// as a failure.
            /// </summary>
            LoginFail = -1,
            Login = 1,
            LogOff = 0,
            
        }
        public enum enmMarketStatus
        {
            
            /// <summary>
            /// No member is 0, so a default enmMarketStatus matches no named value and
            /// Enum.IsDefined returns false for it.
            /// </summary>
            Unknown = -1,
            Open = 1,
            Close = 2,
        }

        public enum enmTradeAttri
        {
            /// <summary>
            /// Members are not listed in numeric order, and 0 and 2 have no name; casting either to
            /// this enum gives a value that matches no member.
            /// </summary>
            Traded = 5,
            Confirmed = 1,
            Rejected = 4,
            Cancelled = 3
        }

        public enum enmMessageType
        {
            /// <summary>
            /// Implicit numbering gives Request 0 up to NA 5.
            /// </summary>
            Request,
            Review,
            Approve,
            Reject,
            Escalate,
            NA
        }

        /// <summary>
        /// None of these fields has an initialiser: strings start null, doubles 0.0 and bools false
        /// until code assigns them.
        /// </summary>
        public static string Model;
        public static double InterestRate;
        public static double Volatility;
        public static string DefaultUnderlying;
        public static string DefaultPreference;
        public static string UserRole;
        public static Boolean IsOrderConfirmationAllow;
        public static Boolean IsMktStatusCheckAllow;
        public static Boolean OrderTrailOnline;
        public static Boolean IsNetPositionExpanded;
        public static string OrderTrailOnlinePath;
        public static string NetPositionCalulateOn;
        public static string ClientDisplay;
        public static string DefOrderEntry;



        private static bool _blnLoadFilterOn;
        /// <summary>
        /// The property only passes through to the private field and adds no checks, so it acts
        /// like the public fields above; it starts false.
        /// </summary>
        public static bool blnLoadFilterOn
        {
            get { return _blnLoadFilterOn; }
            set { _blnLoadFilterOn = value; }
        }
        private static String _strOrderFilterStatus;
        /// <summary>
        /// Starts null until some code sets it.
        /// </summary>
        public static String strOrderFilterStatus
        {
            get { return _strOrderFilterStatus; }
            set { _strOrderFilterStatus = value; }
        }
        /// <summary>
        /// The backing field is public, so code that reads it directly sees null until the property
        /// below has been read, and can also replace the dictionary.
        /// </summary>
        public static Dictionary<int, bool> _IsDPRCheckActive;

        public static Dictionary<int, bool> IsDPRCheckActive
        {
            get
            {
                // The first read creates an empty dictionary and later reads return that same
                // instance. With no setter, callers fill it through the returned dictionary, and
                // reading a missing key with the indexer throws KeyNotFoundException.
                if (_IsDPRCheckActive == null)
                {
                    _IsDPRCheckActive = new Dictionary<int, bool>();
                }

                return _IsDPRCheckActive;
            }
        }
    }
}
