/*
 * Settings for minimum health values and which items to keep, with cloning and value equality.
 */
using System;

namespace NORRANIAGameScriptInterface
{
	[Serializable]
	public class StatsToKeep : ICloneable, IEquatable<StatsToKeep>
	{
		public float MinHealth { get; set; }
		public float SurvivalDefeatMinHealth { get; set; }
		public ItemsToKeep ItemsToKeep { get; set; }

		public StatsToKeep(float minHealth = 25f, ItemsToKeep itemsToKeep = ItemsToKeep.All)
		{
			MinHealth = minHealth;
			ItemsToKeep = itemsToKeep;
			// SurvivalDefeatMinHealth is not a constructor parameter; it always starts at 50, so
			// Clone has to copy it separately.
			SurvivalDefeatMinHealth = 50f;
		}

		public override bool Equals(object obj)
		{
			// Routes through the typed Equals, so null or an object of another type yields false.
			return obj is StatsToKeep && Equals((StatsToKeep)obj);
		}

		public bool Equals(StatsToKeep other)
		{
			if (other == null) return false;
			return
				ItemsToKeep == other.ItemsToKeep &&
				MinHealth == other.MinHealth &&
				SurvivalDefeatMinHealth == other.SurvivalDefeatMinHealth;
		}

		public object Clone()
		{
			StatsToKeep statsToKeep = new StatsToKeep(MinHealth, ItemsToKeep);
			statsToKeep.SurvivalDefeatMinHealth = SurvivalDefeatMinHealth;
			return statsToKeep;
		}
	}
}
