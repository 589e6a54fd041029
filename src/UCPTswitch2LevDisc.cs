using System;
using System.Windows.Forms;

using Echelon.LNS.Interop;
using System.Xml.XPath;

namespace ZallaNex.DevicePlugIn 
{
	// UCPTswitch2LevDisc : Controls configuration property of type switch2LevDisc 
  public class UCPTswitch2LevDisc 
  {

    private byte m_switch_on;
    private byte m_switch_off;

    private LcaError             m_err;           // if error occurs writing to NV, error obj set
    private LcaConfigProperty    m_cp;            // config property object
    private LcaDataPoint         m_dp;            // data point used to read/write to/from device

    // boolean flag indicating if data (in RAM) needs to be saved to device (not in RAM)
    private bool        m_save;     
  
    // finds the config. prop. UCPTswitch2LevDisc of the object, keeps its data point and the system's error
    // object for Save, and loads the value
    public UCPTswitch2LevDisc(LcaSystem system, LcaLonMarkObject lonmarkObject)
    {
      m_cp = lonmarkObject.ConfigProperties.ItemByName("UCPTswitch2LevDisc");
      m_dp = m_cp.GetDataPoint();
      m_err = system.LastError;
      Load();
    }

    // load config. prop. from RAM (not device) into object's properties
	  public void Load()
    {
      Array slData;

      // RawValue is one-based, so the on byte is at index 1 and the off byte at index 2.
      slData = (Array)m_dp.RawValue;

      m_switch_on = (byte)slData.GetValue(1);
      m_switch_off = (byte)slData.GetValue(2);

      m_save = false;         // no need to save to device since just loaded
    }

    // if m_save is true (not in sync with device), save to device
	  public bool Save()
    {
      bool bSaveFailed = false;
      
      if (m_save)                                               // save only if data has changed
      {
        // The buffer uses the property's full byte length; any bytes past the first two are
        // written as zero.
        Byte[] buf = new Byte[m_cp.ByteLength];                 // create a byte array to hold data
      
        buf[0] = m_switch_on;
        buf[1] = m_switch_off;
        
        try
        {
          m_dp.RawValue = buf;
        }
        catch
        {
          // A communication error is returned as a failed save; any other error is thrown with the
          // LNS description.
          if (m_err.Number != Constants.LCA_UPDATE_COMM_ERR)        // if error not due to comm issue 
            {
              throw new Exception(m_err.Description);                   // ...throw a fatal exception
            }
          else
            {
              bSaveFailed = true;
            }
        }
        // Cleared even after a failed write, so the caller must set a value again to retry.
        m_save = false;
      }
      return bSaveFailed;
    }

    // accessor methods
    public byte SwitchOn 
    {
      get
      {
        return m_switch_on;
      }
      set
	    {
        // Setting the same value again does not mark the property for saving.
        if(m_switch_on != value)
        {
          m_switch_on = value;
          m_save = true;
        }
	    }
    }

    public byte SwitchOff 
    {
      get
      {
        return m_switch_off;
      }
      set
	    {
        if(m_switch_off != value)
        {
          m_switch_off = value;
          m_save = true;
        }
	    }
    }

    // accessor methods
    public bool NeedToSave()
    {
      return m_save;
    }
  }
}
