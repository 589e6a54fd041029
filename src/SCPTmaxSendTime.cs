/*
 * Wraps three decimal configuration values that load from a data point's formatted text, keep
 * edits between 0 and 6553.5, and write back only after a change. Only the first class locates its
 * property and loads in its constructor. In each class, Save clears the change flag after a write;
 * if the write throws, it returns true for the tolerated error number and otherwise throws the
 * system's error description.
 */
using System;
using Echelon.LNS.Interop;
using Echelon.LNS.Plugin.Framework;
using System.Windows.Forms;
using System.Resources;

namespace ZallaNex.DevicePlugIn
{
	public class SCPTmaxSendTime
	{
		/// <summary>
		/// Save reads its Number and Description only when a write throws.
		/// </summary>
		private LcaError             m_err;
		private LcaConfigProperty    m_cp;
		private LcaDataPoint         m_dp;
		private bool                 m_save;
		private decimal              m_value;

		/// <summary>
		/// Finds the config property SCPTmaxSendTime of the object's network variable nv, keeps its data point and the system's
		/// error object for Save, and loads the value.
		/// </summary>
		public SCPTmaxSendTime(LcaSystem system, LcaLonMarkObject lonmarkObject, string nv)
		{
			// The property is looked up under the named network variable, not among the object's
			// own config properties.
			m_cp = lonmarkObject.NetworkVariables.ItemByName(nv).ConfigProperties.ItemByName("SCPTmaxSendTime");
			m_dp = m_cp.GetDataPoint();
			m_err = system.LastError;
			// Loading here leaves m_save false, so a new instance writes nothing until Value
			// changes.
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
					// Any other error number escapes as a new Exception before m_save is cleared,
					// so the value stays marked for saving.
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
				// Setting 7000 stores 6553.5 and setting -2 stores 0. The comparison uses the
				// input before clamping, so setting 7000 while 6553.5 is held still marks a save.
				if (m_value != value)
				{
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

	/// <summary>
	/// Shares the load, range and save rules of SCPTmaxSendTime.
	/// </summary>
	public class SCPTminSendTime
	{
		private LcaError             m_err;
		private LcaConfigProperty    m_cp;
		private LcaDataPoint         m_dp;
		private bool                 m_save;
		private decimal              m_value;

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

	/// <summary>
	/// Follows the same pattern again. Save returns false after a normal write and true only when
	/// the tolerated error is swallowed.
	/// </summary>
	public class SCPTmaxRcvTime
	{
		private LcaError             m_err;
		private LcaConfigProperty    m_cp;
		private LcaDataPoint         m_dp;
		private bool                 m_save;
		private decimal              m_value;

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
		/// <summary>
		/// Stays true after a Value change until Load runs or a Save finishes without throwing.
		/// </summary>
		public bool NeedToSave()
		{
			return (m_save);
		}	
	}
}
