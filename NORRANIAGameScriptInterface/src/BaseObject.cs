/*
 * Root type for script-visible objects, passed by reference across application domains with a
 * lease that never expires.
 */
using System;

namespace NORRANIAGameScriptInterface
{
	public abstract class BaseObject : MarshalByRefObject
	{
		public override object InitializeLifetimeService()
		{
			return null;
		}
	}
}
