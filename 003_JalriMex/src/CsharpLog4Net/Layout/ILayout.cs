using CsharpLog4Net.Core;
using System.IO;

namespace CsharpLog4Net.Layout
{
    /// <summary>
    /// Interface for formatting a <see cref="T:LoggingEvent"/> as text.
    /// </summary>
    public interface ILayout
    {
        /// <summary>
        /// When appenders add messages, they invoke the <see cref="Format"/> method.
        /// </summary>
        /// <param name="writer">The TextWriter to write the formatted event to</param>
        /// <param name="loggingEvent">the event being logged</param>
        void Format(TextWriter writer, LoggingEvent loggingEvent);

        /// <summary>
        /// Content type of the output produced by the layout.
        /// </summary>
        string ContentType { get; }

        /// <summary>
        /// Header text.
        /// </summary>
        string Header { get; }

        /// <summary>
        /// Footer text.
        /// </summary>
        string Footer { get; }

        /// <summary>
        /// Whether the layout ignores the exception of the logging event.
        /// </summary>
        bool IgnoresException { get; }
   }
}
