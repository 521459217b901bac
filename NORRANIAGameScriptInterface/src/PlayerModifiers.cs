/*
 * Serializable set of player stat values and damage, speed, energy and size multipliers, compared
 * field by field.
 */
using System;

namespace NORRANIAGameScriptInterface
{
	[Serializable]
	public class PlayerModifiers : IEquatable<PlayerModifiers>
	{
		/// <summary>
		/// All fields are public and mutable; the constructor only seeds them with one shared
		/// sentinel.
		/// </summary>
		public int MaxHealth;
		public int MaxEnergy;
		public float CurrentHealth;
		public float CurrentEnergy;

		/// <summary>
		/// Fourteen float multipliers follow, each starting from the constructor's sentinel like
		/// the four stat fields above.
		/// </summary>
		public float EnergyConsumptionModifier;
		public float ExplosionDamageTakenModifier;
		public float ProjectileDamageTakenModifier;
		public float ProjectileCritChanceTakenModifier;
		public float FireDamageTakenModifier;
		public float MeleeDamageTakenModifier;
		public float ImpactDamageTakenModifier;
		public float ProjectileDamageDealtModifier;
		public float ProjectileCritChanceDealtModifier;
		public float MeleeDamageDealtModifier;
		public float RunSpeedModifier;
		public float SprintSpeedModifier;
		public float EnergyRechargeModifier;
		public float SizeModifier;

		public PlayerModifiers(bool defaultValues = false)
		{
			// Every field gets the same value: -2 when defaultValues is true, -1 otherwise. The
			// int fields receive it through a cast, so MaxHealth becomes exactly -2 or -1.
			float value = defaultValues ? -2 : -1;

			MaxHealth = (int)value;
			MaxEnergy = (int)value;
			CurrentHealth = value;
			CurrentEnergy = value;

			EnergyConsumptionModifier = value;
			ExplosionDamageTakenModifier = value;
			ProjectileDamageTakenModifier = value;
			ProjectileCritChanceTakenModifier = value;
			FireDamageTakenModifier = value;
			MeleeDamageTakenModifier = value;
			ImpactDamageTakenModifier = value;
			ProjectileDamageDealtModifier = value;
			ProjectileCritChanceDealtModifier = value;
			MeleeDamageDealtModifier = value;
			RunSpeedModifier = value;
			SprintSpeedModifier = value;
			EnergyRechargeModifier = value;
			SizeModifier = value;
		}

		public bool Equals(PlayerModifiers other)
		{
			// All eighteen fields must match exactly. Floats use ==, so a NaN in either object
			// makes them unequal. other is dereferenced directly, so passing null throws.
			return
			MaxHealth == other.MaxHealth &&
			MaxEnergy == other.MaxEnergy &&
			CurrentHealth == other.CurrentHealth &&
			CurrentEnergy == other.CurrentEnergy &&
			EnergyConsumptionModifier == other.EnergyConsumptionModifier &&
			ExplosionDamageTakenModifier == other.ExplosionDamageTakenModifier &&
			ProjectileDamageTakenModifier == other.ProjectileDamageTakenModifier &&
			ProjectileCritChanceTakenModifier == other.ProjectileCritChanceTakenModifier &&
			FireDamageTakenModifier == other.FireDamageTakenModifier &&
			MeleeDamageTakenModifier == other.MeleeDamageTakenModifier &&
			ImpactDamageTakenModifier == other.ImpactDamageTakenModifier &&
			ProjectileDamageDealtModifier == other.ProjectileDamageDealtModifier &&
			ProjectileCritChanceDealtModifier == other.ProjectileCritChanceDealtModifier &&
			MeleeDamageDealtModifier == other.MeleeDamageDealtModifier &&
			RunSpeedModifier == other.RunSpeedModifier &&
			SprintSpeedModifier == other.SprintSpeedModifier &&
			EnergyRechargeModifier == other.EnergyRechargeModifier &&
			SizeModifier == other.SizeModifier;
		}
	}
}
