using System.IO;

namespace CsharpLog4Net.ObjectRenderer
{
    /// <summary>
    /// Implement this interface in order to render objects as strings.
    /// </summary>
    /// <remarks>
    /// <para>
    /// Renderers are looked up through the <see cref="RendererMap"/>
    /// by the type of the object to render.
    /// </para>
    /// </remarks>
    public interface IObjectRenderer
    {
        /// <summary>
        /// Render the object <paramref name="obj"/> to the writer <paramref name="writer"/>.
        /// </summary>
        /// <param name="rendererMap">The map used to lookup renderers.</param>
        /// <param name="obj">The object to render.</param>
        /// <param name="writer">The writer to render to.</param>
        void RenderObject(RendererMap rendererMap, object obj, TextWriter writer);
    }
}
