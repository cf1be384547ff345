/*
 * Converts between a whole codeplug image and a list of ID-keyed blocks. Both directions walk the
 * codeplug definition tree with the nested BlockInfoVisitor. For each field named "ID" directly
 * under a "header" node, it records the ID value read from the context image, plus the offset and
 * size of the first tree-node sibling following that header. ComposeBlock derives version and
 * model from the root block, starts from the default image and overwrites each block's region.
 * SplitBlock derives them from the full image and cuts each recorded region out.
 */
using System;
using System.Collections.Generic;
using Tetra.Functional.Util;
using BELVEVEX.Tetra.PackManager;
using BELVEVEX.Tetra.CP;
using BELVEVEX.CPCore;
using BELVEVEX.CPService;
using BELVEVEX.Tetra.CP.Utility;

namespace Tetra.RadioOperation
{
    public class FDIAdapter
    {
        /// <summary>
        /// Descends only into struct and union nodes and inspects only plain fields; virtual
        /// fields, arrays and virtual structs are ignored, and the generic visitor methods throw
        /// NotSupportedException.
        /// </summary>
        class BlockInfoVisitor : BELVEVEX.Tetra.CP.ITetraCpVisitor
        {
            public Dictionary<UInt16, BlockInfo> BlockInfoMap
            {
                get
                {
                    return this.infoMap;
                }
            }

            #region ITetraCpVisitor Members

            public void VisitTetraCpField(TetraCpField cpField, object context)
            {
                this.ParseHeaderID(cpField, context as Byte[]);
            }

            public void VisitTetraCpVirtualField(TetraCpVirtualField cpVirtualField, object context)
            {
                // do nothing   
            }

            public void VisitTetraCpArrayField(TetraCpArrayField cpArrayField, object context)
            {
                // do nothing
            }

            public void VisitTetraCpStruct(TetraCpStruct cpStruct, object context)
            {
                this.MyVisitTreeNode(cpStruct, context);
            }

            public void VisitTetraCpUnion(TetraCpUnion cpUnion, object context)
            {
                this.MyVisitTreeNode(cpUnion, context);
            }

            public void VisitTetraCpVirtualStruct(TetraCpVirtualStruct cpVirtualStruct, object context)
            {
                // do nothing
            }

            #endregion

            #region IVisitor Members

            public void VisitCpField(ICpField cpField, object context)
            {
                throw new NotSupportedException();
            }

            public void VisitCpTreeNode(ICpTreeNode cpTreeNode, object context)
            {
                throw new NotSupportedException();
            }

            #endregion

            /// <summary>
            /// Keyed by block ID; a later header carrying the same ID replaces the earlier entry.
            /// </summary>
            private Dictionary<UInt16, BlockInfo> infoMap = new Dictionary<UInt16, BlockInfo>();

            private void ParseHeaderID(TetraCpFieldBase cpField, Byte[] defImage)
            {
                if (cpField.StringId != "ID")
                {
                    return;
                }

                ICpTreeNode headerNode = cpField.ParentTreeNode;

                if (null == headerNode || headerNode.StringId != "header")
                {
                    return;
                }

                BlockInfo info = new BlockInfo();
                // The ID is read with BitConverter in the machine's byte order, at the field's
                // global offset within the context image.
                info.ID = BitConverter.ToUInt16(defImage, cpField.GlobalOffset);

                ICpElement candicateElem = headerNode.NextSibling;
                if (null == candicateElem) return;
                ICpTreeNode treeNode = candicateElem as ICpTreeNode;
                // Skips siblings that are not tree nodes until one is found or siblings run out;
                // e.g. header, plain field, struct yields the struct, and with no node at all
                // nothing is recorded.
                while (null != candicateElem.NextSibling && null == treeNode)
                {
                    candicateElem = candicateElem.NextSibling;
                    treeNode = candicateElem as ICpTreeNode;
                }

                if (null == treeNode) return;

                info.offset = candicateElem.GlobalOffset;
                info.size = treeNode.ImageSize;
                infoMap[info.ID] = info;
            }

            private void MyVisitTreeNode(ICpTreeNode treeNode, object context)
            {
                // Nodes deeper than 2 are not descended into, so only headers near the top of the
                // tree are collected.
                if (RadioOperationHelper.GetNodeDepth(treeNode) > 2) return;

                foreach (ICpElement elem in treeNode.ChildElements)
                {
                    elem.Accept(this, context);
                }
            }
        }

        public byte[] ComposeBlock(List<KeyValuePair<UInt16, byte[]>> fdiBlockList, bool fdiIsBigEndian)
        {
            // Root block version, model and home MCC together select the default image and the
            // codeplug definition used below.
            Byte[] rootBlock = ParseCpImage.GetCpRootBlock(fdiBlockList);
            String cpVersion = ParseCpImage.GetCodeplugVersion(rootBlock, 0, fdiIsBigEndian);
            String model = ParseCpImage.GetModelNumber(rootBlock, 0);
            String hmc = ParseCpImage.GetHomeMcc(rootBlock, 0, fdiIsBigEndian);

            IModel tetraModel = ModelHandlerFactorySingleton.GetInstance().GetModel(model, hmc);

            // The default image is the output buffer; regions not covered by any supplied block
            // keep their default contents.
            Byte[] defImage = TetraCpUtility.GetDefaultCpImage(cpVersion, tetraModel.ModelType);

            BlockInfoVisitor visitor = new BlockInfoVisitor();

            ICodeplug cp=CodeplugPoolSingleton.Instance.GetCodeplug(cpVersion, tetraModel.ModelType.ToString());
            cp.CpTreeRoot.Accept(visitor, defImage);
           
            foreach (KeyValuePair<UInt16, byte[]> p in fdiBlockList)
            {
                // Every incoming block ID must be in the map, or the indexer throws
                // KeyNotFoundException; p.Value.Length bytes are copied, not info.size.
                BlockInfo info = visitor.BlockInfoMap[p.Key];
                Array.Copy(p.Value, 0, defImage, info.offset, p.Value.Length);
            }

            return defImage;
        }

        public List<KeyValuePair<UInt16, byte[]>> SplitBlock(byte[] codeplugImage, bool fdiIsBigEndian)
        {
            IModel tetraModel = null;
            String cpVersion = String.Empty;

            ParseCpImage.GetCpVersionAndCpModel(codeplugImage, fdiIsBigEndian, out tetraModel, out cpVersion);
            ICodeplug cp = CodeplugPoolSingleton.Instance.GetCodeplug(cpVersion, tetraModel.ModelType.ToString());

            BlockInfoVisitor visitor = new BlockInfoVisitor();

            // The visitor reads IDs from the input image itself rather than from a default image.
            cp.CpTreeRoot.Accept(visitor, codeplugImage);

            List<KeyValuePair<UInt16, byte[]>> returnList = new List<KeyValuePair<ushort, byte[]>>();

            // Output order follows dictionary enumeration; each block is a fresh copy of exactly
            // size bytes.
            foreach (KeyValuePair<UInt16, BlockInfo> p in visitor.BlockInfoMap)
            {
                KeyValuePair<UInt16, byte[]> item = new KeyValuePair<ushort, byte[]>(p.Key, new Byte[p.Value.size]);
                Array.Copy(codeplugImage, p.Value.offset, item.Value, 0, p.Value.size);
                returnList.Add(item);
            }

            return returnList;
        }
    }
}
