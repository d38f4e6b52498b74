namespace CsharpLog4Net.Repository.Hierarchy
{
    /// <summary>
    /// Factory for creating loggers.
    /// </summary>
    /// <remarks>
    /// <para>
    /// Custom hierarchies should implement this interface to provide
    /// customized <see cref="Logger"/> instances to the
    /// <see cref="Hierarchy"/> object.
    /// </para>
    /// </remarks>
    public interface ILoggerFactory
    {
        /// <summary>
        /// Create a new <see cref="Logger"/> instance, or a subclass of <see cref="Logger"/>.
        /// </summary>
        /// <param name="name">The name of the logger.</param>
        /// <returns>The <see cref="Logger"/> or subclass created.</returns>
        /// <remarks>
        /// The name of the <see cref="Logger"/> should be set when the <see cref="Logger"/> is created.
        /// </remarks>
        Logger CreateLogger(string name);
    }
}
