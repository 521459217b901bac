using System.Collections.Generic;
using GameStandIn;
using NORRANIAGameScriptInterface;
using Xunit;

namespace NORRANIA.Tests
{
    /// <summary>
    /// The callbacks reach the game through GameScriptInterface.Game, as a script's do.
    /// </summary>
    public class EventsTests
    {
        readonly StandInGame m_game = new StandInGame();

        public EventsTests()
        {
            GameScriptInterface.Game = m_game;
        }

        [Fact]
        public void UpdateCallbackWithARepeatCountStopsItselfAfterThatManyCalls()
        {
            List<float> calls = new List<float>();
            // Interval 0 and a repeat count of 3. Of the five 50 ms ticks, only the first three
            // reach the delegate, and each passes on the elapsed 50.
            Events.UpdateCallback callback = Events.UpdateCallback.Start(calls.Add, 0U, 3);
            for (int i = 0; i < 5; i++)
            {
                m_game.Tick(50f);
            }

            Assert.Equal(new[] { 50f, 50f, 50f }, calls);
            // This Stop reports false because the callback already removed itself after its third
            // call.
            Assert.False(Events.UpdateCallback.Stop(callback));
        }

        [Fact]
        public void StopRemovesOnlyThatCallback()
        {
            int stopped = 0, running = 0;
            Events.UpdateCallback callback = Events.UpdateCallback.Start(elapsed => stopped++);
            Events.UpdateCallback.Start(elapsed => running++);

            // Stop reports true for a registered callback. The two ticks that follow reach only
            // the other callback, so the counts end at 0 and 2.
            Assert.True(Events.UpdateCallback.Stop(callback));
            m_game.Tick(50f);
            m_game.Tick(50f);

            Assert.Equal(0, stopped);
            Assert.Equal(2, running);
            // A second stop through the instance method finds nothing left to remove and reports
            // false.
            Assert.False(callback.Stop());
        }

        [Fact]
        public void DeathAndDamageCallbacksHandThePlayerAndTheDamageOn()
        {
            List<string> seen = new List<string>();
            Events.PlayerDeathCallback death = Events.PlayerDeathCallback.Start(player => seen.Add("death " + (player == null)));
            Events.PlayerDamageCallback damage = Events.PlayerDamageCallback.Start((player, amount) => seen.Add("damage " + amount));

            // Invoke runs the delegates at once without a tick. The null player and the 12.5
            // amount reach them unchanged, which gives "death True" and "damage 12.5".
            death.Invoke(null);
            damage.Invoke(null, 12.5f);

            Assert.Equal(new[] { "death True", "damage 12.5" }, seen);
            Assert.True(Events.PlayerDeathCallback.Stop(death));
            Assert.True(Events.PlayerDamageCallback.Stop(damage));
        }
    }
}
