using System;
using Echelon.LNS.Interop;
using Echelon.LNS.Plugin.Framework;
using System.Windows.Forms;
using System.Resources;

namespace ZallaNex.DevicePlugIn
{
	/// <summary>
	/// Holds the location text. A change is accepted only if it is shorter than the property's byte
	/// length.
	/// </summary>
	public class SCPTlocation
	{
		private LcaConfigProperty    m_cp;
		private LcaDataPoint         m_dp;
		private string               m_value;
		private bool                 m_save;

		public void Load()
		{
			m_value = Convert.ToString (m_dp.FormattedValue);
			m_save = false;
		}

		public void Save()
		{
			// save to Lns Config Property
			if (m_save)
			{					
				m_dp.FormattedValue = m_value;

				//always set save to false
				m_save = false;
			}
		}

		public string Value
		{
			get
			{
				return (m_value);
			}
			set
			{
				// String.Compare treats null as lower than any string. An unchanged value is not
				// marked dirty.
				if (String.Compare (m_value, value) != 0)
				{
					//value ok if within proper length to store in m_dp
					if (value.Length < m_cp.ByteLength)
					{
						m_value = value;
						m_save = true;
					}
				}
			}
		}
		public bool NeedToSave()
		{
			return (m_save);
		}	
	}
}
