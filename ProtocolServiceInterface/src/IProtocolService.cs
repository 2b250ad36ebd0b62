using System.Collections.Generic;
using ProtocolDTO;
using System;
using CommonDTO;

namespace ProtocolServiceInterface
{
    /// <summary>
    /// This interface provides all interfaces to the Prtocol Service
    /// </summary>
    public interface IProtocolService
    {
        /// <summary>
        /// This method returns the list of parameter groups
        /// </summary>
        List<ParameterGroupSelectionDTO> GetParameterGroupList();

        /// <summary>
        /// This method returns informations on selected Parameter Types
        /// </summary>
        List<LogParameterDTO> GetParameterConfigList(List<ParameterSelectionDTO> selectedParameterList);

        /// <summary>
        /// This method writes a log to the given path
        /// </summary>
        void WriteLog(String path, LogDTO log);

        /// <summary>
        /// This method reads a log from the given path
        /// </summary>
        LogDTO ReadLog(string path, bool configurationOnly);

        /// <summary>
        /// This method reads the values of the specified converters
        /// </summary>
        List<ParameterValueDTO> ReadValues(List<String> converterIdList);

        /// <summary>
        /// This method exports log data as a csv file
        /// </summary>
        void ExportLogDataAsCSV(String path, LogDTO log);

        /// <summary>
        /// Reports whether the service currently has a connection.
        /// </summary>
        bool IsConnected();
    }
}
