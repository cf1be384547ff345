/*
 * When the source document contains LLP data, resets the destination document's LLP data to
 * defaults first, then copies the source LLP node into the destination node.
 */
using BELVEVEX.DL.Interface;
using Tetra.Functional.Util; 
using Tetra.MigrationHandler;

namespace Tetra.Packet.Migration
{
    public class LLPListConverter : MigrationAction
    {
        public override void DoMigration(INode srcNode, INode destNode)
        {
            if (srcNode == null || destNode == null)
            {
                return;
            }
            if (LLPHandler.IsContainsLLP(srcNode.Document))
            {
                LLPHandler.InitDefaultLLP(destNode.Document);
                LLPHandler.CopyLLPNode(srcNode, destNode);
            }
        }
    }
}
