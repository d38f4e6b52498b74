using System;

namespace CsharpLog4Net.Util.TypeConverters
{
    /// <summary>
    /// Defines the 'ConvertTo' conversion interface.
    /// </summary>
    /// <remarks>
    /// <para>
    /// The <see cref="IConvertTo"/> interface is used by type converters
    /// to convert the type of the converter to other types.
    /// </para>
    /// </remarks>
    public interface IConvertTo
    {
        /// <summary>
        /// Returns whether this converter can convert the type of this converter
        /// to the <paramref name="targetType"/> type.
        /// </summary>
        /// <param name="targetType">The type to convert this type to.</param>
        /// <returns><c>true</c> if this converter can perform the conversion; otherwise, <c>false</c>.</returns>
        /// <remarks>
        /// <para>
        /// This method is used when converting from one type to another
        /// to determine if the <paramref name="targetType"/> can be
        /// converted.
        /// </para>
        /// </remarks>
        bool CanConvertTo(Type targetType);

        /// <summary>
        /// Converts the given source to the <paramref name="targetType"/> type if 
        /// this value is a registered source type.
        /// </summary>
        /// <param name="source">the object to convert to the target type, must be this type.</param>
        /// <param name="targetType">the type to convert to</param>
        /// <returns>the converted object</returns>
        /// <remarks>Converts to the targetType to for example a string. Or used to convert this type to
        /// a new instance for an interface, i.e. when the targetType is an interface.</remarks>
        object ConvertTo(object source, Type targetType);
    }
}
