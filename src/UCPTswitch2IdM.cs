using System;
using System.Windows.Forms;

using Echelon.LNS.Interop;
using System.Xml.XPath;

namespace ZallaNex.DevicePlugIn 
{
	// UCPTswitch2IdM: Controls configuration property of type switch2IdM
  public class UCPTswitch2IdM 
  {
    private byte m_switch_on;
    private byte m_switch_off;
   
    private LcaError             m_err;           // if error occurs writing to NV, error obj set
    private LcaConfigProperty    m_cp;            // config property object
    private LcaDataPoint         m_dp;            // data point used to read/write to/from device

    // boolean flag indicating if data (in RAM) needs to be saved to device (not in RAM)
    private bool        m_save;     
  
    // finds the config. prop. UCPTswitch2IdM of the object, keeps its data point and the system's error
    // object for Save, and loads the value
    public UCPTswitch2IdM(LcaSystem system, LcaLonMarkObject lonmarkObject)
    {
      m_cp = lonmarkObject.ConfigProperties.ItemByName("UCPTswitch2IdM");
      m_dp = m_cp.GetDataPoint();
      m_err = system.LastError;
      Load();
    }

    // load config. prop. from RAM (not device) into object's properties
	  public void Load()
    {
      Array slData;

      // RawValue is one-based, so index 1 is the on byte and index 2 is the off byte.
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
        // The buffer is sized by the property's byte length, and anything past the two switch
        // bytes goes out as zero.
        Byte[] buf = new Byte[m_cp.ByteLength];                 // create a byte array to hold data
      
        buf[0] = m_switch_on;
        buf[1] = m_switch_off;
        
        try
        {
          m_dp.RawValue = buf;
        }
        catch
        {
          // Only a communication error is reported as a failed save; any other error is rethrown.
          if (m_err.Number != Constants.LCA_UPDATE_COMM_ERR)        // if error not due to comm issue 
            {
              throw new Exception(m_err.Description);                   // ...throw a fatal exception
            }
          else
            {
              bSaveFailed = true;
            }
        }
        // Cleared whatever the outcome, so a failed write is not retried on the next Save.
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
        // Only a real change sets the save flag.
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
