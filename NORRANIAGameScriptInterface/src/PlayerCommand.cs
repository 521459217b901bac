using System;

namespace NORRANIAGameScriptInterface
{
	/// <summary>
	/// A value type, so each queued copy is independent; Equals compares all five fields, and the
	/// default struct has Command and all others zeroed.
	/// </summary>
	[Serializable]
	public struct PlayerCommand : IEquatable<PlayerCommand>
	{
		/// <summary>Command to be or being executed, may differ from Action if this is a queued action</summary>
		public PlayerCommandType Command;

		/// <summary>Id of object that will be targeted if any (also used for interacting with scene objects)</summary>
		public int TargetObjectID;

		public Vector2 WorldPosition; //Used for facing, fire and setting aim in a direction

		/// <summary>If the next action is a facing command, specifies at what angle that should be achieved</summary>
		public PlayerCommandFaceDirection FaceDirection;

		/// <summary>Delay time for the central command queue in milliseconds (eg: used for Wait commands etc)</summary>
		public int DelayTime;

		/// <summary>
		/// Each constructor assigns every field, as a struct constructor must; fields not taken as
		/// arguments are zero, Vector2.Zero or None.
		/// </summary>
		public PlayerCommand(PlayerCommandType action)
		{
			Command = action;
			TargetObjectID = 0;
			WorldPosition = Vector2.Zero;
			DelayTime = 0;
			FaceDirection = PlayerCommandFaceDirection.None;
		}

		public PlayerCommand(PlayerCommandType action, PlayerCommandFaceDirection faceDirection, int delayTime = 0)
		{
			Command = action;
			TargetObjectID = 0;
			WorldPosition = Vector2.Zero;
			DelayTime = delayTime;
			FaceDirection = faceDirection;
		}

		public PlayerCommand(PlayerCommandType action, Vector2 worldPosition, int delayTime = 0)
		{
			Command = action;
			TargetObjectID = 0;
			WorldPosition = worldPosition;
			DelayTime = delayTime;
			FaceDirection = PlayerCommandFaceDirection.None;
		}

		/// <summary>
		/// Targets an object by id and leaves WorldPosition zero, so a command carries either a
		/// target id or a position, never both from these constructors.
		/// </summary>
		public PlayerCommand(PlayerCommandType action, int targetObjectID, int delayTime = 0)
		{
			Command = action;
			TargetObjectID = targetObjectID;
			WorldPosition = Vector2.Zero;
			DelayTime = delayTime;
			FaceDirection = PlayerCommandFaceDirection.None;
		}

		public PlayerCommand(PlayerCommandType action, Vector2 worldPosition, PlayerCommandFaceDirection faceDirection, int delayTime = 0)
		{
			Command = action;
			TargetObjectID = 0;
			WorldPosition = worldPosition;
			DelayTime = delayTime;
			FaceDirection = faceDirection;
		}

		public PlayerCommand(PlayerCommandType action, int targetObjectID, PlayerCommandFaceDirection faceDirection, int delayTime = 0)
		{
			Command = action;
			TargetObjectID = targetObjectID;
			WorldPosition = Vector2.Zero;
			DelayTime = delayTime;
			FaceDirection = faceDirection;
		}

		/// <summary>
		/// Object.Equals and GetHashCode are not overridden here, so boxed comparisons fall back to
		/// the default struct comparison.
		/// </summary>
		public bool Equals(PlayerCommand other)
		{
			return
			Command == other.Command &&
			DelayTime == other.DelayTime &&
			WorldPosition == other.WorldPosition &&
			TargetObjectID == other.TargetObjectID &&
			FaceDirection == other.FaceDirection;
		}
	}
}
