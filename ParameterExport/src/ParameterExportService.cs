using System;
using System.Collections.Generic;
using System.Text;

namespace ParameterExport {
    /**
     * Diese Klasse dient zum Exportieren von Parametergruppen in ein festes Textformat.
     */
    public class ParameterExportService
    {
		
        public ParameterExportService()
		{
		}

        /**
		 * Exportiert Parametergruppen und ihre Inhalte in einem festem Format in eine Datei
		 * 
		 * paramGroupList = Die Parametergruppen, die exportiert werden sollen
		 * path = Der Pfad, in den der Parameterinhalt geschrieben werden soll
		 * telefonNummerText = Eine Telefonnummer, die zur Identifikation des Geräts verwendet werden kann (wird unter einem Zeitstempel exportiert, falls angegeben)
		 * 
		 */
        public void DumpParameter(List<ParameterGroup> paramGroupList, string path, string telefonNummerText)
		{
			System.IO.StreamWriter streamWriter = System.IO.File.CreateText(path);
			
		    streamWriter.WriteLine($"\t\t{System.DateTime.Now}");
		    // The phone number line is written only when the text is non-null and non-empty; the
		    // timestamp line is always written.
		    if (telefonNummerText != null && telefonNummerText.Length > 0) {
		        streamWriter.WriteLine($"\t\t{telefonNummerText}");
		    }
		    streamWriter.WriteLine();
		    foreach (ParameterGroup paramGroup in paramGroupList)
		    {
		        streamWriter.Write(GetText(paramGroup));
		    }
			
			streamWriter.Close();			
		}

		
		/**
		 * Exportiert eine Parametergruppe und ihre Inhalte in einem festem Format in eine Datei
		 */
		public void DumpParameter(ParameterGroup paramGroup)
		{
			string groupText = GetText(paramGroup);
			// The millisecond timestamp makes the file name unique per call, so repeated exports
			// do not overwrite each other.
			string timeStamp = DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss-fff");
											
			// The relative name places the file in the current working directory.
			System.IO.StreamWriter streamWriter = System.IO.File.CreateText("parameter-export-" + timeStamp + ".txt");
			streamWriter.Write(groupText);
			streamWriter.Close();
		}
		
		/**
		 * Erzeugt eine mehrzeilige Textrepräsentation von einer Parametergruppe und ihren Kindgruppen
		 * 
		 * paramGroup = die Parametergruppe die als Text exportiert werden soll
		 * 
		 * returns: Eine in festem Format generierte Textrepräsentation der Parametergruppe
		 */
		public string GetText(ParameterGroup paramGroup) {
			StringBuilder exportBuilder = new StringBuilder();

			int depth = 0;
			FillText(paramGroup, exportBuilder, depth);

			return exportBuilder.ToString();
		}

		private void FillParameterText(Parameter param, StringBuilder exportBuilder, int childDepth) {
			exportBuilder.Append(param.Name);
			exportBuilder.Append(":");
			// The name column is 40 characters wide including the colon, so a 5-character name
			// gets 34 spaces; longer names still get one space so name and value never touch.
			int paddingNameValue = 40 - (param.Name.Length + 1);
				
			if (paddingNameValue <= 0) {
				paddingNameValue = 1;
			}
				
			exportBuilder.Append(' ', paddingNameValue);
			exportBuilder.Append(param.Wert);

			// The unit column is written only for a non-empty unit, so unitless lines end right
			// after the value.
			if (param.Unit.Length > 0) {
				// Values are padded to 8 characters before the bracketed unit; a 3-character value
				// gets 5 spaces, longer values get one.
				int paddingValueUnit = 8 - param.Wert.Length;
					
				if (paddingValueUnit <= 0) {
					paddingValueUnit = 1;
				}
					
				exportBuilder.Append(' ', paddingValueUnit);
					
				exportBuilder.Append("[");
				exportBuilder.Append(param.Unit);
				exportBuilder.Append("]");
			}
		}
	
		private void FillText(ParameterGroup group, StringBuilder exportBuilder, int childDepth) {
			exportBuilder.Append('\t', childDepth);
			exportBuilder.AppendLine(group.Name);
			
			foreach (var param in group.ParameterList) {
				
				// Parameters sit one tab deeper than their group name, so they read as its
				// contents.
				exportBuilder.Append('\t', childDepth + 1);	
			
				FillParameterText(param, exportBuilder, childDepth);					
								
				exportBuilder.Append(Environment.NewLine);
			}
			
			foreach (var childGroup in group.ChildGroups) {
				// Each child group is indented one level deeper, and the depth is restored so
				// later siblings stay at the same level.
				childDepth++;
				FillText(childGroup, exportBuilder, childDepth);
				childDepth--;
			}			
		}		
		
    }
}
