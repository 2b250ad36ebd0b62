/*
 * Declares a contract for reading and writing configuration and log objects through paired get and
 * set methods. Each method reports its outcome as a ServiceStatus, and read results come back
 * through out parameters. Indexed variants address one element of a list. Log items are fetched
 * page by page, and getLogItemPageCount reports the number of pages.
 */
using System;
using CoCoDTOObjects;
using System.Collections.Generic;
using ProtocolDTO;
using System.Windows;

namespace CoCoDTOService
{
    public interface CoCoDTOService
    {

        bool IsConnected();

        ServiceStatus getCommunicationResetDTO( out CommunicationResetDTO dto);
        ServiceStatus setCommunicationResetDTO(CommunicationResetDTO dto);

        ServiceStatus getSMSConfigDTO( out SMSConfigDTO dto );
        ServiceStatus setSMSConfigDTO( SMSConfigDTO dto );

        ServiceStatus getSMSDestinationDTO( out SMSDestinationDTO dto, int index );
        ServiceStatus setSMSDestinationDTO( SMSDestinationDTO dto, int index );

        ServiceStatus getEntryDTO( out EntryDTO dto, int index );
        ServiceStatus setEntryDTO( EntryDTO dto, int index );

        ServiceStatus getOutputDTO( out OutputDTO dto, int index );
        ServiceStatus setOutputDTO( OutputDTO dto, int index );

        ServiceStatus getEventStorageDTO( out EventStorageDTO dto );
        ServiceStatus setEventStorageDTO( EventStorageDTO dto );

        ServiceStatus getEWIListDTO( out EWIListDTO dto );
        ServiceStatus setEWIListDTO( EWIListDTO dto );

        ServiceStatus getOfflineLogParameterDTO( out OfflineLogParameterDTO dto );
        ServiceStatus setOfflineLogParameterDTO( OfflineLogParameterDTO dto );

        ServiceStatus getLogItemPageCount( out int pages );
        ServiceStatus getLogItemDTOs( out IList<LogItemDTO> dtos, int page );
        ServiceStatus setLogItemDTO( IList<LogItemDTO> dtos, int page );

        /// <summary>
        /// Reports a start and an end time through two out parameters, with the same ServiceStatus
        /// convention as the other reads.
        /// </summary>
        ServiceStatus GetTimeRange( out DateTime dtfrom, out DateTime dtTo );
    }
}
