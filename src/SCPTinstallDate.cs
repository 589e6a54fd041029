using System;
using Echelon.LNS.Interop;
using Echelon.LNS.Plugin.Framework;
using System.Windows.Forms;
using System.Resources;

namespace ZallaNex.DevicePlugIn
{
	// save format
	//    B0   number of year hi bits
	//    B1   number of year lo bits
	//    B2   number of months
	//    B3   number of days
	//    B4   number of hours
	//    B5   number of minutes
	//    B6   number of seconds
	
	public class SCPTinstallDate
	{
		private LcaConfigProperty    m_cp;
		private LcaDataPoint         m_dp;
		private DateTime             m_value;
		private bool                 m_save;

		public void Load()
		{ 
			// RawValue is read as an Array. The reads below start at index 1, while Save writes
			// from index 0.
			Array slData = (Array) m_dp.RawValue;
			byte year_hi;
			byte year_lo;
			byte mon;  // number of months
			byte day;  // number of days
			byte hr;   // number of hours
			byte min;  // number of minutes
			byte sec;  // number of seconds
				
			m_save = false;
			try
			{
				year_hi =  (byte) slData.GetValue(1);
				year_lo =  (byte) slData.GetValue(2);
				mon = (byte) slData.GetValue(3);   
				day = (byte) slData.GetValue(4);   
				hr = (byte) slData.GetValue(5);   
				min = (byte) slData.GetValue(6);   
				sec = (byte) slData.GetValue(7);   
				// Year is stored big-endian across two bytes. Example: hi 7 and lo 210 give
				// 7*256+210 = 2002.
				int yr = (256*year_hi) + year_lo;
				m_value = new DateTime(yr, mon, day, hr, min, sec);
			}
			catch
			{
				m_value = new DateTime (2002, 1, 1, 0, 0, 0);
				m_save = true;
			}
		}

		public void Save()
		{
			// save to Lns Config Property
			if (m_save)
			{					
				// The buffer is sized by the property's byte length. Bytes past index 6 stay zero.
				byte[] raw_data = new Byte[m_cp.ByteLength];

				// year
				raw_data[0] = (byte)(m_value.Year/256);
				raw_data[1] = (byte)(m_value.Year%256);
				// month
				raw_data[2] = (byte)m_value.Month;  
				// day
				raw_data[3] = (byte)m_value.Day; 
				// hour
				raw_data[4] = (byte)m_value.Hour;     
				// minute
				raw_data[5] = (byte)m_value.Minute;
				// second
				raw_data[6] = (byte)m_value.Second;       

				m_dp.RawValue = raw_data;

				//always set save to false
				m_save = false;
			}
		}

		public DateTime Value
		{
			get
			{
				return (m_value);
			}
			set
			{
				if (m_value != value)
				{
					m_value = value;
					m_save = true;
				}
			}
		}
		public bool NeedToSave()
		{
			return (m_save);
		}	
	}
}
