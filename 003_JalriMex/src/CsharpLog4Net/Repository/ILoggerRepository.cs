using System.Xml;
using CsharpLog4Net.Appender;

namespace CsharpLog4Net.Repository
{
    /// <summary>
    /// Basic configurator interface for repositories.
    /// </summary>
    /// <remarks>
    /// <para>
    /// Configures a repository programmatically so that all
    /// logging events are sent to a single appender.
    /// </para>
    /// </remarks>
    public interface IBasicRepositoryConfigurator
    {
        /// <summary>
        /// Initialize the repository using the specified appender.
        /// </summary>
        /// <param name="appender">The appender to use to log all logging events.</param>
        void Configure(IAppender appender);
    }

    /// <summary>
    /// Abstraction for configurators that can be programmatically
    /// supplied with Xml elements.
    /// </summary>
    /// <remarks>
    /// Implementors can be supplied configurations from what ever source
    /// and configure themselves.
    /// </remarks>
    public interface IXmlRepositoryConfigurator
    {
        /// <summary>
        /// Initialize the repository using the specified config.
        /// </summary>
        /// <param name="element">the element containing the root of the config.</param>
        /// <remarks>
        /// <para>
        /// The schema for the XML configuration data is defined by
        /// the implementation.
        /// </para>
        /// </remarks>
        void Configure(XmlElement element);
    }
}
