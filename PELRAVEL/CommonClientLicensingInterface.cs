/*
 * Wraps a native licensing facade held as a raw pointer and exposes its operations to managed
 * callers. Most operations follow one path: the converter turns the managed request into a native
 * structure with convertC, the matching NativeMethods call runs against the facade pointer, and
 * convertCLR turns the native reply into a new managed object. Error and the two extended error
 * methods read codes from the same facade pointer. Disposing through Dispose() runs Cleanup, which
 * destroys the native config, device, feature and facade objects and then the converter.
 */
using System;
using System.Collections.Generic;

namespace PELRAVEL
{
    public partial class CommonClientLicensingInterface : IDisposable
    {
        private unsafe CLL.CommonClientLicensingInterface* commonClientLicensingInterface;
        private CLLConverter converter;
        private unsafe CLL.ConfigInfo* configInfo;
        private unsafe CLL.DeviceInfo* deviceInfo;
        private unsafe CLL.FeatureInfo* featInfo;
        private GetEntitlementResponse getEntitlementResponse;
        private QueryFeatureResponse queryResponse;
        private string hostId;
        private ICollection<Entry> deviceIdList;

        // releases the native objects and the converter
        private unsafe void Cleanup()
        {
            // Each native object is first destroyed and then its memory deleted. A null pointer is
            // skipped, so objects that were never created are passed over. The facade is released
            // last of the four, after the objects that belong with it.
            CLL.ConfigInfo* config = configInfo;
            if (config != null)
            {
                NativeMethods.DestroyConfigInfo(config);
                NativeMethods.Delete((void*)config);
            }
            CLL.DeviceInfo* device = deviceInfo;
            if (device != null)
            {
                NativeMethods.DestroyDeviceInfo(device);
                NativeMethods.Delete((void*)device);
            }
            CLL.FeatureInfo* feature = featInfo;
            if (feature != null)
            {
                NativeMethods.DestroyFeatureInfo(feature);
                NativeMethods.Delete((void*)feature);
            }
            CLL.CommonClientLicensingInterface* licensing = commonClientLicensingInterface;
            if (licensing != null)
            {
                NativeMethods.DestroyFacade((CLL.FNEFacade*)licensing);
                NativeMethods.Delete((void*)licensing);
            }
            // The converter is disposed after all native objects, whether or not any of them was
            // set.
            converter.Dispose();
        }

        public unsafe DeviceResponse activateDevice(DeviceRequest devRequest, int borrowInterval)
        {
            // borrowInterval is cast to uint, so a negative value wraps; for example, -1 becomes
            // 4294967295.
            CLL.DeviceRequest* request = converter.convertC(devRequest);
            CLL.DeviceResponse* response = NativeMethods.ActivateDevice(commonClientLicensingInterface, request, (uint)borrowInterval);
            return converter.convertCLR(response);
        }

        public unsafe bool deactivateDevice(DeviceInfo devInfo)
        {
            // The DeviceInfo is converted inline, and the native bool result is returned as is.
            return NativeMethods.DeactivateDevice(commonClientLicensingInterface, converter.convertC(devInfo));
        }

        public unsafe DeviceResponse refreshDevice(DeviceRequest devRequest)
        {
            CLL.DeviceRequest* request = converter.convertC(devRequest);
            // Refreshing reuses the native activation call with a borrow interval of 0, so it
            // behaves like activateDevice(devRequest, 0).
            CLL.DeviceResponse* response = NativeMethods.ActivateDevice(commonClientLicensingInterface, request, 0u);
            return converter.convertCLR(response);
        }

        public unsafe AcquireLicenseResponse acquireLicense(FeatureInfoCount featureInfoCount)
        {
            CLL.FeatureInfoCount* request = converter.convertC(featureInfoCount);
            CLL.AcquireLicenseResponse* response = NativeMethods.AcquireLicense(commonClientLicensingInterface, request);
            return converter.convertCLR(response);
        }

        public unsafe StatusResponse releaseLicense(AcquireLicenseResponse acquireLicenseResponse)
        {
            // The argument is turned back into native form with convertC, so the response object
            // returned by acquireLicense can be passed here.
            CLL.AcquireLicenseResponse* request = converter.convertC(acquireLicenseResponse);
            CLL.StatusResponse* response = NativeMethods.ReleaseLicense(commonClientLicensingInterface, request);
            return converter.convertCLR(response);
        }

        public QueryFeatureResponse queryFeaturesFromFNEServer(FeatureInfo featureInfo)
        {
            // Passes true as the second argument; queryFeaturesFromFile passes false to its own
            // overload.
            return queryFeaturesFromFNEServer(featureInfo, true);
        }

        public unsafe StatusResponse sendUsageInfo(DeviceRequest devRequest)
        {
            CLL.DeviceRequest* request = converter.convertC(devRequest);
            CLL.StatusResponse* response = NativeMethods.SendUsageInfo(commonClientLicensingInterface, request);
            return converter.convertCLR(response);
        }

        public unsafe DeviceInfo getDeviceInfo()
        {
            // The converter also keeps the resulting object as its latest DeviceInfo.
            return converter.convertCLR(NativeMethods.GetDeviceInfo(commonClientLicensingInterface));
        }

        public unsafe CllCode Error()
        {
            // The native int is cast straight to CllCode, so a value with no named member is still
            // returned.
            return (CllCode)NativeMethods.Error(commonClientLicensingInterface);
        }

        public unsafe int ExtendedCllError()
        {
            return NativeMethods.ExtendedCllError(commonClientLicensingInterface);
        }

        public unsafe int ExtendedFlxError()
        {
            return NativeMethods.ExtendedFlxError(commonClientLicensingInterface);
        }

        public unsafe DeviceCapabilityResponse sendRequestToFNOServer(DeviceRequest devRequest)
        {
            CLL.DeviceRequest* request = converter.convertC(devRequest);
            CLL.DeviceCapabilityResponse* response = NativeMethods.SendRequestToFNOServer(commonClientLicensingInterface, request);
            return converter.convertCLR(response);
        }

        public unsafe DeviceCapabilityResponse sendRefreshRequestToFNOServer(DeviceRequest devRequest)
        {
            CLL.DeviceRequest* request = converter.convertC(devRequest);
            // Same conversion path as sendRequestToFNOServer; only the native call differs.
            CLL.DeviceCapabilityResponse* response = NativeMethods.SendRefreshRequestToFNOServer(commonClientLicensingInterface, request);
            return converter.convertCLR(response);
        }

        public QueryFeatureResponse queryFeaturesFromFile(string filePath, FeatureInfo featureInfo)
        {
            // Passes false as the third argument, the opposite of the flag that
            // queryFeaturesFromFNEServer passes.
            return queryFeaturesFromFile(filePath, featureInfo, false);
        }

        protected virtual void Dispose(bool disposing)
        {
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
