/*
 * Builds a converter id from the descriptor id, template id, heating circuit and module bus id,
 * joined by dashes, with X standing for each missing part.
 */
using System;
using System.Text;
using CommunicationElsterDeclarations;

namespace Converter
{
    public class Util
    {
        public static String CreateUniqueConverterId(String parameterDescriptorId, String converterTemplateId, HeatingCircuit? hc, int? moduleBusId)
        {
            StringBuilder sb = new StringBuilder(parameterDescriptorId); ;
            sb.Append("-");
            // A null or empty template id also becomes X: ("P1", null, null, 3) gives "P1-X-X-3".
            if (converterTemplateId != null && converterTemplateId.Length > 0)
            {
                sb.Append(converterTemplateId);
            }
            else
            {
                sb.Append("X");
            }
            sb.Append("-");
            if (hc.HasValue)
            {
                // The circuit is written in its ToString form.
                sb.Append(hc.Value);
            }
            else
            {
                sb.Append("X");
            }
            sb.Append("-");
            if (moduleBusId.HasValue )
            {
                sb.Append(moduleBusId);
            }
            else
            {
                sb.Append("X");
            }

            return sb.ToString();
        }
    }
}
