/*
 * Configuration contract: write and read the configuration and expose a settable FileState.
 */
using Declarations;

namespace CSGUIControls
{
    public interface IReadWriteConfig
    {
        void WriteConfig();
        void ReadConfig();
        FileState FileState { set; get; }
    }
}
