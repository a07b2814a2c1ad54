/*
 * Collects shared constants and writable static settings used across the application: numeric ids
 * held as strings, short field codes, separators, display texts, dotted field paths, colours,
 * brushes and a few enums. The static constructor loads ProjectSettings.xml through clsFilePath
 * and fills the list of date and time column indexes. Because constants are compiled into their
 * callers, reading a constant never runs that constructor, while touching any static field or
 * property does.
 */
namespace RENBEMEX.Zeus.ExtraClasses {
    using System.Collections.Generic;
    using System.Threading;
    using System.Xml.Linq;
    using System.Windows.Media;

    public class clsGlobalVariable {
        /// <summary>
        /// Every const here is copied into each calling assembly at compile time, so changing a
        /// value requires rebuilding those callers as well as this one.
        /// </summary>
        public const int intBufferSize = 2048;
        public const string strFullMarketDepth = "145";
        public const string strMBOBoard = "183";
        public const string strAssetInfo = "39";
        public const string strBindMarketDepth = "42";
        public const string strSnapQuoteWindowId = "38";
        public const string strDerivativeWindowId = "83";
        public const string strTickBoardWindowId = "30";
        public const string strVerticalViewWindowId = "31";
        public const string strMarketDepthWindowId = "14";
        public const string strSquareOffId = "170";
        public const string strCummMarketDepthWindowId = "23";
        public const string strOptionCalculator = "24";
        public const string strAddInTicker = "1";
        public const string strLoadInTicker = "2";
        public const string strAddInMB = "10";
        public const string strLoadInMB = "11";
        /// <summary>
        /// Ids are compared as strings, so "011" here and "11" in strLoadInMB are different values
        /// even though they read as the same number.
        /// </summary>
        public const string strLoadProfileFromPM = "011";
        /// <summary>
        /// strAddInMT and strTradeBook both hold "12", so a C# switch cannot use both as case
        /// labels, and any comparison treats them as the same id.
        /// </summary>
        public const string strAddInMT = "12";
        public const string strLoadInMT = "13";
        public const string strLoadinExcel = "70";
        public const string strClose = "9";
        public const string strAdvanceCharts = "75";
        public const string strBasicCharts = "74";
        /// <summary>
        /// This is a double, so a value such as 3 times 0.05 is not exact in binary; price
        /// arithmetic with it needs rounding or a tolerance rather than ==.
        /// </summary>
        public const double dblPriceTick = 0.05;
        public const string strModifyLoadProfile = "8";
        public const string strTradeBook = "12";
        public const string strOrderBook = "109";
        public const string strBuyOrderEntry = "107";
        public const string strSellOrderEntry = "108";
        public const string strHoldings = "127";
        public const string strOpenTradeBook = "112";
        public const string strOrderMessage = "Order operations not allowed to this user";
        public const string strSaveMarketBoard = "155";
        public const int intHoldingSupport = 2;
        public const string strLoadProfile = "4";
        public const string strSaveProfile = "5";
        public const string strLinkProfileToClient = "3";
        public const string strDeleteProfile = "6";
        public const string strNewTabItem_Header = "New Tab";
        public const string strTradeProOrder = "MEMBER";
        public const string strSystem = "@SYSTEM";
        public const string strNewsDJ = "131";
        public const string strNewsTPIL = "130";
        public const int intAlowOrdToBePlcdByAntherUser = 75;
        public const string strPlcOrdforSelf = "Place orders for Self";
        public const string strMngOrdforSelf = "Manage Self orders";
        public const string strCummilativeViewContent = "{";
        public const string strStandardViewContent = "}";
        public const string strCummilativeView = "Cumulative Market Depth";
        public const string strStandardView = "Basic Market Depth";
        public const string strFullDepthBoardView = "Full Depth Board";
        public const string MostActiveSecId = "36";
        public const string TopGainerloserId = "37";
        public const int intInstituteBit = 92;
        public const string strKey = "KEY";
        public const string strGE = "GE";
        public const string strTO = "TO";
        public const string strMGN = "MGN";
        public const string strSMGN = "SMGN";
        public const string strTMGN = "TMGN";

        public const string strNQL = "NQL";
        public const string strDP = "DP";
        public const string strBPL = "BPL";
        public const string strSPD = "SPD";
        public const string strHDV = "HDV";
        public const string strTHO = "THO";
        public const string strBHO = "BHO";
        public const string strFHO = "FHO";
        public const string strOBQ = "OBQ";
        public const string strABP = "ABP";
        public const string strOSQ = "OSQ";
        public const string strASP = "ASP";
        public const string strTBQ = "TBQ";
        public const string strTBP = "TBP";
        public const string strTSQ = "TSQ";
        public const string strTSP = "TSP";
        public const string strAP = "AP";
        public const string strAST = "AST";
        public const string strEXG = "EXG";
        public const string strCL = "CL";
        /// <summary>
        /// Several limit codes start with a shorter code above, for example MTML, MTMP and MTMLS
        /// all start with MTM, so lookups must compare whole strings, not prefixes.
        /// </summary>
        public const string strPP = "PP";
        public const string strMTM = "MTM";

        public const string strMarginLimit = "MGL";
        public const string strMTMLimit = "MTML";
        public const string strGrossExposureLimit = "GEL";
        public const string strTurnOverLimit = "TOL";
        public const string strMTMProfit = "MTMP";
        public const string strMTMLoss = "MTMLS";

        public const string strOpenTackWatch = "7";
        public const string OpenDerivativeBoard = "25";
        public const string strNoExchange = "Market Status Unknown";

        /// <summary>
        /// These separators are char constants despite the gstr prefix, so they can be passed
        /// straight to string.Split(char) or compared with a single character.
        /// </summary>
        public const char gstrColumnValAUDIdSeperator = '-';
        public const char gstrInDictValueSeperator = '|';
        public const char charColon = ':';
        public const char gstrCommaSeperator = ',';
        public const char gstrSpace = ' ';
        public const string strVolume = "Volume";
        public const string strValue = "Value";
        public const string strGainer = "Gainer";
        public const string strLoser = "Loser";
        public const string strMAVOL = "MAVOL";
        public const string strMAVAL = "MAVAL";
        public const string strTOPGN = "TOPGN";
        public const string strTOPLS = "TOPLS";
        public const string strTHICKQRY = "THICKQRY";
        public const string strAccendingOrder = "AS";
        public const string strDecendingOred = "DC";
        public const string strDefaultValue = "-1";
        public const char charRqstNumOne = '1';
        public const char charRqstNumTwo = '2';
        public const string strSelectClaus = "SLT";
        public const string strWhereClause = "WHR";
        public const string strOrderByClause = "ORD";
        public const string strEOM = "EOM";
        /// <summary>
        /// Each field constant is a dotted pair, so splitting on '.' yields the part before the dot
        /// and the member name after it, for example MarketDataOHLC and ClosingPrice.
        /// </summary>
        public const string strFieldNetClosing = "MarketDataCommon.Netchangefrompreviousclose";
        public const string strFieldClosingPrice = "MarketDataOHLC.ClosingPrice";
        public const string strFieldCalculatedValue = "clsCalculatedValues.Value";
        public const string strFieldVolumeTraded = "MarketDataCommon.VolTradedToday";
        public const string strFieldAssetDescriptor = "vw_assetmaster_DBS_zeus.sz_AssetDescriptor";
        public const string strFieldSeries = "vw_assetmaster_DBS_zeus.sz_Series";
        public const string strFieldLTP = "MarketLastTradedData.LastTradedPrice";

        /// <summary>
        /// The static fields and properties below are writable, start with the values shown, and
        /// are shared by every thread with no locking in this class.
        /// </summary>
        public static bool blnProcessMenuEnable = false;
        public static string strProcessWindowTitle = string.Empty;
        public static Thread MainThread = null;
        public static bool blnSaveGridModOnClose { get; set; }
        public static string defaultExchange { get; set; }
        /// <summary>
        /// Starts as Client; NumericDisplayMode stores its enum as the int value, 0 for Default.
        /// </summary>
        public static enUserType enumUserType = enUserType.Client;
        public static int NumericDisplayMode = (int)enNumericDisplay.Default;
        public static bool blnEnableCommas = false;
        public static bool blnEnableNumericDisp = false;
        public static bool blnSupportMultiMembers = false;
        public static long TmeOffset = 0;
        /// <summary>
        /// Filled by the static constructor with 0, 1, 2 and 3, the int values of the enColIndex
        /// members in declaration order.
        /// </summary>
        public static List<int> lstDateTimeValidations = new List<int>();
        private static XElement xele;

        /// <summary>
        /// All static field initializers, including those declared after this constructor, run
        /// before its body. A missing or malformed ProjectSettings.xml throws here, and the type
        /// then fails with TypeInitializationException on every later access.
        /// </summary>
        static clsGlobalVariable() {
            string path = clsFilePath.GetZestFolderPath("//XML//ProjectSettings.xml");
            xele = XElement.Load(path);
            lstDateTimeValidations.Add((int)enColIndex.intDateTime);
            lstDateTimeValidations.Add((int)enColIndex.intTime);
            lstDateTimeValidations.Add((int)enColIndex.intBroadCastTime);
            lstDateTimeValidations.Add((int)enColIndex.intCreation_Time);
        }

        public static string strModifyOrderShortCut;
        public static string strCancelOrderShortCut;
        public static string strCancelAllOrderShortCut;
        public static string strMarketTitle = "Market Grid : ";
        public static string strAuctionTitle = "Auction Board : ";
        /// <summary>
        /// Parsed once at type initialization. brushHighTick reads colorBlue, so colorBlue must
        /// stay declared before it, because initializers run in textual order and would otherwise
        /// see a default Color.
        /// </summary>
        public static Color colorBlue = (Color)ColorConverter.ConvertFromString("#107ffc");
        public static SolidColorBrush brushHighTick = new SolidColorBrush(colorBlue);
        /// <summary>
        /// Brushes.Red is a frozen shared WPF brush, so it cannot be modified, while brushHighTick
        /// is a brush instance of its own.
        /// </summary>
        public static SolidColorBrush brushLowTick = Brushes.Red;
        public static int IsMaximizedToAllScreens = 0;
        public static bool IsAudioON = false;
        public static bool MessageAnimate = false;
        /// <summary>
        /// Explicit values fix each member's stored int, so the members can be reordered without
        /// changing what 0 to 3 mean.
        /// </summary>
        public enum enOrderCategory {
            Public = 0,
            Private = 1,
            PrivateToPublic = 2,
            PublicToPrivate = 3
        }

        public enum enUserType {
            Client = 0,
            Dealer = 1,
            Admin = 2
        }
        public enum enNumericDisplay {
            Default = 0,
            LakhCrore = 1,
            BillionMillion = 2
        }

        /// <summary>
        /// These members carry implicit values 0 to 3, so inserting one earlier shifts the later
        /// values and the contents of lstDateTimeValidations.
        /// </summary>
        public enum enColIndex {
            intDateTime,
            intTime,
            intBroadCastTime,
            intCreation_Time
        }
    }
}
