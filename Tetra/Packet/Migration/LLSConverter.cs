/*
 * Carries user-edited LLS messages across a migration. It first indexes the source records by
 * message ID, then walks the destination records. A destination record takes the old user message
 * and trailing-space setting only when its ID matches and its default message is unchanged.
 */
using System.Collections.Generic;
using BELVEVEX.DL.Interface;
using Tetra.MigrationHandler;

namespace Tetra.Packet.Migration
{
    public class LLSConverter : MigrationAction 
    {
        /// <summary>
        /// Holds the three string values kept per source message until the destination records are
        /// visited.
        /// </summary>
        private struct MessageVO
        {
            public string DefaultMessage;
            public string UserMessage;
            public string AddSpace;
        }
        public override void DoMigration(INode srcNode, INode destNode)
        {
            if (srcNode == null || destNode == null)
            {
                return;
            }
            IRecSet srcLLSSet = srcNode as IRecSet;
            IRecSet destLLSSet = destNode as IRecSet;
            // Sized to the source record count, which is an upper bound because empty IDs are
            // skipped.
            Dictionary<string, MessageVO> oldLLSDic = new Dictionary<string, MessageVO>(srcLLSSet.TotalNum);
            foreach(IRecord item in srcLLSSet)
            {
                string id = ((INoneRecSet)item)["message_id"].StrValue;
                // Records without an ID can't be matched, so they are left out.
                if(string.IsNullOrEmpty(id))
                {
                    continue;
                }
                MessageVO vo=new MessageVO();
                vo.DefaultMessage = ((INoneRecSet)item)["default_message"].StrValue;
                vo.UserMessage = ((INoneRecSet)item)["message"].StrValue;
                vo.AddSpace = ((INoneRecSet)item)["add_trailing_space"].StrValue;
                // Dictionary.Add throws ArgumentException on a repeated ID, so source IDs are
                // expected to be unique.
                oldLLSDic.Add(id, vo);
            }
            foreach (IRecord item in destLLSSet)
            {
                string id = ((INoneRecSet)item)["message_id"].StrValue;
                if (oldLLSDic.ContainsKey(id)) //matching
                {
                    //matching again
                    MessageVO vo = oldLLSDic[id];
                    // If the default text changed between versions, the destination keeps its own
                    // user text and trailing-space value.
                    if (((INoneRecSet)item)["default_message"].StrValue == vo.DefaultMessage)
                    {
                        ((INoneRecSet)item)["add_trailing_space"].StrValue = vo.AddSpace;
                        ((INoneRecSet)item)["message"].StrValue = vo.UserMessage;
                    }
                    
                }
            }
        }
    }
}
