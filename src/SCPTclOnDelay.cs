using System;
using Echelon.LNS.Interop;
using Echelon.LNS.Plugin.Framework;
using System.Windows.Forms;
using System.Resources;

namespace ZallaNex.DevicePlugIn
{
	/// <summary>
	/// Same rules as SCPTmaxSendTime: the value is clamped to 0..6553.5 and Save returns true only
	/// on the communication error.
	/// </summary>
	public class SCPTclOnDelay
	{
		private LcaError             m_err;
		private LcaConfigProperty    m_cp;
		private LcaDataPoint         m_dp;
		private bool                 m_save;
		private decimal              m_value;

		/// <summary>
		/// Finds the config property SCPTclOnDelay of the object, keeps its data point and the system's
		/// error object for Save, and loads the value.
		/// </summary>
		public SCPTclOnDelay(LcaSystem system, LcaLonMarkObject lonmarkObject)
		{
			m_cp = lonmarkObject.ConfigProperties.ItemByName("SCPTclOnDelay");
			m_dp = m_cp.GetDataPoint();
			m_err = system.LastError;
			Load();
		}

		public void Load()
		{
			m_value = Convert.ToDecimal (m_dp.FormattedValue);
			m_save = false;
		}

		public bool Save()
		{
			bool retVal = false;

			// save to Lns Config Property
			if (m_save)
			{					
				try
				{
					m_dp.FormattedValue = m_value.ToString();
				}
				catch
				{
					if (m_err.Number != Constants.LCA_UPDATE_COMM_ERR )
					{
						throw new Exception (m_err.Description);
					}
					// trapping fake communication error
					else
					{
						retVal = true;
					}
				}
				//always set save to false
				m_save = false;
			}
			return retVal;
		}

		public decimal Value
		{
			get
			{
				return (m_value);
			}
			set
			{
				if (m_value != value)
				{
					// Out-of-range input is clamped without any error, so a caller cannot tell
					// that its value was changed.
					if (value > 6553.5m)
					{
						m_value = 6553.5m;
					}
					else if (value < 0)
					{
						m_value = 0;
					}
					else
					{
						m_value = value;
					}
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
