using System;

namespace CsharpLog4Net.Repository
{
    /// <summary>
    /// Event handler for <see cref="ILoggerRepository.LoggerRepositoryShutdownEvent"/>
    /// events.
    /// </summary>
    /// <param name="sender">The <see cref="ILoggerRepository"/> that is shutting down.</param>
    /// <param name="e">Empty event args.</param>
    public delegate void LoggerRepositoryShutdownEventHandler(object sender, EventArgs e);

    /// <summary>
    ///  Event handler for <see cref="ILoggerRepository.ConfigurationReset"/>
    /// event.
    /// </summary>
    /// <param name="sender">The <see cref="ILoggerRepository"/> that is resetting its configuation.</param>
    /// <param name="e">Empty event args.</param>
    public delegate void LoggerRepositoryConfigurationResetEventHandler(object sender, EventArgs e);

    /// <summary>
    /// Event handler for <see cref="ILoggerRepository.ConfigurationChanged"/> events.
    /// </summary>
    /// <param name="sender">The <see cref="ILoggerRepository"/> that is resetting its configuation.</param>
    /// <param name="e">Empty event args.</param>
    public delegate void LoggerRepositoryConfigurationChangedEventHandler(object sender, EventArgs e);
}
