using System;
using System.Runtime.InteropServices;

namespace PELRAVEL
{
    /// <summary>
    /// The native structures of the client-licensing library ("CLL") that the managed classes of
    /// this namespace are converted to and from. The offsets CLLConverter reads follow from the
    /// field order.
    /// </summary>
    public static class CLL
    {
        [StructLayout(LayoutKind.Sequential)]
        public struct FeatureInfo
        {
            public std.NativeString featureName;
            public std.NativeString featureVersion;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct FeatureInfoCount
        {
            public std.NativeString featureName;
            public std.NativeString featureVersion;
            public int featureCount;
            public int featureAvailableCount;
            public int featureOverageCount;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct DeviceInfo
        {
            public std.NativeString deviceId;
            public std.NativeString deviceType;
            public std.NativeString deviceAlias;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct AcquireLicenseResponse
        {
            public std.NativeString referenceId;
            public std.NativeString expirationDate;
            public byte isPermanent;
            public byte isUnlimited;
            public FeatureInfoCount featureInfoCount;
            public std.NativeString vendorString;
            public std.NativeString hostIDString;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct StatusResponse
        {
            public byte status;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct ActivationInfo
        {
            public std.NativeString activationId;
            public int activationCount;
        }

        /// <summary>A device with the entitlements (activations) and features asked for it.</summary>
        [StructLayout(LayoutKind.Sequential)]
        public unsafe struct DeviceRequest
        {
            public DeviceInfo deviceInfo;
            public int activationInfoCount;
            public ActivationInfo* activationInfoList;
            public int featureInfoCountCount;
            public FeatureInfoCount* featureInfoCountList;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct DeviceResponse
        {
            public DeviceInfo deviceInfo;
        }

        /// <summary>The back office's answer for a device: its licence as a binary.</summary>
        [StructLayout(LayoutKind.Sequential)]
        public unsafe struct DeviceCapabilityResponse
        {
            public DeviceInfo deviceInfo;
            public int binaryResponseSize;
            public byte* binaryResponse;
        }

        /// <summary>The licensed features found, each as a licence of its own.</summary>
        [StructLayout(LayoutKind.Sequential)]
        public unsafe struct QueryFeatureResponse
        {
            public int featureCount;
            public AcquireLicenseResponse* featureList;
        }

        /// <summary>One line of an entitlement: a product (feature) with its counts.</summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct LineItem
        {
            public std.NativeString activationId;
            public std.NativeString expirationDate;
            public byte isPermanent;
            public byte isTrustedType;
            public int availableCount;
            public int totalCount;
            public std.NativeString productName;
            public std.NativeString productVersion;
        }

        /// <summary>An entitlement with its lines.</summary>
        [StructLayout(LayoutKind.Sequential)]
        public unsafe struct GetEntitlementResponse
        {
            public std.NativeString entitlementId;
            public int lineItemCount;
            public LineItem* lineItemList;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct ConfigInfo
        {
            public std.NativeString trustedStoragePath;
            public std.NativeString fnoServerURL;
            public std.NativeString fneServerURL;
            public int sslRequired;
        }

        /// <summary>
        /// The library's session with the licence servers: their addresses, the outcome of the
        /// last call and the memory of the last answer (freed by the next call).
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct FNEFacade
        {
            public int error;
            public int extendedCllError;
            public int extendedFlxError;
            public std.NativeString fneServerURL;
            public std.NativeString fnoServerURL;
            public IntPtr lastResponse;
        }

        /// <summary>The facade as the managed wrapper holds it.</summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct CommonClientLicensingInterface
        {
            public FNEFacade facade;
        }
    }
}
