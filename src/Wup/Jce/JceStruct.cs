using System.Text;

namespace Wup.Jce
{
    /// <summary>
    /// A Jce message: its fields are written and read by tag.
    /// </summary>
    public abstract class JceStruct
    {
        public abstract void WriteTo(JceOutputStream _os);

        public abstract void ReadFrom(JceInputStream _is);

        /// <summary>
        /// Writes one readable line per field at the given indent level.
        /// </summary>
        public virtual void Display(StringBuilder _os, int _level)
        {
        }
    }
}
