using Autodesk.AutoCAD.DatabaseServices;
using System.Text.RegularExpressions;

namespace Block_Functions
{
    public class Attribute_Handler
    {
        /// <summary>
        /// Writes att_value into each attribute of the block reference whose tag equals att_name,
        /// ignoring case, since AutoCAD keeps tags in upper case. A null att_name changes nothing.
        /// </summary>
        public static void SetAttribute(ObjectId id, string att_name, string att_value)
        {
            if (att_name == null)
                return;

            SetAttribute(id, new Regex("^" + Regex.Escape(att_name) + "$", RegexOptions.IgnoreCase), att_value);
        }

        /// <summary>
        /// Writes att_value into each attribute of the block reference whose tag the regex matches.
        /// </summary>
        public static void SetAttribute(ObjectId id, Regex regex, string att_value)
        {
            using (Transaction tr = id.Database.TransactionManager.StartTransaction())
            {
                BlockReference br = (BlockReference)tr.GetObject(id, OpenMode.ForRead);
                foreach (ObjectId att_id in br.AttributeCollection)
                {
                    AttributeReference att = (AttributeReference)tr.GetObject(att_id, OpenMode.ForRead);
                    if (regex.IsMatch(att.Tag))
                    {
                        att.UpgradeOpen();
                        att.TextString = att_value;
                    }
                }
                tr.Commit();
            }
        }
    }
}
