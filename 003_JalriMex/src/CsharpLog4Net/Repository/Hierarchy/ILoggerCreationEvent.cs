namespace CsharpLog4Net.Repository.Hierarchy
{
    /// <summary>
    /// Event handler for <see cref="LoggerCreationEventArgs"/> events.
    /// </summary>
    /// <param name="sender">The <see cref="Hierarchy"/> that created the logger.</param>
    /// <param name="e">The <see cref="LoggerCreationEventArgs"/> containing the logger.</param>
    public delegate void LoggerCreationEventHandler(object sender, LoggerCreationEventArgs e);
}
