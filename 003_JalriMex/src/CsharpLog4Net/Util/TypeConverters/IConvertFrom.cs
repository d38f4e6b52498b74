using System;

namespace CsharpLog4Net.Util.TypeConverters
{
    /// <summary>
    /// Defines the 'ConvertFrom' conversion interface.
    /// </summary>
    /// <remarks>
    /// <para>
    /// The <see cref="IConvertFrom"/> interface is used by type converters
    /// to convert objects of other types to the type of the converter.
    /// </para>
    /// </remarks>
    public interface IConvertFrom
    {
        /// <summary>
        /// Returns whether this converter can convert an object of
        /// the given type to the type of this converter.
        /// </summary>
        /// <param name="sourceType">The type to convert to this type.</param>
        /// <returns><c>true</c> if this converter can perform the conversion; otherwise, <c>false</c>.</returns>
        /// <remarks>
        /// <para>
        /// This method is used when converting from one type to another
        /// to determine if the <paramref name="sourceType"/> can be
        /// converted.
        /// </para>
        /// </remarks>
        bool CanConvertFrom(Type sourceType);

        /// <summary>
        /// Converts the given value object to the type of this converter.
        /// </summary>
        /// <param name="source">the object to convert to this type.</param>
        /// <returns>the converted object</returns>
        /// <remarks>Typically the source is a string</remarks>
        object ConvertFrom(object source);
    }
}
