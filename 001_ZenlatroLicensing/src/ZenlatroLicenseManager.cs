/*
 * Keeps a customer's name, e-mail and expanded license key as string values under a per-product
 * key in the current user's registry, and reports whether they are present and valid. Installing
 * writes all three values; uninstalling overwrites them with empty strings, which makes the
 * installed check fail. A valid license needs all three values non-empty, a signature that
 * ZenlatroLicenseKeyValidator verifies against the stored name and e-mail, and a trial that has
 * not run out according to the data ZenlatroLicenseInfo unpacks from the key. Every getter reads
 * the registry again; nothing is cached.
 */
using System;
using Microsoft.Win32;

namespace Zenlatro.Licensing
{
    public class ZenlatroLicenseManager
    {
        const string REGISTRY_BASE_KEY = @"HKEY_CURRENT_USER\SOFTWARE\Zenlatro\";
        const string REGISTRY_VALUE_NAME = "Name";
        const string REGISTRY_VALUE_EMAIL = "Email";
        const string REGISTRY_VALUE_LICENSEKEY = "LicenseKey";

        /// <summary>
        /// Full registry path per product, so product "Editor" uses
        /// HKEY_CURRENT_USER\SOFTWARE\Zenlatro\Editor; Registry.SetValue creates the key on the
        /// first write.
        /// </summary>
        readonly string REGISTRY_KEY;
        string _productName;

        public ZenlatroLicenseManager(string productName)
        {
            _productName = productName;
            REGISTRY_KEY = REGISTRY_BASE_KEY + productName;
        }

        public void InstallLicenseData(string customerName, string customerEmail, string licenseKey)
        {
            SetRegistryValues(customerName, customerEmail, licenseKey);
        }

        public void UninstallLicenseData()
        {
            ClearRegistryValues();
        }

        public bool IsLicenseDataInstalled()
        {
            // Registry.GetValue returns the supplied empty default when a value name is missing
            // but null when the whole key is missing, and IsNullOrEmpty treats both as not
            // installed.
            if (String.IsNullOrEmpty(GetCustomerNameFromRegistry())
                || String.IsNullOrEmpty(GetCustomerEmailFromRegistry())
                || String.IsNullOrEmpty(GetLicenseKeyFromRegistry()))
            {
                return false;
            }

            return true;
        }

        public bool IsValidLicenseInstalled()
        {
            // The checks short-circuit in order: stored data first, so the validator and parser
            // only see non-empty values, then the signature, then the trial date read from the
            // key's packed data.
            if (IsLicenseDataInstalled()
                && ZenlatroLicenseKeyValidator.ValidateLicenseKey(GetInstalledCustomerName(), GetInstalledCustomerEmail(), GetInstalledlicenseKey())
                && !GetInstalledLicenseInfo().HasTrialLicenseExpired)
            {
                return true;
            }

            return false;
        }

        public string GetInstalledCustomerName()
        {
            return GetCustomerNameFromRegistry();
        }

        public string GetInstalledCustomerEmail()
        {
            return GetCustomerEmailFromRegistry();
        }

        public string GetInstalledlicenseKey()
        {
            return GetLicenseKeyFromRegistry();
        }

        /// <summary>
        /// Reads the key again and parses the text after its first '|'; the result is null when the
        /// decoded data holds fewer than 19 fields.
        /// </summary>
        public ZenlatroLicenseInfo GetInstalledLicenseInfo()
        {
            return ZenlatroLicenseInfo.ParseFromExpandedLicenseKey(GetLicenseKeyFromRegistry());
        }

        private void SetRegistryValues(string customerName, string customerEmail, string licenseKey)
        {
            Registry.SetValue(REGISTRY_KEY, REGISTRY_VALUE_NAME, customerName);
            Registry.SetValue(REGISTRY_KEY, REGISTRY_VALUE_EMAIL, customerEmail);
            Registry.SetValue(REGISTRY_KEY, REGISTRY_VALUE_LICENSEKEY, licenseKey);
        }

        private string GetCustomerNameFromRegistry()
        {
            return (string)Registry.GetValue(REGISTRY_KEY, REGISTRY_VALUE_NAME, string.Empty);
        }

        private string GetCustomerEmailFromRegistry()
        {
            return (string)Registry.GetValue(REGISTRY_KEY, REGISTRY_VALUE_EMAIL, string.Empty);
        }

        private string GetLicenseKeyFromRegistry()
        {
            return (string)Registry.GetValue(REGISTRY_KEY, REGISTRY_VALUE_LICENSEKEY, string.Empty);
        }

        /// <summary>
        /// Writes empty strings instead of deleting the values, so the key stays in place and
        /// IsLicenseDataInstalled returns false afterwards.
        /// </summary>
        private void ClearRegistryValues()
        {
            Registry.SetValue(REGISTRY_KEY, REGISTRY_VALUE_NAME, string.Empty);
            Registry.SetValue(REGISTRY_KEY, REGISTRY_VALUE_EMAIL, string.Empty);
            Registry.SetValue(REGISTRY_KEY, REGISTRY_VALUE_LICENSEKEY, string.Empty);
        }
    }
}
