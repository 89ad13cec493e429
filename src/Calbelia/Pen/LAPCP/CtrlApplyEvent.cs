using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace Calbelia.Pen.LAPCP
{
	/// <summary>
	/// Class abstracts some of the behavior that happens when the Apply button is
	/// pressed.  This class is always shared as a singleton-type in one of the tabs'
	/// host class.
	/// </summary>
    public class CtrlApplyEvent
    {
        /***********************************
        * DATA
        ***********************************/
        private bool bDirty;
        /// <summary>
        /// Holds every handler registered since the last apply, and is null when none are
        /// registered.
        /// </summary>
        private ApplyEventHandler d;
		/// <summary>
		/// Optional. When it is null, the pending flag changes but no button is enabled or
		/// disabled.
		/// </summary>
		public Button ctrlApply;

        /***********************************
        * EVENTS
        ***********************************/
        public event ApplyEventHandler ApplyEvent
        {
            // Adding and removing handlers lock on this object, but ThrowEvent and
            // SubscribeToApplyEvent do not take that lock.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { d += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { d -= value; }
        }

        /***********************************
        * PROPERTIES
        ***********************************/
		/// <summary>
		/// Returns true if changes to the Pilot/Pen are pending but not applied.
		/// </summary>
        public bool IsDirty
        {
            get { return bDirty; }
        }

        /***********************************
        * METHODS
        ***********************************/
		/// <summary>
		/// Default constructor.
		/// </summary>
        public CtrlApplyEvent()
        {
            d = null;
			ctrlApply = null;
			bDirty = false;
        }

		/// <summary>
		/// Will attempt to throw an apply event.  If no event is to be thrown then this
		/// method exits with no effect.
		/// </summary>
        public void ThrowEvent()
        {
            // Nothing is pending, so no handlers run and the Apply button keeps its state.
            if (!bDirty)
            {
                return;
            }

            // invoke the delegates (i.e. throw the event)
            if (d != null)
                d();

			// null out the delegates.  This is a "reset" button for the next apply event
			// sequence.
            d = null;

			// clear the status bit.
			bDirty = false;

			// If this object tracks a control...
			if (ctrlApply != null)
			{
				// ...set its Enabled status.
				ctrlApply.Enabled = false;
			}
        }

		/// <summary>
		/// A TabPage in the CPTabs assembly can subscribe to this object in order to be
		/// notified when the Apply Event is invoked for the current container.
		/// </summary>
        public void SubscribeToApplyEvent(ApplyEventHandler handler)
        {
            // Removing first keeps a handler that subscribes on every change in the list only
            // once, so Apply runs it a single time. Removing a handler that is not in the list
            // leaves the list unchanged.
            d -= handler;  // subscribe only once.
            d += handler;
            // Registering a handler, even one that was already in the list, marks changes as
            // pending.
            bDirty = true;

			// If this object tracks a control...
			if (ctrlApply != null)
			{
				// ...set its Enabled status.
				ctrlApply.Enabled = true;
			}
        }
    } // class CtrlApplyEvent
} // namespace Calbelia.Pen.LAPCP
