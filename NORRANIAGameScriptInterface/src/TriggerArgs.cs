using System;

namespace NORRANIAGameScriptInterface
{
	/// <summary>
	/// Derives from MarshalByRefObject so a handler in a script domain can set Handled and the game
	/// sees the change.
	/// </summary>
	public class TriggerArgs : MarshalByRefObject
	{
		/// <summary>
		/// Null lease keeps the remote args object from expiring while a handler holds it.
		/// </summary>
		public override object InitializeLifetimeService()
		{
			return null;
		}

		/// <summary>The object "receiving" the trigger event</summary>
		public BaseObject Caller { get; private set; }

		/// <summary>The object causing the trigger event</summary>
		public BaseObject Sender { get; private set; }

		/// <summary>Flag used to determine if the event will be handled or not</summary>
		public bool Handled { get; set; }

		public TriggerArgs(BaseObject caller, BaseObject sender, bool handled)
		{
			Caller = caller;
			Sender = sender;
			Handled = handled;
		}
	}
}
