/*
 * Checks the value types of the game script interface through xUnit facts. They cover how weapon
 * items derive their type and ammo totals, and which sentinel numbers player modifiers start with.
 * They also cover what takes part in equality for modifiers, kept stats and player commands, and
 * how a bot behavior's tutorial melee flag maps onto its predefined AI. Each fact builds fresh
 * values, so the facts share no state and can run in any order.
 */
using NORRANIAGameScriptInterface;
using Xunit;

namespace NORRANIA.Tests
{
    public class ValueTypeTests
    {
        [Fact]
        public void RifleCountsLoadedAndSpareAmmoAndNoneHasNoType()
        {
            RifleWeaponItem rifle = new RifleWeaponItem(WeaponItem.ASSAULT, 5, 2, 12);
            // The expected 29 equals 5 plus 2 times 12, that is, the first count plus the second
            // times the third.
            Assert.Equal(29, rifle.TotalAmmo);
            Assert.Equal(WeaponItemType.Rifle, rifle.WeaponItemType);

            // Passing NONE as the weapon gives type NONE rather than Rifle.
            Assert.Equal(WeaponItemType.NONE, new RifleWeaponItem(WeaponItem.NONE, 0, 0, 0).WeaponItemType);
        }

        [Fact]
        public void EachWeaponItemTakesItsTypeUnlessItIsNone()
        {
            HandgunWeaponItem handgun = new HandgunWeaponItem(WeaponItem.PISTOL, 3, 1, 9);
            // The 12 traces as 3 plus 1 times 9, the same total rule the rifle follows.
            Assert.Equal(12, handgun.TotalAmmo);
            Assert.Equal(WeaponItemType.Handgun, handgun.WeaponItemType);
            Assert.Equal(WeaponItemType.Thrown, new ThrownWeaponItem(WeaponItem.GRENADES, 3).WeaponItemType);
            Assert.Equal(WeaponItemType.Melee, new MeleeWeaponItem(WeaponItem.KATANA, 1f, false).WeaponItemType);
            Assert.Equal(WeaponItemType.Powerup, new PowerupWeaponItem(WeaponItem.SLOWMO_5).WeaponItemType);

            // Every weapon item class falls back to NONE when built with WeaponItem.NONE, whatever
            // its other arguments are.
            Assert.Equal(WeaponItemType.NONE, new HandgunWeaponItem(WeaponItem.NONE, 0, 0, 0).WeaponItemType);
            Assert.Equal(WeaponItemType.NONE, new ThrownWeaponItem(WeaponItem.NONE, 0).WeaponItemType);
            Assert.Equal(WeaponItemType.NONE, new MeleeWeaponItem(WeaponItem.NONE, 0f, false).WeaponItemType);
            Assert.Equal(WeaponItemType.NONE, new PowerupWeaponItem(WeaponItem.NONE).WeaponItemType);

            // Projectiles share the weapon ids.
            Assert.Equal(ProjectileItem.SUB_MACHINEGUN, (ProjectileItem)(int)WeaponItem.SUB_MACHINEGUN);
        }

        [Fact]
        public void PlayerModifiersUseSentinelsAndCompareEveryField()
        {
            PlayerModifiers unset = new PlayerModifiers();
            PlayerModifiers defaults = new PlayerModifiers(true);
            // The parameterless constructor fills fields with -1, while the constructor taking
            // true fills them with -2, so the two sets of sentinels stay distinct.
            Assert.Equal(-1, unset.MaxHealth);
            Assert.Equal(-1f, unset.SizeModifier);
            Assert.Equal(-2, defaults.MaxEnergy);
            Assert.Equal(-2f, defaults.RunSpeedModifier);

            Assert.True(unset.Equals(new PlayerModifiers()));
            // These differ in every field, -1 against -2; the next check shows that one changed
            // float field alone is enough to break equality.
            Assert.False(unset.Equals(defaults));
            PlayerModifiers changed = new PlayerModifiers();
            changed.SizeModifier = 1.5f;
            Assert.False(unset.Equals(changed));
        }

        [Fact]
        public void StatsToKeepCloneKeepsSurvivalDefeatMinHealth()
        {
            StatsToKeep stats = new StatsToKeep(10f, ItemsToKeep.Rifle);
            stats.SurvivalDefeatMinHealth = 5f;
            StatsToKeep clone = (StatsToKeep)stats.Clone();

            Assert.Equal(5f, clone.SurvivalDefeatMinHealth);
            Assert.Equal(stats, clone);
            // A fresh value with the same constructor arguments differs from the clone only in
            // SurvivalDefeatMinHealth, so equality must include that field.
            Assert.NotEqual(new StatsToKeep(10f, ItemsToKeep.Rifle), clone);
        }

        [Fact]
        public void TutorialMeleeReadsAndSetsThePredefinedAI()
        {
            BotBehavior behavior = new BotBehavior(true, PredefinedAIType.ZombieA);
            // ZombieA does not count as tutorial melee, and setting the flag replaces the AI with
            // TutorialMeleeA.
            Assert.False(behavior.TutorialMelee);
            behavior.TutorialMelee = true;
            Assert.Equal(PredefinedAIType.TutorialMeleeA, behavior.PredefinedAI);
            behavior.PredefinedAI = PredefinedAIType.ZombieB;
            // Clearing the flag resets the AI to None even though ZombieB is not a tutorial type.
            behavior.TutorialMelee = false;
            Assert.Equal(PredefinedAIType.None, behavior.PredefinedAI);
        }

        [Fact]
        public void PlayerCommandEqualsComparesPositions()
        {
            PlayerCommand command = new PlayerCommand(PlayerCommandType.StartMoveToPosition, new Vector2(1f, 2f));
            Assert.True(command.Equals(new PlayerCommand(PlayerCommandType.StartMoveToPosition, new Vector2(1f, 2f))));
            // Each mismatch changes one coordinate, Y here and X below, so Equals must compare
            // both.
            Assert.False(command.Equals(new PlayerCommand(PlayerCommandType.StartMoveToPosition, new Vector2(1f, 3f))));
            Assert.False(command.Equals(new PlayerCommand(PlayerCommandType.StartMoveToPosition, new Vector2(0f, 2f))));
        }
    }
}
