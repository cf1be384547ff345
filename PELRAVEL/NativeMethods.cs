using System;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Text;
using Stubs.LicenceServer;

namespace PELRAVEL
{
    /// <summary>
    /// The client-licensing library's entry points (the native side of this wrapper): its
    /// structures live in unmanaged memory, and its requests go to the licence server at the
    /// addresses of the ConfigInfo (the licence server stand-in, which refuses every one). The
    /// outcome of each call is kept in the facade for Error(), and its answer until the next call.
    /// </summary>
    internal static unsafe class NativeMethods
    {
        #region Memory

        /// <summary>A zeroed block of unmanaged memory, freed with <see cref="Delete"/>.</summary>
        internal static void* New(int size)
        {
            byte* block = (byte*)Marshal.AllocHGlobal(size);
            for (int i = 0; i < size; i++)
            {
                block[i] = 0;
            }
            return block;
        }

        internal static void Delete(void* block)
        {
            Marshal.FreeHGlobal((IntPtr)block);
        }

        /// <summary>A zeroed block chained to <paramref name="arena"/>; <see cref="FreeArena"/> frees them all.</summary>
        internal static void* ArenaNew(IntPtr* arena, int size)
        {
            byte* block = (byte*)New(size + IntPtr.Size);
            *(IntPtr*)block = *arena;
            *arena = (IntPtr)block;
            return block + IntPtr.Size;
        }

        internal static void FreeArena(IntPtr* arena)
        {
            while (*arena != IntPtr.Zero)
            {
                IntPtr next = *(IntPtr*)*arena;
                Delete((void*)*arena);
                *arena = next;
            }
        }

        /// <summary>
        /// Stores <paramref name="value"/> (UTF-8) in a native string; a long text's buffer comes
        /// from <paramref name="arena"/>, or when that is null is freed by <see cref="FreeString"/>.
        /// </summary>
        internal static void AssignString(std.NativeString* target, string value, IntPtr* arena)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(value ?? string.Empty);
            byte* text = (byte*)target->_Bx;
            target->_Myres = 15;
            if (bytes.Length >= 16)
            {
                text = (byte*)(arena != null ? ArenaNew(arena, bytes.Length + 1) : New(bytes.Length + 1));
                *(byte**)target->_Bx = text;
                target->_Myres = bytes.Length;
            }
            Marshal.Copy(bytes, 0, (IntPtr)text, bytes.Length);
            text[bytes.Length] = 0;
            target->_Mysize = bytes.Length;
        }

        internal static string ReadString(std.NativeString* source)
        {
            byte* text = source->_Myres >= 16 ? *(byte**)source->_Bx : (byte*)source->_Bx;
            return Encoding.UTF8.GetString(text, source->_Mysize);
        }

        /// <summary>Frees the buffer of a long text stored without an arena.</summary>
        internal static void FreeString(std.NativeString* target)
        {
            if (target->_Myres >= 16)
            {
                Delete(*(void**)target->_Bx);
            }
            *target = new std.NativeString();
        }

        internal static void DestroyConfigInfo(CLL.ConfigInfo* config)
        {
            FreeString(&config->trustedStoragePath);
            FreeString(&config->fnoServerURL);
            FreeString(&config->fneServerURL);
        }

        internal static void DestroyDeviceInfo(CLL.DeviceInfo* device)
        {
            FreeString(&device->deviceId);
            FreeString(&device->deviceType);
            FreeString(&device->deviceAlias);
        }

        internal static void DestroyFeatureInfo(CLL.FeatureInfo* feature)
        {
            FreeString(&feature->featureName);
            FreeString(&feature->featureVersion);
        }

        /// <summary>Frees what the facade holds: its addresses and its last answer.</summary>
        internal static void DestroyFacade(CLL.FNEFacade* facade)
        {
            FreeString(&facade->fneServerURL);
            FreeString(&facade->fnoServerURL);
            FreeArena(&facade->lastResponse);
        }

        #endregion

        #region Facade

        /// <summary>Opens a session with the servers of <paramref name="config"/>.</summary>
        internal static CLL.CommonClientLicensingInterface* CreateFacade(CLL.ConfigInfo* config)
        {
            CLL.CommonClientLicensingInterface* licensing = (CLL.CommonClientLicensingInterface*)New(sizeof(CLL.CommonClientLicensingInterface));
            AssignString(&licensing->facade.fneServerURL, ReadString(&config->fneServerURL), null);
            AssignString(&licensing->facade.fnoServerURL, ReadString(&config->fnoServerURL), null);
            return licensing;
        }

        internal static int Error(CLL.CommonClientLicensingInterface* licensing)
        {
            return licensing->facade.error;
        }

        internal static int ExtendedCllError(CLL.CommonClientLicensingInterface* licensing)
        {
            return licensing->facade.extendedCllError;
        }

        /// <summary>The licence server's own answer to the last call (its refusal).</summary>
        internal static int ExtendedFlxError(CLL.CommonClientLicensingInterface* licensing)
        {
            return licensing->facade.extendedFlxError;
        }

        /// <summary>
        /// This host as a device: its ID is the physical address of its first working network
        /// adapter, empty when no adapter gives one.
        /// </summary>
        internal static CLL.DeviceInfo* GetDeviceInfo(CLL.CommonClientLicensingInterface* licensing)
        {
            CLL.DeviceInfo* device = (CLL.DeviceInfo*)BeginCall(licensing, sizeof(CLL.DeviceInfo));
            AssignString(&device->deviceId, GetHostId(), &licensing->facade.lastResponse);
            AssignString(&device->deviceType, "HOST", &licensing->facade.lastResponse);
            AssignString(&device->deviceAlias, Environment.MachineName, &licensing->facade.lastResponse);
            return device;
        }

        #endregion

        #region Requests

        /// <summary>Activates the device against each entitlement of the request.</summary>
        internal static CLL.DeviceResponse* ActivateDevice(CLL.CommonClientLicensingInterface* licensing, CLL.DeviceRequest* request, uint borrowInterval)
        {
            CLL.DeviceResponse* response = (CLL.DeviceResponse*)BeginCall(licensing, sizeof(CLL.DeviceResponse));
            CopyDeviceInfo(licensing, &request->deviceInfo, &response->deviceInfo);
            Activate(licensing, request, false);
            return response;
        }

        internal static bool DeactivateDevice(CLL.CommonClientLicensingInterface* licensing, CLL.DeviceInfo* device)
        {
            BeginCall(licensing, 0);
            LicenceServerStandIn server = Connect(licensing, false);
            if (server != null)
            {
                SetRefusal(licensing, server.QueryFeature(ReadString(&device->deviceId), null));
            }
            return licensing->facade.error == (int)CllCode.CLL_SUCCESS;
        }

        /// <summary>Checks out a licence of the feature for this host.</summary>
        internal static CLL.AcquireLicenseResponse* AcquireLicense(CLL.CommonClientLicensingInterface* licensing, CLL.FeatureInfoCount* feature)
        {
            CLL.AcquireLicenseResponse* response = (CLL.AcquireLicenseResponse*)BeginCall(licensing, sizeof(CLL.AcquireLicenseResponse));
            AssignString(&response->featureInfoCount.featureName, ReadString(&feature->featureName), &licensing->facade.lastResponse);
            AssignString(&response->featureInfoCount.featureVersion, ReadString(&feature->featureVersion), &licensing->facade.lastResponse);
            AskFeature(licensing, ReadString(&feature->featureName));
            return response;
        }

        /// <summary>The lines (features and counts) an entitlement still has on the back office.</summary>
        internal static CLL.GetEntitlementResponse* GetEntitlement(CLL.CommonClientLicensingInterface* licensing, std.NativeString* entitlementId)
        {
            CLL.GetEntitlementResponse* response = (CLL.GetEntitlementResponse*)BeginCall(licensing, sizeof(CLL.GetEntitlementResponse));
            string id = ReadString(entitlementId);
            AssignString(&response->entitlementId, id, &licensing->facade.lastResponse);
            LicenceServerStandIn server = Connect(licensing, true);
            if (server != null)
            {
                SetRefusal(licensing, server.QueryEntitlement(id));
            }
            return response;
        }

        /// <summary>Gives back a checked-out licence; the status is whether the server took it.</summary>
        internal static CLL.StatusResponse* ReleaseLicense(CLL.CommonClientLicensingInterface* licensing, CLL.AcquireLicenseResponse* license)
        {
            CLL.StatusResponse* response = (CLL.StatusResponse*)BeginCall(licensing, sizeof(CLL.StatusResponse));
            AskFeature(licensing, ReadString(&license->featureInfoCount.featureName));
            response->status = (byte)(licensing->facade.error == (int)CllCode.CLL_SUCCESS ? 1 : 0);
            return response;
        }

        /// <summary>Reports the features a device uses; the status is whether the server took it.</summary>
        internal static CLL.StatusResponse* SendUsageInfo(CLL.CommonClientLicensingInterface* licensing, CLL.DeviceRequest* request)
        {
            CLL.StatusResponse* response = (CLL.StatusResponse*)BeginCall(licensing, sizeof(CLL.StatusResponse));
            LicenceServerStandIn server = Connect(licensing, false);
            if (server != null)
            {
                SetRefusal(licensing, server.QueryFeature(ReadString(&request->deviceInfo.deviceId), null));
            }
            response->status = (byte)(licensing->facade.error == (int)CllCode.CLL_SUCCESS ? 1 : 0);
            return response;
        }

        /// <summary>
        /// Asks the back office for the licence of a device (its capability response, whose
        /// binary the device loads).
        /// </summary>
        internal static CLL.DeviceCapabilityResponse* SendRequestToFNOServer(CLL.CommonClientLicensingInterface* licensing, CLL.DeviceRequest* request)
        {
            CLL.DeviceCapabilityResponse* response = (CLL.DeviceCapabilityResponse*)BeginCall(licensing, sizeof(CLL.DeviceCapabilityResponse));
            CopyDeviceInfo(licensing, &request->deviceInfo, &response->deviceInfo);
            Activate(licensing, request, true);
            return response;
        }

        /// <summary>Asks the back office again for the current licence of a device.</summary>
        internal static CLL.DeviceCapabilityResponse* SendRefreshRequestToFNOServer(CLL.CommonClientLicensingInterface* licensing, CLL.DeviceRequest* request)
        {
            CLL.DeviceCapabilityResponse* response = (CLL.DeviceCapabilityResponse*)BeginCall(licensing, sizeof(CLL.DeviceCapabilityResponse));
            CopyDeviceInfo(licensing, &request->deviceInfo, &response->deviceInfo);
            LicenceServerStandIn server = Connect(licensing, true);
            if (server != null)
            {
                SetRefusal(licensing, server.QueryFeature(ReadString(&request->deviceInfo.deviceId), null));
            }
            return response;
        }

        /// <summary>
        /// The licensed features of this host: from the licence server, or from the licence
        /// file at <paramref name="filePath"/> when that is given. With <paramref name="queryAll"/>
        /// every feature is asked for, otherwise only <paramref name="feature"/>.
        /// </summary>
        internal static CLL.QueryFeatureResponse* QueryFeatures(CLL.CommonClientLicensingInterface* licensing, CLL.FeatureInfo* feature, char* filePath, bool queryAll)
        {
            CLL.QueryFeatureResponse* response = (CLL.QueryFeatureResponse*)BeginCall(licensing, sizeof(CLL.QueryFeatureResponse));
            if (filePath == null)
            {
                AskFeature(licensing, queryAll ? null : ReadString(&feature->featureName));
                return response;
            }
            string path = new string(filePath);
            if (!File.Exists(path))
            {
                SetError(licensing, CllCode.CLL_INVALID_LICENSE_FILE, 0);
                return response;
            }
            LicenceServerStandIn server = Connect(licensing, false);
            if (server != null)
            {
                SetRefusal(licensing, server.ProcessLicenseFile(File.ReadAllBytes(path)));
            }
            return response;
        }

        #endregion

        #region Helpers

        /// <summary>Frees the last answer, clears the outcome, and gives the new answer's block.</summary>
        private static void* BeginCall(CLL.CommonClientLicensingInterface* licensing, int answerSize)
        {
            FreeArena(&licensing->facade.lastResponse);
            SetError(licensing, CllCode.CLL_SUCCESS, 0);
            return ArenaNew(&licensing->facade.lastResponse, answerSize);
        }

        private static LicenceServerStandIn Connect(CLL.CommonClientLicensingInterface* licensing, bool backOffice)
        {
            string address = ReadString(backOffice ? &licensing->facade.fnoServerURL : &licensing->facade.fneServerURL);
            LicenceServerStandIn server = LicenceServerStandIn.Connect(address);
            if (server == null)
            {
                SetRefusal(licensing, LicenceServerRefusal.Unreachable);
            }
            return server;
        }

        private static void AskFeature(CLL.CommonClientLicensingInterface* licensing, string featureName)
        {
            LicenceServerStandIn server = Connect(licensing, false);
            if (server != null)
            {
                SetRefusal(licensing, server.QueryFeature(GetHostId(), featureName));
            }
        }

        /// <summary>Asks the server to activate the device against each entitlement of the request.</summary>
        private static void Activate(CLL.CommonClientLicensingInterface* licensing, CLL.DeviceRequest* request, bool backOffice)
        {
            if (request->activationInfoCount == 0)
            {
                SetError(licensing, CllCode.CLL_NO_ENTITLEMENT, 0);
                return;
            }
            LicenceServerStandIn server = Connect(licensing, backOffice);
            for (int i = 0; server != null && i < request->activationInfoCount; i++)
            {
                SetRefusal(licensing, server.ActivateDevice(ReadString(&request->deviceInfo.deviceId), ReadString(&request->activationInfoList[i].activationId)));
            }
        }

        private static void SetRefusal(CLL.CommonClientLicensingInterface* licensing, LicenceServerRefusal refusal)
        {
            CllCode code;
            switch (refusal)
            {
                case LicenceServerRefusal.Unreachable:
                    code = CllCode.CLL_COMMUNICATION_ERROR;
                    break;
                case LicenceServerRefusal.NoEntitlementFound:
                    code = CllCode.CLL_NO_ENTITLEMENT;
                    break;
                case LicenceServerRefusal.LicenseFileRejected:
                    code = CllCode.CLL_INVALID_LICENSE_FILE;
                    break;
                default:
                    code = CllCode.CLL_NO_LICENSE;
                    break;
            }
            SetError(licensing, code, (int)refusal);
        }

        private static void SetError(CLL.CommonClientLicensingInterface* licensing, CllCode code, int serverAnswer)
        {
            licensing->facade.error = (int)code;
            licensing->facade.extendedCllError = (int)code;
            licensing->facade.extendedFlxError = serverAnswer;
        }

        private static void CopyDeviceInfo(CLL.CommonClientLicensingInterface* licensing, CLL.DeviceInfo* source, CLL.DeviceInfo* target)
        {
            AssignString(&target->deviceId, ReadString(&source->deviceId), &licensing->facade.lastResponse);
            AssignString(&target->deviceType, ReadString(&source->deviceType), &licensing->facade.lastResponse);
            AssignString(&target->deviceAlias, ReadString(&source->deviceAlias), &licensing->facade.lastResponse);
        }

        /// <summary>Hex digits of the physical address of the first working network adapter.</summary>
        private static string GetHostId()
        {
            foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
            {
                byte[] address = adapter.GetPhysicalAddress().GetAddressBytes();
                if (adapter.NetworkInterfaceType != NetworkInterfaceType.Loopback && address.Any(b => b != 0))
                {
                    return string.Concat(address.Select(b => b.ToString("X2")));
                }
            }
            return string.Empty;
        }

        #endregion
    }
}
