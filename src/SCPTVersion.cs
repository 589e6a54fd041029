/*
 * Reads a major and a minor revision number from two data points as bytes and exposes them
 * separately and as a dotted version string.
 */
using System;
using Echelon.LNS.Interop;
using Echelon.LNS.Plugin.Framework;
using System.Windows.Forms;
using System.Resources;

namespace ZallaNex.DevicePlugIn
{
	// save format
	//    B0   major revision number
	//    B1   minor revision number
	
	public class SCPTVersion
	{
		private LcaDataPoint         m_dp_MajorVer;
		private LcaDataPoint         m_dp_MinorVer;
		private byte                 m_MajorVer;
		private byte                 m_MinorVer;

		public void Load()
		{
			// Convert.ToByte throws unless the formatted text is a whole number from 0 to 255; if
			// the minor read fails, the major value is already updated.
			m_MajorVer = Convert.ToByte (m_dp_MajorVer.FormattedValue);
			m_MinorVer = Convert.ToByte (m_dp_MinorVer.FormattedValue);
		}

		public byte MajorVer
		{
			get {return m_MajorVer;}
		}

		public byte MinorVer
		{
			get {return m_MinorVer;}
		}

		public string VersionString
		{
			// With major 2 and minor 5 this gives "2.5"; before any Load both fields are 0, giving
			// "0.0".
			get {return m_MajorVer.ToString() + "." + m_MinorVer.ToString();}
		}
	}
}
