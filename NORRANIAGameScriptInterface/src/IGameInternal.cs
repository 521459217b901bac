/*
 * Game-side contract that Events callbacks register with and unregister from; the bool from
 * RemoveCallback is what each callback's Stop returns.
 */
using System;

namespace NORRANIAGameScriptInterface
{
	public abstract class IGameInternal : MarshalByRefObject, IDisposable
	{
		public override object InitializeLifetimeService()
		{
			return null;
		}

		public abstract void AddCallback(Events.CallbackDelegate func);
		public abstract bool RemoveCallback(Events.CallbackDelegate func);

		public abstract void Dispose();
	}
}
