using System;
using System.Text;
using Utilities;
using System.Xml.Serialization;

namespace SystemConfigCommon
{
    /// <summary>
    /// Abstrakte Bedingung
    /// </summary>
    public abstract class AbstractCondition
    {
        // Eindeutiger name der Bedingung
        private string id;
        // Kondition
        private string conditionText;

        [XmlAttribute("Id")]
        public string Id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// Bedingungstext
        /// </summary>
        public string ConditionText
        {
            get { return conditionText; }
            set
            {
                // Store the text before compiling, because CompileCondition reads ConditionText.
                // Every assignment recompiles. Id must already be set. XmlSerializer reads
                // attributes such as Id before elements.
                conditionText = value;
                CompileCondition();
            }
        }

        /// <summary>
        /// Kompiliert die Kondition.
        /// </summary>
        public abstract void CompileCondition();
    }

    /// <summary>
    /// Bedingung für die XML-Parameter. Kann jeden Parameter auswerten. 
    /// </summary>
    public class ParameterCondition : AbstractCondition
    {
        /// <summary>
        /// Auswertung der Bedingung für den Kesseltyp
        /// </summary>
        public const int KONFIG_KESSEL = 3;

        private ICondition condition;


        #region AbstractCondition Members

        public override void CompileCondition()
        {
            // With Id "K1" this gives CompiledCondition_K1, so Id must contain only characters
            // valid in a C# identifier.
            string typeName = String.Format("CompiledCondition_{0}", Id);
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("using System;");
            sb.AppendFormat(
                "public class {0} : SystemConfigCommon.ParameterCondition.ICondition {{",
                typeName);
            sb.AppendLine();
            sb.Append("public bool IsTrue(double software, int sn, int sv, int config){");
            sb.AppendLine();
            // ConditionText is inserted as a C# bool expression over software, sn, sv and config.
            // The two braces close the method and the class.
            sb.AppendFormat("return {0}; }} }}", ConditionText);

            condition =
                (ICondition) CompilerUtil.CompileClassAndCreateInstance(typeName, sb.ToString(), "SystemConfigCommon.dll",
                    "System.dll");
        }

        #endregion

        /// <summary>
        /// Gibt true zurück, wenn die Kondition für den Parameter wahr ist.
        /// </summary>
        public bool IsTrue(double software, int sn, int sv, int config)
        {
            // condition stays null until ConditionText has been set, and this call then throws
            // NullReferenceException.
            return condition.IsTrue(software, sn, sv, config);
        }


        /// <summary>
        /// Interface das Implementiert werden muss.
        /// </summary>
        public interface ICondition
        {

            /// <summary>
            /// The generated source refers to this interface by its full nested name, so it must
            /// stay public.
            /// </summary>
            bool IsTrue(double software, int sn, int sv, int config);
        }
    }
}
