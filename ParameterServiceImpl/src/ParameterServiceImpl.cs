/*
 * Holds one descriptor configuration read from a file and passes ID lookups through to it.
 * ReadParameterDescriptorConfig must run first, because the field starts null and every lookup and
 * the property use it.
 */
using ParameterDescriptors;
using ParameterServiceInterface;

namespace ParameterServiceImpl
{
    public class ParameterServiceImpl : IParameterService
    {
        ParameterDescriptorConfig parameterDescriptorConfig;

        public AbstractParameterDescriptor FindParameterDescriptorById(string parameterId)
        {
            return parameterDescriptorConfig.FindParameterDescriptorById(parameterId);
        }

        public AbstractParameterDescriptor GetParameterDescriptorById(string parameterId)
        {
            return parameterDescriptorConfig.GetParameterDescriptorById(parameterId);
        }

        public void ReadParameterDescriptorConfig(string path, bool useEncryption)
        {
            // Each call replaces the whole configuration held so far.
            parameterDescriptorConfig = ParameterDescriptorConfig.ReadFromFile(path, useEncryption);
        }

        public bool IsOnOffParameter(string parameterId)
        {
            AbstractParameterDescriptor parameterDescriptor = GetParameterDescriptorById(parameterId);
            // A type test is false for null, so a null lookup result gives false.
            if (parameterDescriptor is OnOffParameterDecsriptor)
            {
                return true;
            }
            return false;
        }

        public ParameterDescriptorConfig ParameterDescriptorConfig { get => parameterDescriptorConfig; }
    }
}
