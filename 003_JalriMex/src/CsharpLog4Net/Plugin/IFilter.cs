namespace CsharpLog4Net.Plugin
{
    /// <summary>
    /// Interface implemented by logger repository plugins.
    /// </summary>
    /// <remarks>
    /// <para>
    /// Plugins define additional behavior that can be associated 
    /// with a <see cref="Repository.ILoggerRepository"/>. 
    /// The <see cref="PluginMap"/> held by the <see cref="Repository.ILoggerRepository.PluginMap"/> 
    /// property is used to store the plugins for a repository.
    /// </para>
    /// <para>
    /// The <c>log4net.Config.PluginAttribute</c> can be used to
    /// attach plugins to repositories created using configuration
    /// attributes.
    /// </para>
    /// </remarks>
    public interface IPlugin
    {
        /// <summary>
        /// Gets the name of the plugin.
        /// </summary>
        /// <value>
        /// The name of the plugin.
        /// </value>
        /// <remarks>
        /// <para>
        /// Plugins are stored in the <see cref="PluginMap"/>
        /// keyed by name. Each plugin instance attached to a 
        /// repository must be a unique name.
        /// </para>
        /// </remarks>
        string Name { get; }

        /// <summary>
        /// Attaches the plugin to the specified <see cref="Repository.ILoggerRepository"/>.
        /// </summary>
        /// <param name="repository">The <see cref="Repository.ILoggerRepository"/> that this plugin should be attached to.</param>
        /// <remarks>
        /// A plugin may only be attached to a single repository.
        /// </remarks>
        void Attach(Repository.ILoggerRepository repository);

        /// <summary>
        /// Called when the plugin is to shutdown.
        /// </summary>
        void Shutdown();
    }

    /// <summary>
    /// Plugin factory used by the declarative <see cref="Config.PluginAttribute"/>.
    /// </summary>
    /// <remarks>
    /// <para>
    /// If a plugin type defined using the <see cref="Config.PluginAttribute"/> 
    /// implements the <see cref="IPluginFactory"/> interface then this
    /// factory will be used to create the plugin instance. The factory
    /// instance will be created using the default constructor.
    /// </para>
    /// </remarks>
    public interface IPluginFactory
    {
        /// <summary>
        /// Creates an instance of the plugin defined by the attribute.
        /// </summary>
        /// <returns>
        /// A new <see cref="IPlugin"/> instance.
        /// </returns>
        IPlugin CreatePlugin();
    }
}
