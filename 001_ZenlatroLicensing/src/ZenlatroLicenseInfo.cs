/*
 * Holds the customer and purchase details carried inside a license key and converts them to and
 * from 19 newline-separated fields, which Util turns into Base64 of UTF-8 bytes. ToString writes
 * the fields in a fixed order and Parse reads them back by the same positions, so the two must
 * change together. Every string setter replaces newlines with spaces, so no value can add or shift
 * a field. Trial and upgrade status are recomputed on every read from DatePurchased and the
 * current local time.
 */
using System;
using System.Text;

namespace Zenlatro.Licensing
{
    public class ZenlatroLicenseInfo
    {
        /// <summary>
        /// Length of a trial, counted in whole days from DatePurchased by DaysLeftInTrial.
        /// </summary>
        const int TRIAL_PERIOD_IN_DAYS = 30;
        /// <summary>
        /// Field separator in the serialized text; PrepareStringValue swaps it for
        /// SEPARATOR_REPLACEMENT in every string value.
        /// </summary>
        const char SEPARATOR = '\n';
        const char SEPARATOR_REPLACEMENT = ' ';

        string _customerName;
        string _customerEmail;
        string _customerCompany;
        string _customerPhoneWork;
        string _customerPhoneCell;
        string _customerPhoneFax;
        string _customerAddress1;
        string _customerAddress2;
        string _customerCity;
        string _customerState;
        string _customerZipCode;
        string _customerCountry;
        string _customerCountryCode;
        DateTime _datePurchased;
        string _productName;
        string _productEdition;
        bool _isTrial;
        int _daysOfUpgradeProtection;
        string _additionalInformation;

        public ZenlatroLicenseInfo() { }

        /// <summary>
        /// Sets DatePurchased to the current local time and DaysOfUpgradeProtection to 60; Parse
        /// calls this constructor and then overwrites both with the stored values.
        /// </summary>
        public ZenlatroLicenseInfo(string customerName, string customerEmail, string productName, string productEdition, bool isTrial)
        {
            CustomerName = customerName;
            CustomerEmail = customerEmail;
            ProductName = productName;
            ProductEdition = productEdition;
            DatePurchased = DateTime.Now;
            IsTrial = isTrial;
            DaysOfUpgradeProtection = 60;
        }

        /// <summary>
        /// Like every string property here, the setter turns null or empty into string.Empty and
        /// newlines into spaces, so after a set the getter never returns null.
        /// </summary>
        public string CustomerName
        {
            get { return _customerName; }
            set
            {
                _customerName = PrepareStringValue(value);
            }
        }

        public string CustomerEmail
        {
            get { return _customerEmail; }
            set
            {
                _customerEmail = PrepareStringValue(value);
            }
        }

        public string CustomerCompany
        {
            get { return _customerCompany; }
            set
            {
                _customerCompany = PrepareStringValue(value);
            }
        }

        public string CustomerPhoneWork
        {
            get { return _customerPhoneWork; }
            set
            {
                _customerPhoneWork = PrepareStringValue(value);
            }
        }

        public string CustomerPhoneCell
        {
            get { return _customerPhoneCell; }
            set
            {
                _customerPhoneCell = PrepareStringValue(value);
            }
        }

        public string CustomerPhoneFax
        {
            get { return _customerPhoneFax; }
            set
            {
                _customerPhoneFax = PrepareStringValue(value);
            }
        }

        public string CustomerAddress1
        {
            get { return _customerAddress1; }
            set
            {
                _customerAddress1 = PrepareStringValue(value);
            }
        }

        public string CustomerAddress2
        {
            get { return _customerAddress2; }
            set
            {
                _customerAddress2 = PrepareStringValue(value);
            }
        }

        public string CustomerCity
        {
            get { return _customerCity; }
            set
            {
                _customerCity = PrepareStringValue(value);
            }
        }

        public string CustomerState
        {
            get { return _customerState; }
            set
            {
                _customerState = PrepareStringValue(value);
            }
        }

        public string CustomerZipCode
        {
            get { return _customerZipCode; }
            set
            {
                _customerZipCode = PrepareStringValue(value);
            }
        }

        public string CustomerCountry
        {
            get { return _customerCountry; }
            set
            {
                _customerCountry = PrepareStringValue(value);
            }
        }

        public string CustomerCountryCode
        {
            get { return _customerCountryCode; }
            set
            {
                _customerCountryCode = PrepareStringValue(value);
            }
        }

        /// <summary>
        /// Kept at full precision, but ToString writes it only to the second, so milliseconds are
        /// lost in a ToString and Parse round trip.
        /// </summary>
        public DateTime DatePurchased
        {
            get { return _datePurchased; }
            set
            {
                _datePurchased = value;
            }
        }

        public string ProductName
        {
            get { return _productName; }
            set
            {
                _productName = PrepareStringValue(value);
            }
        }

        public string ProductEdition
        {
            get { return _productEdition; }
            set
            {
                _productEdition = PrepareStringValue(value);
            }
        }

        /// <summary>
        /// Serialized by bool.ToString as "True" or "False" and read back with Boolean.Parse.
        /// </summary>
        public bool IsTrial
        {
            get { return _isTrial; }
            set
            {
                _isTrial = value;
            }
        }

        public int DaysOfUpgradeProtection
        {
            get { return _daysOfUpgradeProtection; }
            set
            {
                _daysOfUpgradeProtection = value;
            }
        }

        public string AdditionalInformation
        {
            get { return _additionalInformation; }
            set
            {
                _additionalInformation = PrepareStringValue(value);
            }
        }

        /// <summary>
        /// Field positions, which Parse depends on: 0 name, 1 e-mail, 2 to 12 company through
        /// country code, 13 purchase date, 14 product, 15 edition, 16 trial flag, 17 upgrade days,
        /// 18 additional information; that is 19 fields joined by 18 separators.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            #region Build String

            sb.Append(CustomerName);
            sb.Append(SEPARATOR);
            sb.Append(CustomerEmail);
            sb.Append(SEPARATOR);
            sb.Append(CustomerCompany);
            sb.Append(SEPARATOR);
            sb.Append(CustomerPhoneWork);
            sb.Append(SEPARATOR);
            sb.Append(CustomerPhoneCell);
            sb.Append(SEPARATOR);
            sb.Append(CustomerPhoneFax);
            sb.Append(SEPARATOR);
            sb.Append(CustomerAddress1);
            sb.Append(SEPARATOR);
            sb.Append(CustomerAddress2);
            sb.Append(SEPARATOR);
            sb.Append(CustomerCity);
            sb.Append(SEPARATOR);
            sb.Append(CustomerState);
            sb.Append(SEPARATOR);
            sb.Append(CustomerZipCode);
            sb.Append(SEPARATOR);
            sb.Append(CustomerCountry);
            sb.Append(SEPARATOR);
            sb.Append(CustomerCountryCode);
            sb.Append(SEPARATOR);

            // The date is written as month/day/year/hour/minute/second with no zero padding, so
            // hour 9 and minute 5 come out as "9/5".
            sb.Append(DatePurchased.Month.ToString());
            sb.Append("/");
            sb.Append(DatePurchased.Day.ToString());
            sb.Append("/");
            sb.Append(DatePurchased.Year.ToString());
            sb.Append("/");
            sb.Append(DatePurchased.Hour.ToString());
            sb.Append("/");
            sb.Append(DatePurchased.Minute.ToString());
            sb.Append("/");
            sb.Append(DatePurchased.Second.ToString());
            sb.Append(SEPARATOR);

            sb.Append(ProductName);
            sb.Append(SEPARATOR);
            sb.Append(ProductEdition);
            sb.Append(SEPARATOR);
            sb.Append(IsTrial.ToString());
            sb.Append(SEPARATOR);
            sb.Append(DaysOfUpgradeProtection.ToString());
            sb.Append(SEPARATOR);
            // The last field has no trailing separator, so splitting yields exactly 19 parts.
            sb.Append(AdditionalInformation);

            #endregion

            return sb.ToString();
        }

        /// <summary>
        /// Base64 of the UTF-8 bytes of ToString; ParseFromEncodedString reverses it.
        /// </summary>
        public string ToEncodedString()
        {
            return Util.Encode(this.ToString());
        }

        /// <summary>
        /// Returns null when there are fewer than 19 fields and ignores any beyond the 19th. It
        /// throws on a null string, FormatException for a non-numeric or non-boolean field,
        /// IndexOutOfRangeException when the date has fewer than six parts, and
        /// ArgumentOutOfRangeException for impossible date components.
        /// </summary>
        public static ZenlatroLicenseInfo Parse(string licenseInfoString)
        {
            ZenlatroLicenseInfo licenseInfo = null;

            string[] values = licenseInfoString.Split(SEPARATOR);

            if (values.Length >= 19)
            {
                string customerName = values[0];
                string customerEmail = values[1];
                string productName = values[14];
                string productEdition = values[15];
                bool isTrial = Boolean.Parse(values[16]);

                // The constructor's default purchase date and upgrade days are replaced a few
                // lines below with the stored values.
                licenseInfo = new ZenlatroLicenseInfo(customerName, customerEmail, productName, productEdition, isTrial);

                licenseInfo.CustomerCompany = values[2];
                licenseInfo.CustomerPhoneWork = values[3];
                licenseInfo.CustomerPhoneCell = values[4];
                licenseInfo.CustomerPhoneFax = values[5];
                licenseInfo.CustomerAddress1 = values[6];
                licenseInfo.CustomerAddress2 = values[7];
                licenseInfo.CustomerCity = values[8];
                licenseInfo.CustomerState = values[9];
                licenseInfo.CustomerZipCode = values[10];
                licenseInfo.CustomerCountry = values[11];
                licenseInfo.CustomerCountryCode = values[12];
                // Date parts are read in ToString's order (month, day, year, hour, minute,
                // second), and the resulting DateTime has an unspecified Kind.
                string[] dtValues = values[13].Split('/');
                int monthPurchased = Int32.Parse(dtValues[0]);
                int dayPurchased = Int32.Parse(dtValues[1]);
                int yearPurchased = Int32.Parse(dtValues[2]);
                int hourPurchased = Int32.Parse(dtValues[3]);
                int minutesPurchased = Int32.Parse(dtValues[4]);
                int secondsPurchased = Int32.Parse(dtValues[5]);

                licenseInfo.DatePurchased = new DateTime(yearPurchased, monthPurchased, dayPurchased, hourPurchased, minutesPurchased, secondsPurchased);
                licenseInfo.DaysOfUpgradeProtection = Int32.Parse(values[17]);
                licenseInfo.AdditionalInformation = values[18];

            }

            return licenseInfo;
        }

        public static ZenlatroLicenseInfo ParseFromEncodedString(string encodedLicenseInfoString)
        {
            return ZenlatroLicenseInfo.Parse(Util.Decode(encodedLicenseInfoString));
        }

        /// <summary>
        /// An expanded key has the form "signature|data". Everything after the first '|' is treated
        /// as encoded data; with no '|', IndexOf returns -1, Substring(0) keeps the whole string,
        /// and that is decoded instead.
        /// </summary>
        public static ZenlatroLicenseInfo ParseFromExpandedLicenseKey(string expandedLicenseKey)
        {
            int firstIndexOfPipe = expandedLicenseKey.IndexOf('|');

            string encodedData = expandedLicenseKey.Substring(firstIndexOfPipe + 1);

            return ParseFromEncodedString(encodedData);
        }

        /// <summary>
        /// Only trial licenses can expire here; a non-trial license returns false even though its
        /// DaysLeftInTrial is -1.
        /// </summary>
        public bool HasTrialLicenseExpired
        {
            get
            {
                if (IsTrial && (DaysLeftInTrial == -1))
                    return true;

                return false;
            }
        }

        /// <summary>
        /// TimeSpan.Days truncates toward zero. After 30 days and 23 hours, Days is 30 and daysLeft
        /// is 0, which is still valid; after 31 days the result is -1. A purchase date in the
        /// future also returns -1 once Days is -1 or less, because daysLeft then exceeds 30.
        /// Non-trial licenses always return -1.
        /// </summary>
        public int DaysLeftInTrial
        {
            get
            {
                if (IsTrial)
                {
                    DateTime now = DateTime.Now;
                    TimeSpan span = now - this.DatePurchased;

                    int daysSincePurchased = span.Days;
                    int daysLeft = TRIAL_PERIOD_IN_DAYS - daysSincePurchased;
                    // -1 means trial period has expired
                    if ((daysLeft >= 0) && (daysLeft <= TRIAL_PERIOD_IN_DAYS))
                    {
                        return daysLeft;
                    }
                }

                return -1;
            }
        }

        /// <summary>
        /// Expired from the instant DatePurchased plus DaysOfUpgradeProtection is reached, for
        /// example 60 days after purchase by default; a value of 0 or less counts as expired at
        /// once.
        /// </summary>
        public bool HasUpgradeProtectionExpired
        {
            get
            {
                DateTime upgradeExpireDate = this.DatePurchased.AddDays(DaysOfUpgradeProtection);

                if (upgradeExpireDate.CompareTo(DateTime.Now) <= 0)
                    return true;

                return false;
            }
        }

        /// <summary>
        /// Null or empty input becomes string.Empty; other values keep their content except that
        /// each newline becomes a space.
        /// </summary>
        private string PrepareStringValue(string value)
        {
            if (!string.IsNullOrEmpty(value))
                return value.Replace(SEPARATOR, SEPARATOR_REPLACEMENT);

            return string.Empty;
        }
    }
}
