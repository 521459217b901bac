using System;

namespace NORRANIAGameScriptInterface
{
	/// <summary>
	/// Null lease keeps the helper proxy alive for scripts; the two conversions are meant to be
	/// inverses of each other.
	/// </summary>
	public abstract class IGameHelpers : MarshalByRefObject
	{
		public override object InitializeLifetimeService()
		{
			return null;
		}

		/// <summary>
		/// Converts a mass in kilograms to a Box2D usable mass value
		/// </summary>
		/// <param name="massKG">Mass in kilograms to convert</param>
		/// <returns>Box2D usable mass value</returns>
		public abstract float ConvertMassKGToBox2D(float massKG);

		/// <summary>
		/// Converts a mass in Box2D units to a mass in kilograms 
		/// </summary>
		/// <param name="massBox2D">Mass in Box2D units to convert</param>
		/// <returns>Mass in kilograms</returns>
		public abstract float ConvertMassBox2DToKG(float massBox2D);
	}
}
