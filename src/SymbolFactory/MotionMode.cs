namespace QUADANIX.iSymbolFactoryTools.SymbolFactory
{
    /// <summary>
    /// Defines how bar/sectional control will move.
    /// </summary>
    public enum MotionMode
    {
        /// <summary>
        /// Non motion mode.
        /// </summary>
        None,
        /// <summary>
        /// Make the control's level move gradually.
        /// </summary>
        Linear,
    }
}
