using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace Wup.Jce
{
    /// <summary>
    /// Writes a struct's fields as readable lines, one per field, indented by level.
    /// </summary>
    public class JceDisplayer
    {
        private StringBuilder m_sBuilder;
        private int m_iLevel;

        public JceDisplayer(StringBuilder sb, int level)
        {
            m_sBuilder = sb;
            m_iLevel = level;
        }

        /// <summary>
        /// "name: value"; the items of a list and the fields of a struct go one level deeper.
        /// </summary>
        public void Display(object oValue, string sFieldName)
        {
            m_sBuilder.Append(' ', m_iLevel * 4).Append(sFieldName).Append(": ");
            if (oValue is JceStruct jce)
            {
                m_sBuilder.AppendLine("{");
                jce.Display(m_sBuilder, m_iLevel + 1);
                m_sBuilder.Append(' ', m_iLevel * 4).AppendLine("}");
            }
            else if (oValue is IEnumerable vItems && !(oValue is string))
            {
                m_sBuilder.AppendLine("[");
                JceDisplayer itemDisplayer = new JceDisplayer(m_sBuilder, m_iLevel + 1);
                int iIndex = 0;
                foreach (object oItem in vItems)
                {
                    itemDisplayer.Display(oItem, (iIndex++).ToString());
                }
                m_sBuilder.Append(' ', m_iLevel * 4).AppendLine("]");
            }
            else
            {
                m_sBuilder.AppendLine(oValue == null ? "null" : oValue.ToString());
            }
        }

        public void Display<T>(List<T> vValue, string sFieldName)
        {
            Display((object)vValue, sFieldName);
        }
    }
}
