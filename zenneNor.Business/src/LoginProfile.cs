/*
 * Works out what a plug-in login may do. Create turns a credential string, which may be encoded
 * with a timestamp, into a PlugInCredentials value, then loads that credential's permission list
 * from the app settings. The list is split into main-menu actions and data permissions.
 * IsActionAllowed and GetDataAccessPermission then check against these lists, and both skip the
 * checks for Admin.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace zenneNor.Business
{
    public class LoginProfile
    {
        private BusinessEnums.PlugInCredentials _plugInCredentials;
        private List<BusinessEnums.MainMenuAction> _allowedActions = new List<BusinessEnums.MainMenuAction>();
        private DataPermissionListe _dataPermissions = DataPermissionListe.Create();

        private LoginProfile()
        {
        }

        public static LoginProfile Create(string plugInCredentials, bool credentialsActivated, bool credentialsEncrypted, ushort credentialsDecryptionTolerance, NameValueCollection appSettings)
        {
            LoginProfile result = new LoginProfile();

            // Without activated credentials the profile is Admin whatever the string holds; with
            // encryption, a failed or expired decode passes an empty string to
            // ToPlugInCredentials.
            result._plugInCredentials =
                credentialsActivated ? BusinessEnums.ToPlugInCredentials(credentialsEncrypted ? Decrypt(plugInCredentials, credentialsDecryptionTolerance) : plugInCredentials) : BusinessEnums.PlugInCredentials.Admin;

            // Must come after the credential is set, because the settings key is built from
            // _plugInCredentials.
            result.InitPermissions(appSettings);

            return result;
        }

        /// <summary>
        /// Places value between the first three characters of the current ddMMyyyyHHmm time and the
        /// rest. Each character becomes its code shifted by +3, -3, +3 and so on, written with a
        /// leading digit count; for example a first '0' (48) becomes 51, written 251.
        /// </summary>
        private static string Encrypt(string value)
        {
            string result = string.Empty;
            int cnt1 = 3;
            int shift = cnt1 * -1;

            string now = DateTime.Now.ToString("ddMMyyyyHHmm");
            value = now.Substring(0, cnt1) + value + now.Substring(cnt1);
            foreach (char c in value)
            {
                shift = (shift * -1);
                string tmp = Convert.ToString(Convert.ToInt32(c) + shift);
                result = result + tmp.Length.ToString() + tmp.ToString();
            }

            return result;
        }

        /// <summary>
        /// Undoes Encrypt: reads a length digit, then that many digits, and removes the alternating
        /// shift. The decoded timestamp must lie within decryptionTolerance minutes of now;
        /// otherwise, or on any exception, the result is empty.
        /// </summary>
        private static string Decrypt(string value, ushort decryptionTolerance)
        {
            string result = string.Empty;
            int cnt1 = 3;
            int shift = cnt1 * -1;
            int cnt2 = cnt1;
            string resultWithDate = string.Empty;
            try
            {
                for (int cnt = 0; cnt < value.Length; cnt++)
                {
                    shift = shift * -1;
                    int length = Convert.ToInt32(value.Substring(cnt, 1));
                    char c = Convert.ToChar(Convert.ToInt32(value.Substring(cnt + 1, length)) - shift);
                    // With the loop increment this moves cnt from one length digit to the next,
                    // e.g. from 0 to 3 after reading 268.
                    cnt = cnt + length;
                    if (cnt2.Equals(0))
                    {
                        result = c.ToString();
                    }
                    else
                    {
                        resultWithDate += c.ToString();
                    }
                    cnt2 = cnt2 - 1;
                }

                var now = System.DateTime.Now;

                if (!BusinessUtilities.IsDateTimeBetween(DateTime.ParseExact(resultWithDate, "ddMMyyyyHHmm", CultureInfo.InvariantCulture),
                                                  now.AddMinutes(-1 * decryptionTolerance), now.AddMinutes(decryptionTolerance)))
                {
                    result = string.Empty;
                }
            }
            catch
            {
                result = string.Empty;
            }

            return result;
        }

        private void InitPermissions(NameValueCollection appSettings)
        {
            // A missing or blank entry leaves both lists empty, so protected actions are refused
            // unless the credential is Admin.
            string permissionsString = appSettings["PlugIns_Credentials_" + _plugInCredentials.ToString()];
            if (!string.IsNullOrWhiteSpace(permissionsString))
            {
                // Brackets are stripped so that a value like [Import,Save] is read as a
                // comma-separated list.
                permissionsString = permissionsString.Replace("[", "");
                permissionsString = permissionsString.Replace("]", "");
                foreach (string permission in permissionsString.Split(','))
                {
                    BusinessEnums.MainMenuAction a = BusinessEnums.ToMainMenuAction(permission);
                    if (!a.Equals(BusinessEnums.MainMenuAction.None))
                    {
                        _allowedActions.Add(a);
                    }
                    else
                    {
                        // An entry that is not a menu action is offered to the data permissions,
                        // which decide whether to accept it.
                        _dataPermissions.TryAddPermission(permission);
                    }
                }
            }
        }

        private static bool IsActionProtected(BusinessEnums.MainMenuAction action)
        {
            return action.Equals(BusinessEnums.MainMenuAction.Import)
                   || action.Equals(BusinessEnums.MainMenuAction.Save)
                   || action.Equals(BusinessEnums.MainMenuAction.CopyParameters)
                   || action.Equals(BusinessEnums.MainMenuAction.Controlling)
                   || action.Equals(BusinessEnums.MainMenuAction.Calibration)
                   || action.Equals(BusinessEnums.MainMenuAction.Monitoring);
        }

        /// <summary>
        /// Actions outside the protected set are always allowed; protected ones need Admin or a
        /// configured entry.
        /// </summary>
        public bool IsActionAllowed(BusinessEnums.MainMenuAction action)
        {
            bool result = true;
            if (IsActionProtected(action))
            {
                result = _plugInCredentials.Equals(BusinessEnums.PlugInCredentials.Admin)
                         || _allowedActions.Contains(action);
            }
            return result;
        }

        /// <summary>
        /// Defaults to Save, which Admin always gets. Otherwise the first element whose ParameterUN
        /// matches supplies a DataCategory whose permission is used. If nothing matches, or reading
        /// or converting the category throws, Save is kept.
        /// </summary>
        internal BusinessEnums.DataAccess GetDataAccessPermission(string configPropertyName, IEnumerable<XElement> configNodePlugIn)
        {
            BusinessEnums.DataAccess result = BusinessEnums.DataAccess.Save;
            if (!_plugInCredentials.Equals(BusinessEnums.PlugInCredentials.Admin))
            {
                IEnumerable<XElement> configElement = configNodePlugIn.Where(k => k.Attribute("ParameterUN").Value.Equals(configPropertyName));
                if (configElement.Any())
                {
                    try
                    {
                        result = _dataPermissions.GetDataAccessPermission(BusinessEnums.ToDataCategory(configElement.First().Attribute("DataCategory").Value));
                    }
                    catch { } //Use Default DataAccessType
                }
            }
            return result;
        }
    }
}
