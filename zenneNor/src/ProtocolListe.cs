/*
 * Models the run log kept in the session. ProtocolInfo is a row that can only be built through its
 * Create factories and has no setters afterwards, and ProtocolListe is a serializable list of such
 * rows with a private constructor. Status and Time render as empty strings for Undefined status
 * and an unset time, so heading and separator rows show nothing in those columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace zenneNor
{
    [Serializable()]
    public class ProtocolInfo
    {
        private Enums.ProtocolStatus _status;
        public string Status
        {
            get
            {
                // Undefined status maps to an empty string, so heading and indented entity rows
                // show no status text.
                if (!_status.Equals(Enums.ProtocolStatus.Undefined))
                {
                    return Enums.ToString(_status);
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        private DateTime _time = DateTime.MinValue;
        public string Time
        {
            get 
            {
                // DateTime.MinValue marks a row without a time. Any other value is formatted with
                // the current culture's long time pattern.
                if (!_time.Equals(DateTime.MinValue))
                {
                    return _time.ToLongTimeString();
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        private string _text = string.Empty;
        public string Text
        {
            get { return _text; }
        }

        private string _details = string.Empty;
        public string Details
        {
            get { return _details; }
        }

        private ProtocolInfo()
        { }

        internal static ProtocolInfo Create()
        {
            return new ProtocolInfo();
        }

        /// <summary>
        /// The other Create overloads start from this one and then set the time and/or details on
        /// the new instance.
        /// </summary>
        internal static ProtocolInfo Create(Enums.ProtocolStatus status, string text)
        {
            ProtocolInfo pInfo = new ProtocolInfo();
            pInfo._status = status;
            pInfo._text = text;

            return pInfo;
        }

        internal static ProtocolInfo Create(Enums.ProtocolStatus status, DateTime time, string text)
        {
            ProtocolInfo pInfo = Create(status, text);
            pInfo._time = time;

            return pInfo;
        }

        internal static ProtocolInfo Create(Enums.ProtocolStatus status, string text, string details)
        {
            ProtocolInfo pInfo = Create(status, text);
            pInfo._details = details;

            return pInfo;
        }

        internal static ProtocolInfo Create(Enums.ProtocolStatus status, DateTime time, string text, string details)
        {
            ProtocolInfo pInfo = Create(status, time, text);
            pInfo._details = details;

            return pInfo;
        }
    }

    [Serializable()]
    public class ProtocolListe : List<ProtocolInfo>
    {
        public bool ContainsErrorStatus
        {
            // Converts each row's Status text back to an enum with Enums.ToProtocolStatus and is
            // true if any row maps to Error.
            get { return this.Where(k => Enums.ToProtocolStatus(k.Status).Equals(Enums.ProtocolStatus.Error)).Any(); }
        }

        private ProtocolListe()
        {}

        public static ProtocolListe Create()
        {
            return new ProtocolListe();
        }

        public void AddEmptyItem()
        {
            // Adds a blank separator row with empty text and details and no time.
            this.Add(ProtocolInfo.Create());
        }
    }
}
