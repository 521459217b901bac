/*
 * Script callback registrations with the game. Each callback type wraps a delegate, registers
 * itself with GameScriptInterface.Game.GameInternal through its static Start, and unregisters
 * through Stop, which returns whatever RemoveCallback returns. Private constructors force creation
 * through Start, so every instance handed out has already been passed to AddCallback. Callbacks
 * derive from MarshalByRefObject with a lease that never expires, so the game side can keep
 * invoking them across the domain boundary.
 */
using System;

namespace NORRANIAGameScriptInterface
{
	public static class Events
	{
		public abstract class CallbackDelegate : MarshalByRefObject
		{
			public override object InitializeLifetimeService()
			{
				return null;
			}

			/// <summary>
			/// Unregisters this callback; each implementation here forwards to
			/// IGameInternal.RemoveCallback.
			/// </summary>
			public abstract bool Stop();
		}

		public class UpdateCallback : CallbackDelegate
		{
			private Action<float> m_delegate;
			/// <summary>
			/// Stored from minInterval and only read through Interval; this class does no timing
			/// itself.
			/// </summary>
			private uint m_interval;
			/// <summary>
			/// Remaining invocation count, where 0 means unlimited.
			/// </summary>
			private ushort m_repeat;

			public uint Interval
			{
				get { return m_interval; }
			}

			public void Invoke(float elapsed)
			{
				// With repeatCount 3, calls one and two drop it to 2 and 1, and the third drops it
				// to 0 and calls Stop before the delegate runs, so the delegate still runs a third
				// time; a count of 0 is never decremented and never stops.
				if (m_repeat > 0)
				{
					m_repeat--;

					if (m_repeat <= 0)
					{
						Stop();
					}
				}

				m_delegate(elapsed);
			}

			public static UpdateCallback Start(Action<float> func, uint minInterval = 0U, ushort repeatCount = 0)
			{
				UpdateCallback callback = new UpdateCallback(func, minInterval, repeatCount);
				GameScriptInterface.Game.GameInternal.AddCallback(callback);
				return callback;
			}

			public static bool Stop(UpdateCallback callback)
			{
				return callback.Stop();
			}

			public override bool Stop()
			{
				return GameScriptInterface.Game.GameInternal.RemoveCallback(this);
			}

			private UpdateCallback(Action<float> func, uint interval, ushort repeat)
			{
				m_delegate = func;
				m_interval = interval;
				m_repeat = repeat;
			}
		}

		public class PlayerDeathCallback : CallbackDelegate
		{
			private Action<IPlayer> m_delegate;

			public void Invoke(IPlayer player)
			{
				m_delegate(player);
			}

			public static PlayerDeathCallback Start(Action<IPlayer> func)
			{
				PlayerDeathCallback callback = new PlayerDeathCallback(func);
				GameScriptInterface.Game.GameInternal.AddCallback(callback);
				return callback;
			}

			public static bool Stop(PlayerDeathCallback callback)
			{
				return callback.Stop();
			}

			public override bool Stop()
			{
				return GameScriptInterface.Game.GameInternal.RemoveCallback(this);
			}

			private PlayerDeathCallback(Action<IPlayer> func)
			{
				m_delegate = func;
			}
		}

		public class PlayerDamageCallback : CallbackDelegate
		{
			private Action<IPlayer, float> m_delegate;

			public void Invoke(IPlayer player, float damage)
			{
				m_delegate(player, damage);
			}

			public static PlayerDamageCallback Start(Action<IPlayer, float> func)
			{
				PlayerDamageCallback callback = new PlayerDamageCallback(func);
				GameScriptInterface.Game.GameInternal.AddCallback(callback);
				return callback;
			}

			public static bool Stop(PlayerDamageCallback callback)
			{
				return callback.Stop();
			}

			public override bool Stop()
			{
				return GameScriptInterface.Game.GameInternal.RemoveCallback(this);
			}

			private PlayerDamageCallback(Action<IPlayer, float> func)
			{
				m_delegate = func;
			}
		}
	}
}
