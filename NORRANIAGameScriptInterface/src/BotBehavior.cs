/*
 * Holds a bot's on/off flag and its predefined AI kind, with a boolean view over one AI kind,
 * cloning and value comparison.
 */
using System;

namespace NORRANIAGameScriptInterface
{
	[Serializable]
	public class BotBehavior : ICloneable, IEquatable<BotBehavior>
	{
		private bool m_active;
		private PredefinedAIType m_predefinedAI;

		public BotBehavior(bool active = false, PredefinedAIType predefinedAI = PredefinedAIType.None)
		{
			m_active = active;
			m_predefinedAI = predefinedAI;
		}

		public bool Active
		{
			get { return m_active; }
			set { m_active = value; }
		}

		public PredefinedAIType PredefinedAI
		{
			get { return m_predefinedAI; }
			set { m_predefinedAI = value; }
		}

		public bool TutorialMelee
		{
			get { return m_predefinedAI == PredefinedAIType.TutorialMeleeA; }
			// Setting false resets the AI to None even when a kind other than TutorialMeleeA was
			// set, and setting true replaces whatever kind was set.
			set { m_predefinedAI = value ? PredefinedAIType.TutorialMeleeA : PredefinedAIType.None; }
		}

		public object Clone()
		{
			BotBehavior bb = new BotBehavior(false, PredefinedAIType.None);
			bb.Active = Active;
			bb.PredefinedAI = PredefinedAI;
			return bb;
		}

		public bool Equals(BotBehavior other)
		{
			// Non-short-circuit & evaluates both comparisons; other is dereferenced directly, so
			// passing null throws.
			return other.Active == Active & other.PredefinedAI == PredefinedAI;
		}
	}
}
