/*
 * Defines the managed data objects that carry licensing requests, responses and settings between
 * callers and the native wrapper. They nest: an entitlement response holds line items that list
 * products, a license response holds feature properties that embed a feature count, and a device
 * request gathers device info, activation entries, feature counts and vendor pairs. Every field is
 * public, and the parameterless constructors leave strings and collections null, with flags false
 * and counts 0. Constructors that take int* copy the pointed-to value at construction, so the
 * pointer must be valid then but need not outlive the object.
 */
using System;
using System.Collections.Generic;

namespace PELRAVEL
{
    public class ErrorInfo
    {
        public int errorCode;
        public string errorString;

        /// <summary>
        /// errorCode_ is dereferenced here, so it cannot be null. errorString_ is stored as given,
        /// null included.
        /// </summary>
        public unsafe ErrorInfo(int* errorCode_, string errorString_)
        {
            errorCode = *errorCode_;
            errorString = errorString_;
        }

        public ErrorInfo()
        {
            // errorString stays null until it is set.
            errorCode = 0;
        }
    }

    public class FeatureInfo
    {
        public string featureVersion;
        public string featureName;

        /// <summary>
        /// Parameters come name first and version second, the reverse of the field order, so
        /// positional calls must follow the parameter list.
        /// </summary>
        public FeatureInfo(string featureName_, string featureVersion_)
        {
            featureVersion = featureVersion_;
            featureName = featureName_;
        }

        public FeatureInfo()
        {
        }
    }

    public class ProductInfo
    {
        public string productName;
        public string productVersion;

        public ProductInfo(string productName_, string productVersion_)
        {
            productName = productName_;
            productVersion = productVersion_;
        }

        public ProductInfo()
        {
        }
    }

    public class LineItem
    {
        public string activationId;
        public string expirationDate;
        public bool isPermanent;
        public bool isTrustedType;
        public int availableCount;
        public int totalCount;
        /// <summary>
        /// Neither constructor fills productInfoList or dictionary; both stay null until assigned.
        /// </summary>
        public ICollection<ProductInfo> productInfoList;
        public IDictionary<string, string> dictionary;

        /// <summary>
        /// The two counts arrive as pointers and are copied by value, so later changes to the
        /// pointed-to ints do not reach this object.
        /// </summary>
        public unsafe LineItem(string activationId_, string expirationDate_, bool isPermanent_, bool isTrustedType_, int* availableCount_, int* totalCount_)
        {
            activationId = activationId_;
            expirationDate = expirationDate_;
            isPermanent = isPermanent_;
            isTrustedType = isTrustedType_;
            availableCount = *availableCount_;
            totalCount = *totalCount_;
        }

        public LineItem()
        {
            isPermanent = false;
            isTrustedType = false;
            availableCount = 0;
            totalCount = 0;
        }
    }

    public class EntitlementResponse
    {
        public string entitlementId;
        public ICollection<LineItem> lineItemList;

        public EntitlementResponse(string entitlementId_, ICollection<LineItem> lineItemList_)
        {
            entitlementId = entitlementId_;
            // The list is stored by reference, not copied, so later changes by the caller show
            // through.
            lineItemList = lineItemList_;
        }

        public EntitlementResponse()
        {
        }
    }

    public class GetEntitlementResponse
    {
        public ICollection<EntitlementResponse> entitlementResponseList;

        public GetEntitlementResponse(ICollection<EntitlementResponse> entitlementResponseList_)
        {
            // Stored by reference, so the caller's collection and this object share the same
            // entries.
            entitlementResponseList = entitlementResponseList_;
        }

        public GetEntitlementResponse()
        {
        }
    }

    public class FeatureProperties
    {
        public string expirationDate;
        public bool isPermanent;
        public bool isUnlimited;
        /// <summary>
        /// In converted license responses this object is built from the native block that follows
        /// the two flags.
        /// </summary>
        public FeatureInfoCount featureInfoCount;
        public string vendorString;
        public string hostIDString;

        public FeatureProperties(string expirationDate_, FeatureInfoCount featureInfoCount_, string vendorString_, bool isPermanent_, bool isUnlimited_, string hostIDString_)
        {
            expirationDate = expirationDate_;
            isPermanent = isPermanent_;
            isUnlimited = isUnlimited_;
            featureInfoCount = featureInfoCount_;
            vendorString = vendorString_;
            hostIDString = hostIDString_;
        }

        /// <summary>
        /// This five-argument form leaves hostIDString null; the six-argument form sets it.
        /// </summary>
        public FeatureProperties(string expirationDate_, FeatureInfoCount featureInfoCount_, string vendorString_, bool isPermanent_, bool isUnlimited_)
        {
            expirationDate = expirationDate_;
            isPermanent = isPermanent_;
            isUnlimited = isUnlimited_;
            featureInfoCount = featureInfoCount_;
            vendorString = vendorString_;
        }

        public FeatureProperties()
        {
            isPermanent = false;
            isUnlimited = false;
        }
    }

    public class ProxyInfo
    {
        public string proxyServerURL;
        public string proxyPort;
        public string userName;
        public string password;
        public string authType;
        public bool proxyRequired;
        public bool authRequired;

        /// <summary>
        /// authType_ comes last in the parameter list although its field is declared before the two
        /// flags. Positional arguments run URL, port, user name, password, proxyRequired,
        /// authRequired, then authType.
        /// </summary>
        public ProxyInfo(string proxyServerURL_, string proxyPort_, string userName_, string password_, bool proxyRequired_, bool authRequired_, string authType_)
        {
            proxyServerURL = proxyServerURL_;
            proxyPort = proxyPort_;
            userName = userName_;
            password = password_;
            authType = authType_;
            proxyRequired = proxyRequired_;
            authRequired = authRequired_;
        }

        public ProxyInfo()
        {
            proxyRequired = false;
            authRequired = false;
        }
    }

    public class DeviceInfo
    {
        public string deviceId;
        public string deviceType;
        public string deviceAlias;

        public DeviceInfo(string deviceId_, string deviceType_, string deviceAlias_)
        {
            deviceId = deviceId_;
            deviceType = deviceType_;
            deviceAlias = deviceAlias_;
        }

        public DeviceInfo()
        {
        }
    }

    public class DeviceCapabilityResponse
    {
        public DeviceInfo deviceInfo;
        public byte[] binaryResponse;
        /// <summary>
        /// binaryResponseSize is a separate field; nothing in this class derives it from
        /// binaryResponse.Length or keeps the two in step.
        /// </summary>
        public int binaryResponseSize;

        public DeviceCapabilityResponse()
        {
        }
    }

    public class ConfigInfo
    {
        public string trustedStoragePath;
        public string fnoServerURL;
        public string fneServerURL;
        public ProxyInfo proxyInfo;
        /// <summary>
        /// batchResponsePath is not a constructor parameter, so it must be set directly after
        /// construction.
        /// </summary>
        public string batchResponsePath;
        public string configLogFilePath;
        public string fnoUserName;
        public string fnoPassword;
        public string dllFilePath;
        public string loggerOutputFilePath;
        public string sslCertFileName;
        public string sslClientCertFileName;
        public string sslPassphrase;
        public SSLTypeCode sslRequired;

        public ConfigInfo(string trustedStoragePath_, string fnoServerURL_, string fneServerURL_, ProxyInfo proxyInfo_, string configLogFilePath_, string fnoUserName_, string fnoPassword_, string dllFilePath_, string loggerOutputFilePath_, string sslCertFileName_, string sslClientCertFileName_, string sslPassphrase_, SSLTypeCode sslRequired_)
        {
            trustedStoragePath = trustedStoragePath_;
            fnoServerURL = fnoServerURL_;
            fneServerURL = fneServerURL_;
            proxyInfo = proxyInfo_;
            configLogFilePath = configLogFilePath_;
            fnoUserName = fnoUserName_;
            fnoPassword = fnoPassword_;
            dllFilePath = dllFilePath_;
            loggerOutputFilePath = loggerOutputFilePath_;
            sslCertFileName = sslCertFileName_;
            sslClientCertFileName = sslClientCertFileName_;
            sslPassphrase = sslPassphrase_;
            sslRequired = sslRequired_;
        }

        public ConfigInfo()
        {
            // The default SSL setting is SSLTYPE_NONE. Every path, URL and credential string stays
            // null.
            sslRequired = SSLTypeCode.SSLTYPE_NONE;
        }
    }

    public class AcquireLicenseResponse
    {
        public string referenceId;
        public FeatureProperties featureProperties;

        public AcquireLicenseResponse(string referenceId_, FeatureProperties featureProperties_)
        {
            referenceId = referenceId_;
            featureProperties = featureProperties_;
        }

        public AcquireLicenseResponse()
        {
        }
    }

    public class ActivationInfo
    {
        public string activationId;
        public int activationCount;

        public ActivationInfo(string activationId_, int activationCount_)
        {
            activationId = activationId_;
            activationCount = activationCount_;
        }

        public ActivationInfo()
        {
            activationCount = 0;
        }
    }

    public class Entry
    {
        public string deviceId;
        public IDictionary<string, string> vendorDictionary;

        public Entry(string deviceId_, IDictionary<string, string> vendorDictionary_)
        {
            deviceId = deviceId_;
            vendorDictionary = vendorDictionary_;
        }

        public Entry()
        {
        }
    }

    public class DeviceRequest
    {
        public DeviceInfo deviceInfo;
        public ICollection<ActivationInfo> activationInfoList;
        public ICollection<FeatureInfoCount> featureInfoCountList;
        /// <summary>
        /// The four members are stored by reference and no collection is copied, so later changes
        /// by the caller show through.
        /// </summary>
        public IDictionary<string, string> vendorDictionary;

        public DeviceRequest(DeviceInfo deviceInfo_, ICollection<ActivationInfo> activationInfoList_, ICollection<FeatureInfoCount> featureInfoCountList_, IDictionary<string, string> vendorDictionary_)
        {
            deviceInfo = deviceInfo_;
            activationInfoList = activationInfoList_;
            featureInfoCountList = featureInfoCountList_;
            vendorDictionary = vendorDictionary_;
        }

        public DeviceRequest()
        {
        }
    }

    public class DeviceResponse
    {
        public DeviceInfo deviceInfo;
        public IDictionary<string, string> dictionary;

        public DeviceResponse(DeviceInfo deviceInfo_)
        {
            // Only deviceInfo is set; dictionary stays null until assigned.
            deviceInfo = deviceInfo_;
        }

        public DeviceResponse()
        {
        }
    }

    public class StatusResponse
    {
        /// <summary>
        /// Held as ValueType, so the bool that the converter stores is boxed; readers unbox it, for
        /// example with (bool)status. A default-constructed object leaves it null.
        /// </summary>
        public ValueType status;

        public StatusResponse(ValueType status_)
        {
            status = status_;
        }

        public StatusResponse()
        {
        }
    }

    public class QueryFeatureResponse
    {
        public ICollection<FeatureProperties> featurePropertiesList;
        /// <summary>
        /// Neither constructor sets dictionary, so it stays null until assigned.
        /// </summary>
        public IDictionary<string, string> dictionary;

        public QueryFeatureResponse(DeviceInfo deviceInfo_, ICollection<FeatureProperties> featurePropertiesList_)
        {
            featurePropertiesList = featurePropertiesList_;
        }

        public QueryFeatureResponse()
        {
        }
    }
}
