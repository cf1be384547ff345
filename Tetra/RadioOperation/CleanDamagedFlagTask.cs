/*
 * Runs as a radio operation task whose background work asks the shared radio utility factory to
 * clear the corrupted flag on the task's radio. After success, it resets pending feature status by
 * the radio's TEI only if the task reports a codeplug write section and the current user holds the
 * Admin role.
 */
using System;
using System.ComponentModel;
using BELVEVEX.Base;
using Tetra.Comm.Interfaces;
using Tetra.FeatureRepository;

namespace Tetra.RadioOperation {
        [Serializable]
        public class CleanDamagedFlagTask : AbstractRadioOpTask {
                public CleanDamagedFlagTask() {
                }

                public override void Init( params object[] args ) {
                }

                /// <summary>
                /// Deserialization constructor that hands the saved state to the base task.
                /// </summary>
                protected CleanDamagedFlagTask( System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context ) : base( info, context ) { }

                public override void OnDoWork( DoWorkEventArgs e ) {
                        RadioUtilFactory.Instance.CleanCorruptedFlag( _radio );
                }

                public override void TaskSuccessCompleteHandle() {
                        //如果写过CP，并且是admin用户
                        if ( HasCodeplugWriteSection && TetraCPSRolesManagerSingleton.IsInRole( "Admin" ) ) {
                                // The cast throws InvalidCastException if the radio does not
                                // implement IProgrammRadio.
                                TetraLicenseUtil.ResetPendingFeatureStatus( ( (IProgrammRadio)_radio ).TEI );
                        }
                }

                /// <summary>
                /// Reports that this task writes no codeplug section, which the success handler
                /// checks before resetting feature status.
                /// </summary>
                public override bool HasCodeplugWriteSection {
                        get {
                                return false;
                        }
                }
        }
}
