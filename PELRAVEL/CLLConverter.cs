/*
 * Turns native licensing structures into managed data objects by reading fields at fixed byte
 * offsets from a raw pointer. Every string field goes through toManagedString, and the
 * license-response conversion reuses the feature-count conversion for its embedded block, so both
 * layouts must stay in step. Each convertCLR also stores its result in a matching field, so the
 * converter holds only the latest object of each kind. Disposing through Dispose() runs Cleanup.
 */
using System;

namespace PELRAVEL
{
    public partial class CLLConverter : IDisposable
    {
        private unsafe CLL.DeviceInfo* deviceInfo;
        private unsafe CLL.AcquireLicenseResponse* acqLicenseResponse;
        private unsafe CLL.FeatureInfoCount* featInfoCount;
        private unsafe CLL.DeviceRequest* devRequest;
        private unsafe CLL.DeviceCapabilityResponse* deviceCapabilityResponse;
        private ConfigInfo cfgInfo;
        private GetEntitlementResponse getEntitlementResponse;
        private DeviceResponse deviceResponse;
        private QueryFeatureResponse queryResponse;
        private AcquireLicenseResponse acquireLicenseResponse;
        private StatusResponse statusResponse;
        private DeviceInfo devInfo;
        private ErrorInfo errorInfo;
        private FeatureInfoCount featureInfoCount;
        private string hostId;
        private DeviceCapabilityResponse devCapabilityResponse;

        // Short native strings are stored inline, longer ones through a pointer.
        private static unsafe string toManagedString(std.NativeString* value)
        {
            byte* raw = (byte*)value;
            // Reads the 32-bit value at byte 20 of the 28-byte native string. At 16 or more, the
            // first bytes hold a pointer to the text; below 16, the text sits inline from byte 0.
            // For example, 15 uses raw itself, while 31 follows the stored pointer. The text must
            // be zero-terminated, because new string(sbyte*) stops at the first zero byte.
            sbyte* text = 16u <= *(uint*)(raw + 20) ? *(sbyte**)raw : (sbyte*)raw;
            return new string(text);
        }

        public unsafe FeatureInfoCount convertCLR(CLL.FeatureInfoCount* fInfoCount)
        {
            byte* source = (byte*)fInfoCount;
            featureInfoCount = new FeatureInfoCount();
            // Layout: name string at 0, version string at 28, then three ints at 56, 60 and 64.
            // Offset 60 is the available count and 64 the overage count, which is not the order of
            // the assignments here.
            featureInfoCount.featureCount = *(int*)(source + 56);
            featureInfoCount.featureOverageCount = *(int*)(source + 64);
            featureInfoCount.featureAvailableCount = *(int*)(source + 60);
            featureInfoCount.featureName = toManagedString((std.NativeString*)source);
            featureInfoCount.featureVersion = toManagedString((std.NativeString*)(source + 28));
            return featureInfoCount;
        }

        public unsafe StatusResponse convertCLR(CLL.StatusResponse* stResponse)
        {
            // Only the first byte is read, and any nonzero value becomes true. The bool is boxed
            // into the response's ValueType field.
            statusResponse = new StatusResponse(*(byte*)stResponse != 0);
            return statusResponse;
        }

        public unsafe DeviceInfo convertCLR(CLL.DeviceInfo* device)
        {
            byte* source = (byte*)device;
            devInfo = new DeviceInfo();
            // Three consecutive 28-byte native strings at 0, 28 and 56 give id, type and alias.
            devInfo.deviceId = toManagedString((std.NativeString*)source);
            devInfo.deviceType = toManagedString((std.NativeString*)(source + 28));
            devInfo.deviceAlias = toManagedString((std.NativeString*)(source + 56));
            return devInfo;
        }

        public unsafe AcquireLicenseResponse convertCLR(CLL.AcquireLicenseResponse* licenseResponse)
        {
            byte* source = (byte*)licenseResponse;
            acquireLicenseResponse = new AcquireLicenseResponse();
            acquireLicenseResponse.referenceId = toManagedString((std.NativeString*)source);
            acquireLicenseResponse.featureProperties = new FeatureProperties();
            acquireLicenseResponse.featureProperties.expirationDate = toManagedString((std.NativeString*)(source + 28));
            // Bytes 56 and 57 are one-byte flags, where any nonzero byte counts as true.
            acquireLicenseResponse.featureProperties.isPermanent = *(source + 56) != 0;
            acquireLicenseResponse.featureProperties.isUnlimited = *(source + 57) != 0;
            // The embedded feature-count block starts at 60, and its last int ends 68 bytes in, so
            // it reaches up to the vendor string at 128. This nested call also replaces the
            // converter's stored featureInfoCount.
            acquireLicenseResponse.featureProperties.featureInfoCount = convertCLR((CLL.FeatureInfoCount*)(source + 60));
            acquireLicenseResponse.featureProperties.vendorString = toManagedString((std.NativeString*)(source + 128));
            acquireLicenseResponse.featureProperties.hostIDString = toManagedString((std.NativeString*)(source + 156));
            return acquireLicenseResponse;
        }

        protected virtual void Dispose(bool disposing)
        {
            // Only the explicit Dispose path releases anything; with disposing false nothing is
            // freed.
            if (disposing)
            {
                Cleanup();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
