/*
 * Keeps the logged-in user's session state in static fields and properties that the rest of the
 * program reads after FillInitialInfo has loaded them. FillInitialInfo reads login, connection and
 * preference attributes from XML settings files. It turns the encrypted database password into
 * text through Decrypt, then calls IdentifyUserRole to turn the role string into permission flags.
 * Further helpers build short lakh, crore, million or billion labels for numbers and return a
 * local seconds-since-1970 timestamp. Others pick default workspace elements whose aspect ratio
 * and resolution match the current screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Xml.Linq;
using System.Configuration;
using System.Data;
using System.Linq.Expressions;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Windows.Media.Animation;
using System.Windows.Media.Media3D;

using System.Windows.Interop;


namespace RENBEMEX.Zeus.ExtraClasses
{
    /// <summary>
    /// Static holder: every member is shared process-wide, so a value set by one caller is seen by
    /// all others until it is overwritten.
    /// </summary>
    public class clsInitialInfo
    {
        /// <summary>
        /// Root of zeus.xml, loaded by FillInitialInfo on its first run.
        /// </summary>
        private static XElement xEleZeus;
        /// <summary>
        /// FillInitialInfo does its work only while this is false.
        /// </summary>
        public static bool blnIsInitialInfoFilled = false;
        /// <summary>
        /// Created in the static constructor, so it is non-null before any member of the class is
        /// used.
        /// </summary>
        public static Dictionary<string, string> dictServiceTicket;

        /// <summary>
        /// Key and IV for the DES decryptor in Decrypt; DES takes an 8-byte key and an 8-byte
        /// block, which is why both arrays have eight entries.
        /// </summary>
        private static byte[] mbDESKey = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
        private static byte[] mbDESIV = new byte[] { 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20 };

        /// <summary>
        /// Scratch map used by the Default case of GenerateNumericDisplay; it is static, so all
        /// calls share it, and it is cleared at the start of each use.
        /// </summary>
        private static Dictionary<double, string> dictNumeric = null;

        public static string SetupName = string.Empty;
        private static long userID;
        private static string processID;
        private static string clientID;

        /// <summary>
        /// Runs once before the first access to any static member and creates both dictionaries.
        /// </summary>
        static clsInitialInfo()
        {
            dictServiceTicket = new Dictionary<string, string>();
            dictNumeric = new Dictionary<double, string>();
        }

        #region Authorization String Variables

        /// <summary>
        /// Permission flags, each set by IdentifyUserRole from one character position of UserRole;
        /// they stay false until that method runs with a non-empty role string.
        /// </summary>
        public static bool blnCreateRMSProfile = false;
        public static bool blnUpdateRMSProfile = false;
        public static bool blnDeleteRMSProfile = false;
        public static bool blnAddDepositAllocation = false;
        public static bool blnUpdateDepositAllocation = false;
        public static bool blnDeleteDepositAllocation = false;        
        public static bool blnUpdateBaseDeposit = false;

        public static bool ShowAllClientDisplay = true;
        #endregion

        #region Value From Configuration File

        /// <summary>
        /// Backing fields for the properties below; FillInitialInfo fills most of them from
        /// ProjectSettings.xml and ProjectPreferenceSettings.xml.
        /// </summary>
        private static int isSinglePortServer;
        private static string dbIPAddress;
        private static string dbUserName;
        private static string dbPassWord;
        private static string dbName;
        private static string marketAllowed;
        private static string tradeAllowed;
        private static string loginMode;
        private static List<string> adminNameList;
        private static List<string> adminIDList;
        private static bool askTradeAuthenticationEachTime;
        private static string processName;
        private static bool isRTDServiceHost;
        private static bool isSADMIN;
        private static string userRole;
        private static string userFeatureProfile;
        private static string dealerCode;
        private static long oldUserID;
        private static string userFullName;
        private static string userRoleName;
        private static string userCareProfileName;
        private static string userRMSProfileName;
        private static string userFeatureProfileName;
        private static string userCPRProfileName;
        private static string userMacTempelateName;
        private static string userHierarchy;
        private static string userSystemCurrency;
        private static int userSystemCurrencyID;
        private static string userDisplayCurrency;
        private static int zeusCurrencyPairID;
        private static string tradingPassword;
        private static string userPassword;
        private static bool isUserTradeAuthorized;
        private static bool forceFullyChangeTradingPswd;
        private static bool isTradeAuthEnabled;
        private static bool isMultiMonitorInExtendedMode;
        private static bool isADLoginAllowed;
        private static bool isLastLoginFromAD;
        private static string adUserLoginId;
        private static string adUserDomain;
        private static string adUserPaswd;

        public static int IsSinglePortServer
        {
            get { return isSinglePortServer; }
            set { isSinglePortServer = value; }
        }

        public static string DBIPAddress
        {
            get { return dbIPAddress; }
            set { dbIPAddress = value; }
        }

        public static string DBUserName
        {
            get { return dbUserName; }
            set { dbUserName = value; }
        }

        /// <summary>
        /// After FillInitialInfo this holds the text returned by Decrypt, which is an empty string
        /// when decryption threw.
        /// </summary>
        public static string DBPassWord
        {
            get { return dbPassWord; }
            set { dbPassWord = value; }
        }

        public static string DBName
        {
            get { return dbName; }
            set { dbName = value; }
        }

        public static string MarketAllowed
        {
            get { return marketAllowed; }
            set { marketAllowed = value; }
        }

        public static string TradeAllowed
        {
            get { return tradeAllowed; }
            set { tradeAllowed = value; }
        }
        
        public static string LoginMode
        {
            get { return loginMode; }
            set { loginMode = value; }
        }
        
        public static List<string> AdminNameList
        {
            get { return adminNameList; }
            set { adminNameList = value; }
        }
        
        public static List<string> AdminIDList
        {
            get { return adminIDList; }
            set { adminIDList = value; }
        }
        
        public static bool AskTradeAuthenticationEachTime
        {
            get { return askTradeAuthenticationEachTime; }
            set { askTradeAuthenticationEachTime = value; }
        }

        public static string ProcessID
        {
            get { return processID; }
            set { processID = value; }
        }

        public static string ProcessName
        {
            get { return processName; }
            set { processName = value; }
        }        

        public static bool blnIsRTDServiceHost
        {
            get { return isRTDServiceHost; }
            set { isRTDServiceHost = value; }
        }
        
        public static bool IsSADMIN
        {
            get { return isSADMIN; }
            set { isSADMIN = value; }
        }

        /// <summary>
        /// The setter upper-cases the new value and compares it to "SADMIN"; on a match IsSADMIN
        /// becomes true, and nothing here sets it back to false. A null value throws
        /// NullReferenceException at ToUpper.
        /// </summary>
        public static string ClientID
        {
            get { return clientID; }
            set
            {
                clientID = value;
                if (clientID.ToUpper() == "SADMIN")
                    IsSADMIN = true;
            }
        }       

        public static string UserRole
        {
            get { return userRole; }
            set { userRole = value; }
        }

        public static string UserFeatureProfile
        {
            get { return userFeatureProfile; }
            set { userFeatureProfile = value; }
        }

        /// <summary>
        /// FillInitialInfo also copies this value into clsFilter as both a number and a string.
        /// </summary>
        public static long UserID
        {
            get { return userID; }
            set { userID = value; }
        }

        public static string DealerCode
        {
            get { return dealerCode; }
            set { dealerCode = value; }
        }
                
        /// <summary>
        /// Filled from the PreviousUserId attribute of the Login element.
        /// </summary>
        public static long OLDUserID
        {
            get { return oldUserID; }
            set { oldUserID = value; }
        }
        
        public static string UserFullName
        {
            get { return userFullName; }
            set { userFullName = value; }
        }
        
        public static string UserRoleName
        {
            get { return userRoleName; }
            set { userRoleName = value; }
        }
        
        public static string UserCareProfileName
        {
            get { return userCareProfileName; }
            set { userCareProfileName = value; }
        }
        
        public static string UserRMSProfileName
        {
            get { return userRMSProfileName; }
            set { userRMSProfileName = value; }
        }
        
        public static string UserFeatureProfileName
        {
            get { return userFeatureProfileName; }
            set { userFeatureProfileName = value; }
        }
        
        public static string UserCPRProfileName
        {
            get { return userCPRProfileName; }
            set { userCPRProfileName = value; }
        }
        
        public static string UserMacTempelateName
        {
            get { return userMacTempelateName; }
            set { userMacTempelateName = value; }
        }

        public static string UserHierarchy
        {
            get { return userHierarchy; }
            set { userHierarchy = value; }
        }
        
        public static string UserSystemCurrency
        {
            get { return userSystemCurrency; }
            set { userSystemCurrency = value; }
        }
        
        /// <summary>
        /// Set through int.TryParse in FillInitialInfo, so it is 0 when the attribute is not a
        /// valid integer.
        /// </summary>
        public static int UserSystemCurrencyID
        {
            get { return userSystemCurrencyID; }
            set { userSystemCurrencyID = value; }
        }
        
        public static string UserDisplayCurrency
        {
            get { return userDisplayCurrency; }
            set { userDisplayCurrency = value; }
        }
        
        /// <summary>
        /// Also set through int.TryParse, so a non-numeric ZeusCurrencyPairId attribute leaves it
        /// at 0.
        /// </summary>
        public static int ZeusCurrencyPairID
        {
            get { return zeusCurrencyPairID; }
            set { zeusCurrencyPairID = value; }
        }
        
        public static string TradingPassword
        {
            get { return tradingPassword; }
            set { tradingPassword = value; }
        }

        public static string UserPassword
        {
            get { return userPassword; }
            set { userPassword = value; }
        }
        
        /// <summary>
        /// If true, Do not ask for trade authentication password while trading.
        /// </summary>
        public static bool IsUserTradeAuthorized
        {
            get { return isUserTradeAuthorized; }
            set { isUserTradeAuthorized = value; }
        }
        
        public static bool ForceFullyChangeTradingPswd
        {
            get { return forceFullyChangeTradingPswd; }
            set { forceFullyChangeTradingPswd = value; }
        }
        
        public static bool IsTradeAuthEnabled
        {
            get { return isTradeAuthEnabled; }
            set { isTradeAuthEnabled = value; }
        }
        
        public static bool IsMultiMonitorInExtendedMode
        {
            get { return isMultiMonitorInExtendedMode; }
            set { isMultiMonitorInExtendedMode = value; }
        }
        
        /// <summary>
        /// Read from the LoginAllowedToAD attribute of the first Shell element in the preference
        /// file.
        /// </summary>
        public static bool IsADLoginAllowed
        {
            get { return isADLoginAllowed; }
            set { isADLoginAllowed = value; }
        }
        
        public static bool IsLastLoginFromAD
        {
            get { return isLastLoginFromAD; }
            set { isLastLoginFromAD = value; }
        }
        
        public static string ADUserLoginId
        {
            get { return adUserLoginId; }
            set { adUserLoginId = value; }
        }
        
        public static string ADUserDomain
        {
            get { return adUserDomain; }
            set { adUserDomain = value; }
        }
        
        public static string ADUserPaswd
        {
            get { return adUserPaswd; }
            set { adUserPaswd = value; }
        }

        #endregion        

        /// <summary>
        /// This fuction will indetify authorization feature Information
        /// </summary>
        public static void IdentifyUserRole()
        {
            // An empty role or "0" skips everything, so every flag keeps its previous value. A
            // null UserRole passes both comparisons and then throws at ToCharArray. Any other
            // string must have at least 43 characters, because the highest index read is 42.
            if (UserRole != "" && UserRole != "0")
            {
                
                // User type is chosen by precedence: index 26 means Admin, otherwise index 25
                // means Client, otherwise index 27 means Dealer. If both 25 and 26 are '1' the
                // result is Admin. If none of the three is '1', enumUserType keeps whatever value
                // it had.
                char[] arry = UserRole.ToCharArray();

                //---- User Type Information-----
                if (arry[26] == '1')
                {
                    clsGlobalVariable.enumUserType = clsGlobalVariable.enUserType.Admin;
                }
                else if (arry[25] == '1')
                {
                    clsGlobalVariable.enumUserType = clsGlobalVariable.enUserType.Client;
                }
                else if (arry[27] == '1')
                {
                    clsGlobalVariable.enumUserType = clsGlobalVariable.enUserType.Dealer;
                }

                //---- RMS Feature Details -----

                blnCreateRMSProfile = false;
                // The three RMS flags are cleared before they are tested, so a new role string can
                // also take away a permission granted by an earlier call.
                blnUpdateRMSProfile = false;
                blnDeleteRMSProfile = false;

                // Indexes 33, 34 and 35 grant create, update and delete of RMS profiles; any
                // character other than '1' leaves the flag false.
                if (arry[33] == '1')
                    blnCreateRMSProfile = true;

                if (arry[34] == '1')
                    blnUpdateRMSProfile = true;

                if (arry[35] == '1')
                    blnDeleteRMSProfile = true;

                //---- Deposit Inforamtion-----

                blnAddDepositAllocation = false;
                // Same clear-then-grant pattern for deposit allocation, using indexes 36 (add), 37
                // (update) and 38 (delete).
                blnUpdateDepositAllocation = false;
                blnDeleteDepositAllocation = false;

                if (arry[36] == '1')
                    blnAddDepositAllocation = true;

                if (arry[37] == '1')
                    blnUpdateDepositAllocation = true;

                if (arry[38] == '1')
                    blnDeleteDepositAllocation = true;
            
                // One flag covers four positions: blnUpdateBaseDeposit ends true if any of indexes
                // 39 to 42 is '1'. For example, a role string with '1' only at index 41 still
                // yields true.
                blnUpdateBaseDeposit = false;

                if (arry[39] == '1')
                    blnUpdateBaseDeposit = true;

                if (arry[40] == '1')
                    blnUpdateBaseDeposit = true;

                if (arry[41] == '1')
                    blnUpdateBaseDeposit = true;

                if (arry[42] == '1')
                    blnUpdateBaseDeposit = true;
            }
        }

        /// <summary>
        /// This fuction will fill Intial Info.
        /// </summary>
        public static void FillInitialInfo()
        {
            // Every value below is read only while blnIsInitialInfoFilled is false.
            if (!blnIsInitialInfoFilled)
            {
                // Paths go through clsFilePath.GetZestFolderPath; XElement.Load throws if the file
                // is missing or not well-formed XML.
                xEleZeus = XElement.Load(clsFilePath.GetZestFolderPath("//XML//zeus.xml"));

                XElement xele = XElement.Load(clsFilePath.GetZestFolderPath("//XML//ProjectSettings.xml"));

                // Each attribute read with .Value on Element("Login") must exist, or a
                // NullReferenceException stops the rest of the loading. Setting ClientID here may
                // also turn IsSADMIN on.
                ClientID = xele.Element("Login").Attribute("LoginID").Value;
                // Convert.ToInt64 throws FormatException when UserCode is not a whole number.
                UserID = Convert.ToInt64(xele.Element("Login").Attribute("UserCode").Value);
                UserRole = xele.Element("Login").Attribute("UserRole").Value;
                UserFeatureProfile = xele.Element("Login").Attribute("UserFeatureProfile").Value;
                UserRoleName = xele.Element("Login").Attribute("RoleName").Value;
                UserFullName = xele.Element("Login").Attribute("FullName").Value;
                UserMacTempelateName = xele.Element("Login").Attribute("MacTempName").Value;
                MarketAllowed = xele.Element("Login").Attribute("MarketAllowed").Value;
                TradeAllowed = xele.Element("Login").Attribute("TradeAllowed").Value;
                UserRMSProfileName = xele.Element("Login").Attribute("UserRMSProfileName").Value;
                UserCareProfileName = xele.Element("Login").Attribute("UserCareProfileName").Value;
                UserFeatureProfileName = xele.Element("Login").Attribute("UserFeatureProfileName").Value;

                // UserCPRProfileName is the one optional login attribute; when it is absent the
                // property keeps its earlier value.
                if(xele.Element("Login").Attribute("UserCPRProfileName") != null)
                    UserCPRProfileName = xele.Element("Login").Attribute("UserCPRProfileName").Value;

                UserHierarchy = xele.Element("Login").Attribute("UserHierarchy").Value;

                // The connection string is read by position, not by key. After splitting on ';',
                // part 0 is the user name, part 1 the encrypted password, part 2 the server
                // address and part 3 the database name. Each value is the text between the first
                // and second '=' of its part. For example, "a=u;b=1,2;c=h;d=n" gives user "u",
                // server "h" and database "n".
                string strConnection = xele.Descendants("Connection").Attributes("string").First().Value;
                string[] arrConnection = strConnection.Split(';');

                DBUserName = arrConnection[0].Split('=')[1];

                string strEncrypted = arrConnection[1].Split('=')[1];

                int i;
                // The password is stored as comma-separated decimal byte values. Each entry that
                // byte.TryParse rejects, such as text or a number above 255, stays 0 in the array.
                // For example, "12,300,7" becomes the bytes 12, 0, 7.
                byte[] EncString = new byte[strEncrypted.Split(',').Count()];

                for (i = 0; i < strEncrypted.Split(',').Count(); i++)
                {
                    byte num = 0;

                    if (byte.TryParse(strEncrypted.Split(',')[i], out num))
                        EncString[i] = num;
                }

                // Decrypt swallows its own exceptions, so a bad password string shows up here only
                // as an empty result.
                DBPassWord = Decrypt(EncString);

                DBIPAddress = arrConnection[2].Split('=')[1];

                DBName = arrConnection[3].Split('=')[1];

             
                // Seeds clsFilter so user-based filtering starts with the logged-in user alone.
                clsFilter.intUserID = UserID;
                clsFilter.strAccessibleUserID = Convert.ToString(UserID);
                blnIsRTDServiceHost = false;
                OLDUserID = Convert.ToInt64(xele.Element("Login").Attribute("PreviousUserId").Value);
                // Must come after UserRole is assigned above, since IdentifyUserRole reads only
                // that property.
                IdentifyUserRole();
                int intSysCr;
                // The TryParse results are ignored, so an invalid value silently becomes 0 rather
                // than stopping the load.
                int.TryParse(xele.Element("Login").Attribute("ZeusSystemCurrencyId").Value, out intSysCr);
                UserSystemCurrencyID = intSysCr;
                int intDisCr;
                int.TryParse(xele.Element("Login").Attribute("ZeusCurrencyPairId").Value, out intDisCr);
                ZeusCurrencyPairID=intDisCr;

                // Both lists come from the first Admin element that carries each attribute and are
                // split on '|'. First() throws InvalidOperationException when no such attribute
                // exists.
                AdminNameList = xele.Descendants("Admin").Attributes("AdminName").First().Value.Split('|').ToList<string>();
                AdminIDList = xele.Descendants("Admin").Attributes("AdminID").First().Value.Split('|').ToList<string>();

                LoginMode = xele.Element("LoginMode").Attribute("Mode").Value;
                
                // ---------------- Preference settings --------------
                XElement xelePreference =XElement.Load(clsFilePath.GetZestFolderPath("//XML//ProjectPreferenceSettings.xml"));
                // Convert.ToBoolean accepts "True" or "False" in any letter case and throws
                // FormatException for any other text.
                AskTradeAuthenticationEachTime = Convert.ToBoolean(xelePreference.Element("Preference").Element("TradeAuthentication").Attribute("AskTradeAuthenticationEachTime").Value);
                
                // -----------------------------------------------------------------
                // ----------------- Last Login Details ------------------------
                
                IsADLoginAllowed = Convert.ToBoolean(xelePreference.Descendants("Shell").First().Attribute("LoginAllowedToAD").Value);
                // Both AD flags come from the first Shell element, and the extended-mode flag from
                // the first MultiMonitor element.
                IsLastLoginFromAD = Convert.ToBoolean(xelePreference.Descendants("Shell").First().Attribute("IsLastLoginToAD").Value);
                IsMultiMonitorInExtendedMode = Convert.ToBoolean(xelePreference.Descendants("MultiMonitor").First().Attribute("ExtendedMode").Value);
                // -----------------------------------------------------------

                clsFilter.TradingAllowedExchange = xele.Descendants("Exchange").Where(c => c.Attribute("IsTradeAllowed").Value == "True" && c.Attribute("IsExchangeAllowed").Value == "True").Select(c => c.Attribute("ID").Value).ToList();
                // The exchange list just above keeps the ID of each Exchange element whose
                // IsTradeAllowed and IsExchangeAllowed are both exactly "True"; that string match
                // is case-sensitive, unlike the Convert.ToBoolean calls around it. The
                // trade-password flags here come from the first Login element that has each
                // attribute.
                ForceFullyChangeTradingPswd = Convert.ToBoolean(xele.Descendants("Login").Attributes("ForceFullyChangeTradingPswd").First().Value);
                IsTradeAuthEnabled = Convert.ToBoolean(xele.Descendants("Login").Attributes("IsTradeAuthEnabled").First().Value);
                DealerCode = xele.Element("Login").Attribute("DealerCode").Value;
            }
        }

        /// <summary>
        /// Decryt the password
        /// </summary>
        public static string Decrypt(byte[] CypherText)
        {
            // Returns the first line of the decrypted text. Any exception, such as a wrong block
            // length or bad padding, yields an empty string instead.
            string decyrptvalue = string.Empty;
            try
            {
                // The provider keeps its defaults, CBC mode with PKCS7 padding, so the cipher
                // bytes must have been produced with the same mode, padding, key and IV.
                DESCryptoServiceProvider cryptoProvider = new DESCryptoServiceProvider();
                cryptoProvider.Key = mbDESKey;
                cryptoProvider.IV = mbDESIV;

                MemoryStream ms = new MemoryStream(CypherText);

                // Decryption happens lazily as the reader pulls bytes through the CryptoStream, so
                // padding errors surface during ReadLine and land in the catch.
                CryptoStream encStream = new CryptoStream(ms, cryptoProvider.CreateDecryptor(), CryptoStreamMode.Read);

                StreamReader sr = new StreamReader(encStream);
                // Only text up to the first line break is kept. If the plaintext is empty,
                // ReadLine returns null and so does this method.
                decyrptvalue = sr.ReadLine();
                sr.Close();

                encStream.Close();
                ms.Close();
                return decyrptvalue;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        public static string GetLUT()
        {
            // The base instant is midnight, 1 January 1970, local time, and DateTime subtraction
            // ignores Kind. The count is therefore local wall-clock seconds, not UTC epoch
            // seconds.
            DateTime sDate = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Local);
            // The cast truncates toward zero, so 100.7 elapsed seconds with a TmeOffset of 5 gives
            // "105".
            long lngLocalTimeInSeconds = (long)(DateTime.Now - sDate).TotalSeconds;
            if (clsGlobalVariable.TmeOffset != 0)
                lngLocalTimeInSeconds = lngLocalTimeInSeconds + clsGlobalVariable.TmeOffset;
            return lngLocalTimeInSeconds.ToString();
        }

        public static string GenerateNumericDisplay(string value)
        {
            // Only the three listed modes produce text; any other NumericDisplayMode returns "".
            // In every mode double.Parse uses the current culture and throws on text that is not a
            // number.
            switch (clsGlobalVariable.NumericDisplayMode)
            { 
                case (int)clsGlobalVariable.enNumericDisplay.Default:
                    double dbl = double.Parse(value);
                    if (dbl != 0)
                    {
                        // Default mode adds a lakh candidate (value / 10^5) for every non-zero
                        // input. Million, crore and billion candidates (10^6, 10^7, 10^9) are
                        // added only when the quotient is at least 1. Keys cannot collide, because
                        // the divisors differ.
                        dictNumeric.Clear();

                        double d = dbl / Math.Pow(10, 5);
                        if (d != 0)
                            dictNumeric.Add(d, "(" + (string.Format("{0:F2}", (Math.Truncate((d * 100)) / 100))) + " Lk)");

                        d = dbl / Math.Pow(10, 6);

                        if (d >= 1)
                            dictNumeric.Add(d, "(" + (string.Format("{0:F2}", (Math.Truncate((d * 100)) / 100))) + " Mn)");

                        d = dbl / Math.Pow(10, 7);

                        if (d >= 1)
                            dictNumeric.Add(d, "(" + (string.Format("{0:F2}", (Math.Truncate((d * 100)) / 100))) + " Cr)");

                        d = dbl / Math.Pow(10, 9);

                        if (d >= 1)
                            dictNumeric.Add(d, "(" + (string.Format("{0:F2}", (Math.Truncate((d * 100)) / 100))) + " Bn)");

                        // The smallest key is the largest unit that still reaches 1, or lakh if
                        // none does. For 25,000,000 the candidates are 250 Lk, 25 Mn and 2.5 Cr,
                        // so the result is "(2.50 Cr)". Negative input only ever gets the lakh
                        // entry.
                        double minvalue = dictNumeric.Keys.Min();
                        // Values are truncated, not rounded, to two decimals: 900 gives 0.009
                        // lakh, which truncates to 0 and returns "", and 2.999 would print as
                        // 2.99.
                        if (minvalue == 0 || Math.Truncate(minvalue * 100) / 100 == 0)
                            return "";
                        return dictNumeric[minvalue];
                    }
                    else
                        return "";

                // LakhCrore mode picks between lakh (10^5) and crore (10^7), again truncating to
                // two decimals.
                case (int)clsGlobalVariable.enNumericDisplay.LakhCrore:
                    double val = double.Parse(value);
                    
                    if (val != 0)
                    {
                        double dblLakh = val / Math.Pow(10, 5);
                        double dblCrore = val / Math.Pow(10, 7);

                        // For positive input the lakh quotient is always the larger one, so this
                        // test means "below one crore", that is under 10,000,000.
                        if (dblLakh < 1 || dblCrore < 1)
                        {
                            // && binds tighter than ||. Lakh is chosen when it exceeds crore and
                            // its whole part prints in at most two characters, or when crore
                            // truncates to 0.00. For example, 5,000,000 gives 50 lakh, "50" has
                            // two characters, so the result is "(50.00 Lk)". For -5,000,000 lakh
                            // (-50) is not greater than crore (-0.5), so the result is "(-0.50
                            // Cr)".
                            if (dblLakh > dblCrore && Math.Truncate((Math.Truncate((dblLakh * 100)) / 100)).ToString().Length <= 2 || Math.Truncate((dblCrore * 100)) / 100 == 0)
                            {
                                if (dblLakh == 0 || Math.Truncate((dblLakh * 100)) / 100 == 0)
                                    return "";
                                return "(" + (string.Format("{0:F2}", (Math.Truncate((dblLakh * 100)) / 100))) + " Lk)";
                            }
                            return "(" + (string.Format("{0:F2}", (Math.Truncate((dblCrore * 100)) / 100))) + " Cr)";
                        }
                        else
                        {
                            // At one crore or more, crore wins whenever it is positive and does
                            // not truncate to 0.00; for example 25,000,000 gives "(2.50 Cr)".
                            if (dblLakh >= dblCrore && dblCrore > 0 && Math.Truncate((dblCrore * 100)) / 100 != 0)
                            {
                                return "(" + (string.Format("{0:F2}", (Math.Truncate((dblCrore * 100)) / 100))) + " Cr)";
                            }
                            else
                            {
                                if (dblLakh == 0 || Math.Truncate((dblLakh * 100)) / 100 == 0)
                                    return "";
                                return "(" + (string.Format("{0:F2}", (Math.Truncate((dblLakh * 100)) / 100))) + " Lk)";
                            }
                        }
                    }
                    else
                        return "";
                // Same decision as LakhCrore but with million (10^6) and billion (10^9).
                case (int)clsGlobalVariable.enNumericDisplay.BillionMillion:
                    double vval = double.Parse(value);
                    if (vval != 0)
                    {


                        double dblM = vval / Math.Pow(10, 6);
                        double dblB = vval / Math.Pow(10, 9);

                        if (dblM < 1 || dblB < 1)
                        {
                            // Because of the two-character test, millions are shown only up to
                            // 99.99. For example, 50,000,000 gives "(50.00 Mn)", but 200,000,000
                            // (200 Mn, three characters) falls through to "(0.20 Bn)".
                            if (dblM > dblB && Math.Truncate((Math.Truncate((dblM * 100)) / 100)).ToString().Length <= 2 || Math.Truncate((dblB * 100)) / 100 == 0)
                            {
                                if (dblM == 0 || Math.Truncate((dblM * 100)) / 100 == 0)
                                    return "";
                                return "(" + (string.Format("{0:F2}", (Math.Truncate((dblM * 100)) / 100))) + " Mn)";
                            }
                            return "(" + (string.Format("{0:F2}", (Math.Truncate((dblB * 100)) / 100))) + " Bn)";
                        }
                        else
                        {
                            // At one billion or more, billion is used when positive and non-zero
                            // after truncation; for example 2,500,000,000 gives "(2.50 Bn)".
                            if (dblM >= dblB && dblB > 0 && Math.Truncate((dblB * 100)) / 100 != 0)
                            {
                                return "(" + (string.Format("{0:F2}", (Math.Truncate((dblB * 100)) / 100))) + " Bn)";
                            }
                            else
                            {
                                if (dblM == 0 || Math.Truncate((dblM * 100)) / 100 == 0)
                                    return "";
                                return "(" + (string.Format("{0:F2}", (Math.Truncate((dblM * 100)) / 100))) + " Mn)";
                            }
                        }
                    }
                    else
                        return "";
                default:
                    return "";

            }
            
        }

        /// <summary>
        /// Euclid's algorithm by recursion: for 1920 and 1080 it returns 120, and for 1366 and 768
        /// it returns 2.
        /// </summary>
        private static int GetGreatestCommonDivisor(int a, int b)
        {
            return b == 0 ? a : GetGreatestCommonDivisor(b, a % b);
        }

        /// <summary>
        /// Reloads DefaultWorkSpace.xml on every call. It keeps elements whose Name equals the
        /// argument, whose Client trims and upper-cases to "ALL", and whose AspectRatioX/Y equal
        /// the primary screen's reduced ratio. Elements without Name or Client throw when the
        /// sequence is enumerated.
        /// </summary>
        public static IEnumerable<XElement> GetSystemDefinedDefaultWorkSpaceDetails(string strWorkSpaceName)
        {
            IEnumerable<XElement> xelementCollection = null;
            XElement xele = XElement.Load(clsFilePath.GetZestFolderPath("//XML//DefaultWorkSpace.xml"));
            Point DAR = new Point();
            DAR.X = Convert.ToDouble(Screen.PrimaryScreen.Bounds.Width);
            DAR.Y = Convert.ToDouble(Screen.PrimaryScreen.Bounds.Height);

            int gretestDivisor = GetGreatestCommonDivisor(Convert.ToInt32(DAR.X), Convert.ToInt32(DAR.Y));
            // Reduces the screen size to its simplest ratio; 1920 x 1080 becomes 16 x 9. The
            // attributes are compared with ToString of these doubles, so they must read "16" and
            // "9".
            DAR = new Point(DAR.X / gretestDivisor, DAR.Y / gretestDivisor);

            xelementCollection = xele.Elements().Where(c => c.Attribute("Name").Value == strWorkSpaceName && c.Attribute("Client").Value.ToUpper().Trim() == "ALL" && c.Attribute("AspectRatioX") != null && c.Attribute("AspectRatioX").Value == DAR.X.ToString() && c.Attribute("AspectRatioY") != null && c.Attribute("AspectRatioY").Value == DAR.Y.ToString());
            // When any element matches the ratio, the result is narrowed to an exact ResolutionX/Y
            // match. If no element matches, the returned sequence is empty rather than falling
            // back to the ratio-only matches. The resolution comes from AllScreens[0], while the
            // ratio came from PrimaryScreen.
            if (xelementCollection.Count() != 0)
            {
                int ResolutionY = System.Windows.Forms.Screen.AllScreens[0].Bounds.Height;
                int ResolutionX = System.Windows.Forms.Screen.AllScreens[0].Bounds.Width;
                xelementCollection = xelementCollection.Where(c => c.Attribute("ResolutionX") != null && c.Attribute("ResolutionX").Value == ResolutionX.ToString() && c.Attribute("ResolutionY") != null && c.Attribute("ResolutionY").Value == ResolutionY.ToString());
            }
            // The returned sequence is deferred: each enumeration runs the filters again over the
            // already loaded XML.
            return xelementCollection;
        }

        /// <summary>
        /// Same selection as GetSystemDefinedDefaultWorkSpaceDetails, but without the Name filter,
        /// so every "ALL" workspace for this ratio and resolution is returned.
        /// </summary>
        public static IEnumerable<XElement> GetSystemDefinedDefaultWorkSpace()
        {
            IEnumerable<XElement> xelementCollection = null;
            XElement xele = XElement.Load(clsFilePath.GetZestFolderPath("//XML//DefaultWorkSpace.xml"));
            Point DAR = new Point();
            DAR.X = Convert.ToDouble(Screen.PrimaryScreen.Bounds.Width);
            DAR.Y = Convert.ToDouble(Screen.PrimaryScreen.Bounds.Height);

            int gretestDivisor = GetGreatestCommonDivisor(Convert.ToInt32(DAR.X), Convert.ToInt32(DAR.Y));
            DAR = new Point(DAR.X / gretestDivisor, DAR.Y / gretestDivisor);

            xelementCollection = xele.Elements().Where(c => c.Attribute("Client").Value.ToUpper().Trim() == "ALL" && c.Attribute("AspectRatioX") != null && c.Attribute("AspectRatioX").Value == DAR.X.ToString() && c.Attribute("AspectRatioY") != null && c.Attribute("AspectRatioY").Value == DAR.Y.ToString());
            if (xelementCollection.Count() != 0)
            {
                int ResolutionY = System.Windows.Forms.Screen.AllScreens[0].Bounds.Height;
                int ResolutionX = System.Windows.Forms.Screen.AllScreens[0].Bounds.Width;
                xelementCollection = xelementCollection.Where(c => c.Attribute("ResolutionX") != null && c.Attribute("ResolutionX").Value == ResolutionX.ToString() && c.Attribute("ResolutionY") != null && c.Attribute("ResolutionY").Value == ResolutionY.ToString());
            }
            return xelementCollection;
        }

        /// <summary>
        /// Returns the primary screen's width and height divided by their greatest common divisor;
        /// 1366 x 768 becomes 683 x 384.
        /// </summary>
        public static Point GetAspectRatio()
        {
            Point DAR = new Point();
            DAR.X = Convert.ToDouble(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width);
            DAR.Y = Convert.ToDouble(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height);

            int gretestDivisor = GetGreatestCommonDivisor(Convert.ToInt32(DAR.X), Convert.ToInt32(DAR.Y));
            return new Point(DAR.X / gretestDivisor, DAR.Y / gretestDivisor);
        }
    }
}
