/*
 * Coordinates a reboot hand-off between two threads, Ch and Tr, through two auto-reset events. Tr
 * sets the reboot flag, wakes Ch, then blocks until Ch reports the reboot done. ResetAll and
 * disposal signal both events; after disposal the methods return false.
 */
using BELVEVEX.TaskManager;
using System.Threading;
namespace Tetra.RadioOperation
{
	public class MigrationFrodoAndChSync : TaskSynchronizer
	{
		private bool _disposed;
		private AutoResetEvent _chResetEvent = new AutoResetEvent (false);
		private AutoResetEvent _trResetEvent = new AutoResetEvent (false);
		private bool _chShallDoReboot;
		public bool ChWaitBeforeFlashingIfNeed ()
		{
			// Returns true only if Tr set the reboot flag, because ResetAll or disposal can also
			// wake this wait.
			this._chResetEvent.WaitOne ();
			bool result;
			if (this._disposed) {
				result = false;
			} else {
				result = this._chShallDoReboot;
			}
			return result;
		}
		public bool TrNotifyChToDoReboot ()
		{
			bool result;
			if (this._disposed) {
				result = false;
			} else {
				this._chShallDoReboot = true;
				this._chResetEvent.Set ();
				// Disposal also ends this wait, so false means no completion signal arrived.
				this._trResetEvent.WaitOne ();
				result = !this._disposed;
			}
			return result;
		}
		public void ChNotifyTrRebootDone ()
		{
			if (!this._disposed) {
				this._trResetEvent.Set ();
			}
		}
		public void ResetAll ()
		{
			this._chResetEvent.Set ();
			this._trResetEvent.Set ();
		}
		protected override void Dispose (bool disposing)
		{
			if (!this._disposed) {
				this._disposed = true;
				if (disposing) {
					// Each event is set before disposal so threads blocked on it wake up.
					this._chResetEvent.Set ();
					this._chResetEvent.Dispose ();
					this._trResetEvent.Set ();
					this._trResetEvent.Dispose ();
					this._chResetEvent = null;
					this._trResetEvent = null;
				}
			}
		}
	}
}
