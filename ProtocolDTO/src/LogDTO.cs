/*
 * Holds one log's settings and contents: a version, an interval number with its time base, the
 * parameters being logged and the recorded items that pair values with those parameters.
 */
using ProtocolCommon;
using System;
using System.Collections.Generic;
namespace ProtocolDTO
{
	public class LogDTO
	{
		/// <summary>
		/// Starts at 1 unless a caller sets another value.
		/// </summary>
		private int version = 1;
		public int Version
		{
			get { return version; }
			set { version = value; }
		}
		/// <summary>
		/// Defaults to 30, and the setter does no range check, so zero or negative values are
		/// stored as given.
		/// </summary>
		private int timeInterval = 30;
		public int TimeInterval
		{
			get { return timeInterval; }
			set { timeInterval = value; }
		}
		private IntervalTimeBase intervalTimeBase;
		public IntervalTimeBase IntervalTimeBase
		{
			get { return intervalTimeBase; }
			set { intervalTimeBase = value; }
		}

		/// <summary>
		/// Both lists start empty rather than null, but the setters store whatever is passed, null
		/// included.
		/// </summary>
		private IList<LogParameterDTO> parameterList = new List<LogParameterDTO>();
		public IList<LogParameterDTO> ParameterList
		{
			get { return parameterList; }
			set { parameterList = value; }
		}

		private List<LogItemDTO> logItems = new List<LogItemDTO>();
		public List<LogItemDTO> LogItems
		{
			get { return logItems; }
			set { logItems = value; }
		}
	}
}
