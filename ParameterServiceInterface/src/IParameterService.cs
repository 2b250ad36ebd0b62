/*
 * Declares how callers look up parameter descriptors by id, test whether a parameter is on/off,
 * and load the descriptor configuration from a path, optionally encrypted.
 */
using ParameterDescriptors;

namespace ParameterServiceInterface
{
    public interface IParameterService
    {
        AbstractParameterDescriptor FindParameterDescriptorById(string parameterId);

        AbstractParameterDescriptor GetParameterDescriptorById(string parameterId);

        ParameterDescriptorConfig ParameterDescriptorConfig { get; }

        bool IsOnOffParameter(string parameterId);
        void ReadParameterDescriptorConfig(string path, bool useEncryption);
    }
}
