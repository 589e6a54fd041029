using System;
using System.Windows.Forms;
using Echelon.LNS.Interop;
using System.Xml.XPath;

namespace ZallaNex.DevicePlugIn 
{
	// UCPTfacilityCode: Controls configuration property of type facilityCode
  public class UCPTfacilityCode 
  {

    private LcaError m_err;                   // if error occurs writing to NV, error obj set
    private LcaConfigProperty m_cp;           // config property object
    private LcaDataPoint m_dp;                // data point used to read/write to/from device
   
    private string m_value;                   // current value of the facility code
    
    // boolean flag indicating if data (in RAM) needs to be saved to device (not in RAM)
    private bool m_save;     
  
    // finds the i-th facility code of the object (0-based: UCPTfacility_1 is 0), keeps its data
    // point and the system's error object for Save, and loads the value
    public UCPTfacilityCode(LcaSystem system, LcaLonMarkObject lonmarkObject, int i)
    {
      m_cp = lonmarkObject.ConfigProperties.ItemByName("UCPTfacility_" + (i + 1));
      m_dp = m_cp.GetDataPoint();
      m_err = system.LastError;
      Load();
    }

    // load config. prop. from RAM (not device) into object's properties
	  public void Load()
    {
      // Reads the formatted text, which Save writes back in the same form.
      m_value = Convert.ToString(m_dp.FormattedValue);
      m_save = false;         // no need to save to device since just loaded
    }

    // if m_save is true (not in sync with device), save to device
	  public bool Save()
    {
      bool bSaveFailed = false;
      
      // Nothing is written when the value is unchanged, and the result is then always false.
      if (m_save)       // save only if data has changed
      {
        try
        {
          m_dp.FormattedValue = m_value;
        }
        catch
        {
          // A communication error only marks the save as failed; any other error is rethrown with
          // the LNS description.
          if (m_err.Number != Constants.LCA_UPDATE_COMM_ERR)        // if error not due to comm issue 
          {
            throw new Exception(m_err.Description);                   // ...throw a fatal exception
          }
          else
          {
            bSaveFailed = true;
          }
        }
        // Cleared even on failure, so the caller must set the value again to retry the write.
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
          // One byte is kept for the terminating zero, so a byte length of 6 allows at most 5
          // characters. Too long a value is ignored without error.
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
