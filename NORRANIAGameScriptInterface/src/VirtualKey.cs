namespace NORRANIAGameScriptInterface
{
    /// <summary>
    /// The numbers are not in declaration order and have gaps (6, 7); ATTACK is 4 and BLOCK_AIM is
    /// 5. Never rely on the order of members, only on their values.
    /// </summary>
    public enum VirtualKey
    {
        /// <summary>
        /// NONE is -1, so 0 is a real key (AIM_CLIMB_UP) and not an unset value.
        /// </summary>
        NONE = -1,

        /// <summary>
        /// Aim/Climb up (W).
        /// </summary>
        AIM_CLIMB_UP = 0,

        /// <summary>
        /// Aim/Climb down (S).
        /// </summary>
        AIM_CLIMB_DOWN = 1,

        /// <summary>
        /// Aim/Run left (A).
        /// </summary>
        AIM_RUN_LEFT = 2,

        /// <summary>
        /// Aim/Run right (D).
        /// </summary>
        AIM_RUN_RIGHT = 3,

        /// <summary>
        /// Draw melee (Melee button).
        /// </summary>
        DRAW_MELEE = 8,
        
        /// <summary>
        /// Draw handgun (Handgun button).
        /// </summary>
        DRAW_HANDGUN = 9,

        /// <summary>
        /// Draw rifle (Rifle button).
        /// </summary>
        DRAW_RIFLE = 10,

        /// <summary>
        /// Draw grenade/thrown (Thrown button).
        /// </summary>
        DRAW_GRENADE = 11,

        /// <summary>
        /// Draw special/powerup (Special button).
        /// </summary>
        DRAW_SPECIAL = 12,
        
        /// <summary>
        /// Attack/Punching (Attack button).
        /// </summary>
        ATTACK = 4,

        /// <summary>
        /// Kicking (Left Shift).
        /// </summary>
        KICK = 15,

        /// <summary>
        /// Block/Aiming (Use item button).
        /// </summary>
        BLOCK_AIM = 5,

        /// <summary>
        /// Activate powerup (Throw button).
        /// </summary>
        ACTIVATE = 16,

        /// <summary>
        /// Sheathe weapon (ALT).
        /// </summary>
        SHEATHE = 13,

        /// <summary>
        /// Reload (Attack and use item).
        /// </summary>
        RELOAD = 14,

        /// <summary>
        /// Drop weapon (H).
        /// </summary>
        DROP = 17,

        /// <summary>
        /// Sprint (Left Ctrl).
        /// </summary>
        SPRINT = 18,

        /// <summary>
        /// Jump (Space).
        /// </summary>
        JUMP = 19,

        /// <summary>
        /// Crouch, roll, dive (S, W + A or W + D).
        /// </summary>
        CROUCH_ROLL_DIVE = 20,

        /// <summary>
        /// Walk (Shift as modifier).
        /// </summary>
        WALKING = 21
    }
}
