using System;
using Microsoft.Win32;
using Pritatro.Common.Communication.TetraUtility;
using Tetra.Functional.Constants;
using Pritatro.Common.LogUtility;

namespace Tetra.Functional.Basic
{
    /// <summary>
    /// Generic type of Registry.SetValue funtion.
    /// T could be a any type like int, string, RegistryValueKind and so on.
    /// </summary>
    /// <typeparam name="T">Generic type of Registry.SetValue funtion.</typeparam>
    public class RegistryOperate<T>
    {
        /// <summary>
        /// Get registry by key path and value name.
        /// </summary>
        /// <param name="sRegistryKey">Registry key</param>
        /// <param name="sAimItem">Registry value.name</param>
        /// <param name="sDefault">default value</param>
        /// <returns>registry value</returns>
        public T GetRegistData(RegistryKey sRegistryKey, 
                                string sAimItem, 
                                T  sDefault)
        {
            // Any failure, including a null key, is rethrown as a CCustomException with the
            // FailedtoOperateRegistry code.
            try
            {
                // The default is returned only when the value is missing; a stored value of a
                // different kind makes the cast throw, and that is wrapped too.
                return (T)sRegistryKey.GetValue(sAimItem, sDefault); 
            }
            catch (Exception e) 
            {
                throw new CCustomException(TetraErrorCode.FailedtoOperateRegistry.ToString(),
                                "Failed to Operate Registry",
                                e);
            }
        }

        /// <summary>
        /// Set registry by key path and value name.
        /// </summary>
        /// <param name="sRegistryKey">Registry key.</param>
        /// <param name="sAimItem">Registry name.</param>
        /// <param name="sTovalue">value.</param>
        public void SetRegistryData(RegistryKey sRegistryKey, 
                                    string sAimItem, 
                                    T sTovalue) 
        {
            try
            {
                // The registry kind is inferred from the runtime type of the value, so an int is
                // written as a DWORD.
                sRegistryKey.SetValue(sAimItem, sTovalue);
            }
            catch (Exception e) 
            {
                throw new CCustomException(TetraErrorCode.FailedtoOperateRegistry.ToString(),
                                "Failed to Operate Registry",
                                e);
            }
        }
        /// <summary>
        /// check whether the value exist or not
        /// </summary>
        /// <param name="sRegPath">Registry key.</param>
        /// <param name="sAimItem">Registry name.</param>
        /// <returns>true/false</returns>
        public bool IsRegistryValueExist(RegistryKey sRegPath, 
                                        string sAimItem)
        {
            try
            {
                bool lRetValue=false;
                // Value names are compared with case-sensitive ordinal equality, although registry
                // names themselves ignore case.
                for (int i = 0; i < sRegPath.GetValueNames().Length; ++i)
                {
                    if (sRegPath.GetValueNames()[i] == sAimItem)
                    {
                        lRetValue=true;
                        return lRetValue;
                    }
                }
                return lRetValue;
            }
            catch (Exception e) 
            {
                throw new CCustomException(TetraErrorCode.FailedtoOperateRegistry.ToString(),
                                "Failed to Operate Registry",
                                e);
            }
        }
    }
}
