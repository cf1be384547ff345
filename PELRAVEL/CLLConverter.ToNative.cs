/*
 * Turns the wrapper's managed objects into the library's native structures and copies the
 * library's answers back into managed objects. Most request structures, and the long-string
 * buffers inside them, are carved from one arena whose head is requestMemory; Cleanup frees that
 * whole chain at once and drops the cached pointers into it. ConfigInfo and FeatureInfo instead
 * come from plain New with no arena, so they survive Cleanup and their owner frees them. The
 * convertCLR methods read a native answer through ReadString-style helpers and build fresh managed
 * objects, keeping each in a field before returning it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PELRAVEL
{
    /// <summary>
    /// The other half of the converter: managed objects to native structures (convertC) and the
    /// remaining answers back (convertCLR). The request structures it makes stay valid until it is
    /// disposed; ConfigInfo and FeatureInfo structures belong to the caller, who frees them with
    /// NativeMethods.DestroyConfigInfo/DestroyFeatureInfo and Delete.
    /// </summary>
    public partial class CLLConverter
    {
        // every request structure made by this converter, freed by Cleanup
        private IntPtr requestMemory;

        /// <summary>
        /// Frees every arena block and sets requestMemory back to zero, so a second call finds an
        /// empty chain and does nothing. The four pointers are cleared because they point into the
        /// memory just freed; any pointer an arena-based convertC returned earlier is invalid from
        /// here on.
        /// </summary>
        private unsafe void Cleanup()
        {
            // The field lives in a movable managed object, so it is pinned while the native helper
            // rewrites the chain head through its address.
            fixed (IntPtr* memory = &requestMemory)
            {
                NativeMethods.FreeArena(memory);
            }
            deviceInfo = null;
            acqLicenseResponse = null;
            featInfoCount = null;
            devRequest = null;
        }

        /// <summary>
        /// ArenaNew returns a zeroed block just past its chain link, so every field this converter
        /// does not set stays zero or empty.
        /// </summary>
        private unsafe void* NewRequest(int size)
        {
            fixed (IntPtr* memory = &requestMemory)
            {
                return NativeMethods.ArenaNew(memory, size);
            }
        }

        /// <summary>
        /// Null becomes an empty string; a value of 16 or more UTF-8 bytes gets its buffer from
        /// this converter's arena, so Cleanup frees it together with the structure.
        /// </summary>
        private unsafe void assign(std.NativeString* target, string value)
        {
            fixed (IntPtr* memory = &requestMemory)
            {
                NativeMethods.AssignString(target, value, memory);
            }
        }

        /// <summary>Only the server addresses, trusted-storage path and SSL type reach the library.</summary>
        public unsafe CLL.ConfigInfo* convertC(ConfigInfo config)
        {
            // The managed config is kept as well; only the native copy goes to the library.
            cfgInfo = config;
            // Allocated outside the arena, so Cleanup leaves it alone; the owner releases it with
            // DestroyConfigInfo and then Delete.
            CLL.ConfigInfo* native = (CLL.ConfigInfo*)NativeMethods.New(sizeof(CLL.ConfigInfo));
            NativeMethods.AssignString(&native->trustedStoragePath, config.trustedStoragePath, null);
            NativeMethods.AssignString(&native->fnoServerURL, config.fnoServerURL, null);
            NativeMethods.AssignString(&native->fneServerURL, config.fneServerURL, null);
            // The SSL setting is passed as its enum's integer value.
            native->sslRequired = (int)config.sslRequired;
            return native;
        }

        public unsafe CLL.FeatureInfo* convertC(FeatureInfo feature)
        {
            // Outside the arena too; setFeatureInfo frees the previous one before asking for a new
            // one.
            CLL.FeatureInfo* native = (CLL.FeatureInfo*)NativeMethods.New(sizeof(CLL.FeatureInfo));
            NativeMethods.AssignString(&native->featureName, feature.featureName, null);
            NativeMethods.AssignString(&native->featureVersion, feature.featureVersion, null);
            return native;
        }

        public unsafe CLL.DeviceInfo* convertC(DeviceInfo device)
        {
            // Overwrites the cached pointer; an earlier DeviceInfo stays allocated on the arena
            // until Cleanup.
            deviceInfo = (CLL.DeviceInfo*)NewRequest(sizeof(CLL.DeviceInfo));
            fill(deviceInfo, device);
            return deviceInfo;
        }

        public unsafe CLL.FeatureInfoCount* convertC(FeatureInfoCount count)
        {
            featInfoCount = (CLL.FeatureInfoCount*)NewRequest(sizeof(CLL.FeatureInfoCount));
            fill(featInfoCount, count);
            return featInfoCount;
        }

        public unsafe CLL.AcquireLicenseResponse* convertC(AcquireLicenseResponse license)
        {
            acqLicenseResponse = (CLL.AcquireLicenseResponse*)NewRequest(sizeof(CLL.AcquireLicenseResponse));
            assign(&acqLicenseResponse->referenceId, license.referenceId);
            // A missing property set becomes a default one, giving empty strings, zero counts and
            // both flags 0.
            FeatureProperties properties = license.featureProperties ?? new FeatureProperties();
            assign(&acqLicenseResponse->expirationDate, properties.expirationDate);
            acqLicenseResponse->isPermanent = (byte)(properties.isPermanent ? 1 : 0);
            acqLicenseResponse->isUnlimited = (byte)(properties.isUnlimited ? 1 : 0);
            fill(&acqLicenseResponse->featureInfoCount, properties.featureInfoCount ?? new FeatureInfoCount());
            assign(&acqLicenseResponse->vendorString, properties.vendorString);
            assign(&acqLicenseResponse->hostIDString, properties.hostIDString);
            return acqLicenseResponse;
        }

        /// <summary>The device, its activations (entitlements) and its features; the vendor dictionary stays managed.</summary>
        public unsafe CLL.DeviceRequest* convertC(DeviceRequest request)
        {
            devRequest = (CLL.DeviceRequest*)NewRequest(sizeof(CLL.DeviceRequest));
            fill(&devRequest->deviceInfo, request.deviceInfo ?? new DeviceInfo());
            // A null list is taken as empty.
            ActivationInfo[] activations = (request.activationInfoList ?? new List<ActivationInfo>()).ToArray();
            devRequest->activationInfoCount = activations.Length;
            // With no activations this still allocates a header-only block, so the pointer is
            // non-null while the count is 0; the library's Activate then reports
            // CLL_NO_ENTITLEMENT without contacting a server.
            devRequest->activationInfoList = (CLL.ActivationInfo*)NewRequest(sizeof(CLL.ActivationInfo) * activations.Length);
            for (int i = 0; i < activations.Length; i++)
            {
                assign(&devRequest->activationInfoList[i].activationId, activations[i].activationId);
                devRequest->activationInfoList[i].activationCount = activations[i].activationCount;
            }
            FeatureInfoCount[] features = (request.featureInfoCountList ?? new List<FeatureInfoCount>()).ToArray();
            devRequest->featureInfoCountCount = features.Length;
            devRequest->featureInfoCountList = (CLL.FeatureInfoCount*)NewRequest(sizeof(CLL.FeatureInfoCount) * features.Length);
            for (int i = 0; i < features.Length; i++)
            {
                fill(&devRequest->featureInfoCountList[i], features[i]);
            }
            return devRequest;
        }

        public unsafe DeviceResponse convertCLR(CLL.DeviceResponse* response)
        {
            deviceResponse = new DeviceResponse(convertCLR(&response->deviceInfo));
            return deviceResponse;
        }

        public unsafe DeviceCapabilityResponse convertCLR(CLL.DeviceCapabilityResponse* response)
        {
            // The library frees its last answer at its next call, so everything needed is copied
            // out here.
            devCapabilityResponse = new DeviceCapabilityResponse();
            devCapabilityResponse.deviceInfo = convertCLR(&response->deviceInfo);
            devCapabilityResponse.binaryResponseSize = response->binaryResponseSize;
            // The binary is copied byte by byte into a managed array; a size of 0 yields an empty
            // array and no reads.
            devCapabilityResponse.binaryResponse = new byte[response->binaryResponseSize];
            for (int i = 0; i < response->binaryResponseSize; i++)
            {
                devCapabilityResponse.binaryResponse[i] = response->binaryResponse[i];
            }
            return devCapabilityResponse;
        }

        /// <summary>Each feature found comes as a licence; its properties are kept.</summary>
        public unsafe QueryFeatureResponse convertCLR(CLL.QueryFeatureResponse* response)
        {
            List<FeatureProperties> features = new List<FeatureProperties>();
            for (int i = 0; i < response->featureCount; i++)
            {
                // Only each licence's featureProperties is kept; its referenceId and the rest of
                // the wrapper object are dropped.
                features.Add(convertCLR(&response->featureList[i]).featureProperties);
            }
            // No reference id is set on the result, only the list of features.
            queryResponse = new QueryFeatureResponse(null, features);
            return queryResponse;
        }

        /// <summary>One entitlement; each line's product becomes its productInfoList.</summary>
        public unsafe GetEntitlementResponse convertCLR(CLL.GetEntitlementResponse* response)
        {
            List<LineItem> lines = new List<LineItem>();
            for (int i = 0; i < response->lineItemCount; i++)
            {
                CLL.LineItem* line = &response->lineItemList[i];
                // Nonzero native bytes become true; the two counts are handed over as pointers
                // into the library's answer.
                LineItem item = new LineItem(toManagedString(&line->activationId), toManagedString(&line->expirationDate), line->isPermanent != 0, line->isTrustedType != 0, &line->availableCount, &line->totalCount);
                // Each native line carries exactly one product, so every productInfoList has one
                // entry.
                item.productInfoList = new List<ProductInfo> { new ProductInfo(toManagedString(&line->productName), toManagedString(&line->productVersion)) };
                lines.Add(item);
            }
            EntitlementResponse entitlement = new EntitlementResponse(toManagedString(&response->entitlementId), lines);
            // The native answer holds one entitlement, which is wrapped as a one-element list.
            getEntitlementResponse = new GetEntitlementResponse(new List<EntitlementResponse> { entitlement });
            return getEntitlementResponse;
        }

        /// <summary>A native string made by this converter, valid until it is disposed.</summary>
        public unsafe std.NativeString* convertC(string value)
        {
            // Lives on the arena, so the caller must use it before this converter runs Cleanup.
            std.NativeString* native = (std.NativeString*)NewRequest(sizeof(std.NativeString));
            assign(native, value);
            return native;
        }

        /// <summary>
        /// Writes into whatever target it is given, whether a standalone structure or one embedded
        /// in a larger request.
        /// </summary>
        private unsafe void fill(CLL.DeviceInfo* target, DeviceInfo device)
        {
            assign(&target->deviceId, device.deviceId);
            assign(&target->deviceType, device.deviceType);
            assign(&target->deviceAlias, device.deviceAlias);
        }

        private unsafe void fill(CLL.FeatureInfoCount* target, FeatureInfoCount count)
        {
            assign(&target->featureName, count.featureName);
            assign(&target->featureVersion, count.featureVersion);
            target->featureCount = count.featureCount;
            target->featureAvailableCount = count.featureAvailableCount;
            target->featureOverageCount = count.featureOverageCount;
        }
    }
}
