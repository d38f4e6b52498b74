using CsharpLog4Net.Core;
using CsharpLog4Net.Appender;
using CsharpLog4Net.Util.TypeConverters;

namespace CsharpLog4Net.Layout
{
    /// <summary>
    /// New styled interface for log4net.Layout.ILayout.
    /// </summary>
    /// <remarks>
    /// <para>
    /// This interface allows conversion to a string by passing the logging 
    /// event to the <see cref="Format"/> method.
    /// </para>
    /// <para>
    /// The layout is should be capable of returning a raw object or a text string.
    /// </para>
    /// <para>
    /// Implementors should ensure that the string returned from <see cref="ILayout.Format"/>
    /// is the same as calling <see cref="Format"/> then passing the result to the <see cref="object.ToString"/> method.
    /// </para>
    /// </remarks>
    [TypeConverter(typeof(RawLayoutConverter))]
    public interface IRawLayout
    {
        /// <summary>
        /// Implement this method to create your own raw layout format.
        /// </summary>
        /// <param name="loggingEvent">The event to format.</param>
        /// <returns>returns the formatted event in whichever form the ILayout implimentation decides.</returns>
        object Format(LoggingEvent loggingEvent);
    }
}
