/*
 * Calls the packet transform, constraint and virtual-value functions directly on proxy objects
 * instead of fields of a loaded codeplug. FakeNode is a RealProxy that answers property gets and
 * sets from its Props table, returns entries of its Nodes table for single-string Get calls, and
 * records the text passed to SendWarningMessage; any other call returns null. Each test fills in
 * the properties and child nodes a function reads, calls it, and checks its return value, what it
 * wrote back into Props, or the warnings it sent.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using BELVEVEX.DL.Interface;
using NUnit.Framework;
using Tetra.Packet.Constants;
using Tetra.Packet.Constraints;
using Tetra.Packet.VirtualValues;

namespace CPS.Tests
{
    /// <summary>
    /// The packet callbacks (006 transforms, 023 constraints, 007 virtual values) run on fields.
    /// </summary>
    [TestFixture]
    public class PacketTests
    {
        /// <summary>
        /// A field for the callbacks: properties are kept in a table, paths of GetField/GetSibling
        /// name other fake nodes, warnings are recorded.
        /// </summary>
        private class FakeNode : RealProxy
        {
            /// <summary>
            /// Property values keyed by property name without the get_ or set_ prefix; setters
            /// write into the same table.
            /// </summary>
            public readonly Dictionary<string, object> Props = new Dictionary<string, object>();
            /// <summary>
            /// Nodes returned by GetField, GetSibling and any other one-string Get call, keyed by
            /// the exact argument, for example "mni/mcc".
            /// </summary>
            public readonly Dictionary<string, object> Nodes = new Dictionary<string, object>();
            /// <summary>
            /// Second argument of each SendWarningMessage call, in call order.
            /// </summary>
            public readonly List<string> Warnings = new List<string>();

            public FakeNode(Type type) : base(type) { }

            /// <summary>
            /// Casts the transparent proxy to the interface the caller needs; every member call on
            /// it lands in Invoke.
            /// </summary>
            public T As<T>() { return (T)GetTransparentProxy(); }

            public override IMessage Invoke(IMessage msg)
            {
                IMethodCallMessage call = (IMethodCallMessage)msg;
                string name = call.MethodName;
                object result = null;
                // A property with no entry returns null, since TryGetValue leaves the result at
                // its default.
                if (name.StartsWith("get_") && call.ArgCount == 0)
                    Props.TryGetValue(name.Substring(4), out result);
                else if (name.StartsWith("set_") && call.ArgCount == 1)
                    Props[name.Substring(4)] = call.Args[0];
                else if (name.StartsWith("Get") && call.ArgCount == 1 && call.Args[0] is string)
                    Nodes.TryGetValue((string)call.Args[0], out result);
                else if (name == "SendWarningMessage")
                    Warnings.Add((string)call.Args[1]);
                // Wraps the result with no out arguments, so a call through the proxy returns it
                // as its own return value.
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }

        /// <summary>
        /// Range field whose Value is a double, which is what the range callbacks here read.
        /// </summary>
        private static FakeNode Range(double value)
        {
            FakeNode f = new FakeNode(typeof(IRangeField));
            f.Props["Value"] = value;
            return f;
        }

        [Test]
        public void TimerTransformPacksSecondsToMillisecondsAndBack()
        {
            FakeNode timer = Range(2.5);
            // 2.5 seconds packs to 2500 milliseconds.
            Assert.AreEqual(2500.0, Tetra.Packet.Transforms.Functions.Pack_TimerField(timer.As<IField>()));
            // Unpacking reads CPValue, so 4200 milliseconds gives 4.2 seconds.
            timer.Props["CPValue"] = 4200;
            Assert.AreEqual(4.2, Tetra.Packet.Transforms.Functions.UnPack_TimerField(timer.As<IField>()));
        }

        [Test]
        public void VibrateModeUnpacksDisabledAsViberOff()
        {
            FakeNode mode = new FakeNode(typeof(IListField));
            FakeNode vibeTypes = new FakeNode(typeof(IFieldCollection));
            // vibe_type resolves to an empty collection proxy, so lookups the transform makes into
            // it return null.
            mode.Nodes["vibe_type"] = vibeTypes.As<IFieldCollection>();
            mode.Props["Value"] = 3;
            // With Value 3 and that empty collection, packing gives 0, and unpacking the same
            // field gives VIBER_OFF.
            Assert.AreEqual(0, Tetra.Packet.Transforms.Functions.PackTransform_Vibrate_Mode(mode.As<IField>()));
            Assert.AreEqual(EnumVibrateMode.VIBER_OFF, Tetra.Packet.Transforms.Functions.UnpackTransform_Vibrate_Mode(mode.As<IField>()));
        }

        [Test]
        public void DgnaFolderEntriesOutOfRangeAreRefused()
        {
            FakeNode entries = Range(10);
            // Min and Max are doubles, matching how Value is stored by Range.
            entries.Props["Min"] = 0.0;
            entries.Props["Max"] = 64.0;
            // 65 is one above Max, so the pre-check refuses it and sends one warning with the
            // out-of-range key.
            Assert.IsFalse(TmoDGNA.PreCheck_Constraint_TmoDGNA_folder_entries(entries.As<INode>(), 65));
            CollectionAssert.AreEqual(new[] { "__WarningMessage_TmoDGNA_OutRange" }, entries.Warnings);
        }

        [Test]
        public void ItsiVirtualFieldSplitsIntoMccMncAndAddress()
        {
            FakeNode itsi = new FakeNode(typeof(IStrField));
            FakeNode parent = new FakeNode(typeof(INode));
            // All three target fields start at 0, so any non-zero CPValue afterwards was written
            // by the setter.
            FakeNode address = Range(0), mcc = Range(0), mnc = Range(0);
            // The MCC and MNC are reached through the parent node, the address through the field
            // itself.
            itsi.Props["Parent"] = parent.As<INode>();
            itsi.Nodes["address"] = address.As<IRangeField>();
            parent.Nodes["mni/mcc"] = mcc.As<IRangeField>();
            parent.Nodes["mni/mnc"] = mnc.As<IRangeField>();

            // The 15-digit string splits as 3 digits of MCC (262), 4 of MNC (1000) and 8 of
            // address (12345678).
            Virtual_itsi_address.Set_additional_address_list_itsi(itsi.As<IField>(), "262100012345678");
            // The setter writes each part as an unsigned integer into CPValue.
            Assert.AreEqual(new object[] { 262u, 1000u, 12345678u }, new[] { mcc.Props["CPValue"], mnc.Props["CPValue"], address.Props["CPValue"] });
            // The getter rebuilds the same 15-digit string from the three parts, so the conversion
            // goes both ways.
            Assert.AreEqual("262100012345678", Virtual_itsi_address.Get_additional_address_list_itsi(itsi.As<IField>()));
        }
    }
}
