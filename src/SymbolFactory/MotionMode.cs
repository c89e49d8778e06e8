namespace QUADANIX.iSymbolFactoryTools.SymbolFactory
{
    /// <summary>
    /// Defines how the symbol moves with its tag's value.
    /// </summary>
    public enum MotionMode
    {
        /// <summary>
        /// No motion.
        /// </summary>
        None,
        /// <summary>
        /// Move the symbol along the line from its start position to EndPoint as the value goes from MinValue to MaxValue.
        /// </summary>
        Linear,
    }
}
