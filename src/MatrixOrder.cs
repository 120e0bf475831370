namespace CharXP
{
    /// <summary>
    /// Specifies the order of multiplication for Matrix
    /// transformations.
    /// </summary>
    public enum MatrixOrder
    {
        /// <summary>
        /// Indicates that subsequent transformations happen before earlier
        /// transformations.
        /// </summary>
        Prepend = 0,    // Default

        /// <summary>
        /// Indicates that subsequent transformations happen after earlier
        /// transformations.
        /// </summary>
        Append = 1
    }
}
