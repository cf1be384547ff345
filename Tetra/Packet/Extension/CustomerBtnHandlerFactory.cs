/*
 * Maps a handler name to a button-event delegate. It reflects once over every type in this
 * assembly and collects each public static method that returns void and takes (object,
 * BtnEventArgs). The table is static and built lazily on the first call under a lock, so all
 * instances share it and later calls only look names up.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using BELVEVEX.Gui;


namespace Tetra.Packet.Extension
{
    public class CustomerBtnHandlerFactory : ICustomerBtnHandlerFactory
    {
        /// <summary>
        /// Reads the assembly's type list on every access; it is used only while the table is first
        /// built.
        /// </summary>
        private Type[] ClassTypeList
        {
            get
            {
                return this.GetType().Assembly.GetTypes();
            }
        }
        public ButtonEventHandler CreateButtonEventHandler(string functionName)
        {
            lock (padLock)
            {
                // Built only once; later calls never rescan, so the set of handlers is fixed at
                // first use.
                if (functionDic == null)
                {
                    functionDic = new Dictionary<string, ButtonEventHandler>();
                    foreach (Type type in ClassTypeList)
                    {
                        foreach (MethodInfo members in type.GetMethods(BindingFlags.Public | BindingFlags.Static))
                        {
                            if (members.ReturnType != typeof(void)) continue;
                            ParameterInfo[] paraInfos = members.GetParameters();
                            if (paraInfos.Length != 2)
                            {
                                continue;
                            }
                            if (paraInfos[0].ParameterType != typeof(object))
                            {
                                continue;
                            }
                            if (paraInfos[1].ParameterType != typeof(BtnEventArgs))
                            {
                                continue;
                            }
                            ButtonEventHandler dele = (ButtonEventHandler)Delegate.CreateDelegate(typeof(ButtonEventHandler), members);
                            // Keys are the declaring type's full name, a dot and the method name.
                            // Example:
                            // Tetra.Packet.Extension.LIPButtonEvent.LipConfiguration_DeleteAllOTALIPReportRequests,
                            // since that method has the required shape.
                            functionDic.Add(members.DeclaringType.FullName + "." + members.Name, dele);
                        }
                    }
                }
                // An unknown name gives null rather than an exception; the lookup also runs inside
                // the lock.
                if (functionDic.ContainsKey(functionName))
                    return functionDic[functionName];
                return null;
            }
        
        }

        /// <summary>
        /// Serialises both the one-time build and the lookups across threads.
        /// </summary>
        static readonly object padLock = new object();
        static Dictionary<string, ButtonEventHandler> functionDic = null;
    }
}
