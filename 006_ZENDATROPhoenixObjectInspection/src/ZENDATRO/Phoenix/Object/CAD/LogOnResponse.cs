/*
 * Carries log-on result data as public fields that callers set directly. Numeric fields start at
 * -1 or long.MinValue and strings at empty, except sHazmaturl and objTerminal, which start as
 * null.
 */
using System;

using ZENDATRO.Framework.Object.Setup;

namespace ZENDATRO.Phoenix.Object.CAD
{
	public class LogOnResponse
	{
		public Terminal objTerminal;
		
		public int iClientPort = -1;
		public int iJurisID = -1;
		
		/// <summary>
		/// Uses the same long.MinValue marker as Terminal's PFID fields.
		/// </summary>
		public long PFID = Int64.MinValue;
		
		public bool gMultiJuris;
		public bool gIsDispatchInTakeCall;
		
		public string sSessionID = "";
		public string sSessionInfoID = "";
		public string sTerminalID = "";
		public string sClientIP = "";
		public string sPFCode = "";
		public string RMSBaseURL = "";
		public string FireRMSBaseURL = "";
		public string sPFDivision = "";
		public string sPFSection = "";
		public string sPFSquad = "";
		public string Fullname = "";
		public string sCADServer = "";
		public string sPFRank = "";
		public string VehNbr = "";
        public string sHazmaturl;
        public string Email = "";

		public LogOnResponse()
		{
		}
	}
}
