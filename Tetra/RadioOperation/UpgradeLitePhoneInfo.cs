/*
 * Dialog item type for the lite up/downgrade flow, built as a MigrationPhoneInfo with true passed
 * to its constructor.
 */
using BELVEVEX.Base;
using BELVEVEX.ConfigManager;
using BELVEVEX.CPService;
using BELVEVEX.TaskManager;
using Pritatro.Common.Communication.CommonUtil;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using Tetra.MigrationHandler;
using Tetra.SdsOtap.GatewayManager;

namespace Tetra.RadioOperation
{
    internal class UpgradeLitePhoneInfo : MigrationPhoneInfo
    {
        public UpgradeLitePhoneInfo()
            : base(true)
        {
        }
    }
}
