using System;
using System.Windows.Forms;

using Echelon.LNS.Interop;
using System.Xml.XPath;

namespace ZallaNex.DevicePlugIn 
{
	// UCPTbadgeFormat: Controls configuration property of type badgeFormat
  public class UCPTbadgeFormat
  {
    private LcaError m_err;                   // if error occurs writing to NV, error obj set
    private LcaConfigProperty m_cp;           // config property object
    private LcaDataPoint m_dp;                // data point used to read/write to/from device
   
    // current value of control
    private string m_value;

    // boolean flag indicating if data (in RAM) needs to be saved to device (not in RAM)
    private bool m_save;     
  
    // load config. prop. from RAM (not device) into object's properties
	  public void Load()
    {
      // Reads the formatted text rather than raw bytes, so Save writes the same text form back.
      m_value = Convert.ToString(m_dp.FormattedValue);
      m_save = false;         // no need to save to device since just loaded
    }

    // if m_save is true (not in sync with device), save to device
	  public bool Save()
    {
      bool bSaveFailed = false;
      
      // An unchanged value skips the write entirely and always reports success.
      if (m_save)       // save only if data has changed
      {
        try
        {
          m_dp.FormattedValue = m_value;
        }
        catch
        {
          // Only a communication error is turned into a failed-save result; any other error
          // becomes a fatal exception carrying the LNS description.
          if (m_err.Number != Constants.LCA_UPDATE_COMM_ERR)        // if error not due to comm issue 
            {
              throw new Exception(m_err.Description);                   // ...throw a fatal exception
            }
          else
          {
            bSaveFailed = true;
          }
        }
        // The flag is cleared even after a failed write, so a second Save will not retry unless
        // the value is set again.
        m_save = false;
      }
      return bSaveFailed;
    }

    // accessor methods
    public string Value
    {
      get
      {
        return m_value;
      }
      set
      {
        if (String.Compare(m_value, value) != 0)          // if new value differs
        {
          // The length must stay below the byte length so the terminating zero still fits; for a
          // byte length of 8 the longest accepted text is 7 characters. Longer text is silently
          // dropped and leaves the flag unchanged.
          if (value.Length < m_cp.ByteLength)             // accommodate '\0' too
          {
            m_value = value;                              // save new value
            m_save = true;                                // record the need for saving to device
          }
        }
      }
    }

    // accessor methods
    public bool NeedToSave ()
    {
      return m_save;
 
    }
  }
}
