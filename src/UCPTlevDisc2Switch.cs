using System;
using System.Windows.Forms;

using Echelon.LNS.Interop;
using System.Xml.XPath;


namespace ZallaNex.DevicePlugIn 
{
	// UCPTlevDisc2Switch: Controls configuration property of type levDisc2Switch
  public class UCPTlevDisc2Switch
  {
    #region private members

    /// <summary>
    /// Value is kept in half steps; a raw byte of 200 loads as 100.
    /// </summary>
    public struct SNVT_switch
    {
      public byte State;
      public decimal Value;
    }

    private SNVT_switch  m_st_off;
    private SNVT_switch  m_st_low;
    private SNVT_switch  m_st_med;
    private SNVT_switch  m_st_high;
    private SNVT_switch  m_st_on;

    private LcaError              m_err;           // if error occurs writing to NV, error obj set
    private LcaConfigProperty     m_cp;            // config property object
    private LcaDataPoint          m_dp;            // data point used to read/write to/from device

    // boolean flag indicating if data (in RAM) needs to be saved to device (not in RAM)
    private bool        m_save;     
    #endregion // private members

    // finds the config. prop. UCPTlevDisc2Switch of the object, keeps its data point and the system's error
    // object for Save, and loads the value
    public UCPTlevDisc2Switch(LcaSystem system, LcaLonMarkObject lonmarkObject)
    {
      m_cp = lonmarkObject.ConfigProperties.ItemByName("UCPTlevDisc2Switch");
      m_dp = m_cp.GetDataPoint();
      m_err = system.LastError;
      Load();
    }

    // load config. prop. from RAM (not device) into object's properties
	  public void Load()
    {
      Array slData;

      // RawValue is one-based, so the five Value and State pairs are read from indices 1 to 10, in
      // the order off, low, med, high, on.
      slData = (Array)m_dp.RawValue;

      // Value comes before State in each pair, and Save keeps that same order.
      m_st_off.Value = Convert.ToDecimal(slData.GetValue(1)) / 2;
      m_st_off.State = (byte)slData.GetValue(2);

      m_st_low.Value = Convert.ToDecimal(slData.GetValue(3)) / 2;
      m_st_low.State = (byte)slData.GetValue(4);
      
      m_st_med.Value = Convert.ToDecimal(slData.GetValue(5)) / 2;
      m_st_med.State = (byte)slData.GetValue(6);

      m_st_high.Value = Convert.ToDecimal(slData.GetValue(7)) / 2;
      m_st_high.State = (byte)slData.GetValue(8);

      m_st_on.Value = Convert.ToDecimal(slData.GetValue(9)) / 2;
      m_st_on.State = (byte)slData.GetValue(10);

      m_save = false;         // no need to save to device since just loaded
    }

    // if m_save is true (not in sync with device), save to device
	  public bool Save()
    {
      bool bSaveFailed = false;
      
      if (m_save)                                               // save only if data has changed
      {
        Byte[] buf = new Byte[m_cp.ByteLength];                 // create a byte array to hold data
      
        // Value is doubled back to the raw byte; Convert.ToByte rounds, so 50.3 becomes 101, and a
        // result above 255 throws before the write is tried.
        buf[0] = Convert.ToByte(m_st_off.Value * 2);
        buf[1] = m_st_off.State;

        buf[2] = Convert.ToByte(m_st_low.Value * 2);
        buf[3] = m_st_low.State;

        buf[4] = Convert.ToByte(m_st_med.Value * 2);
        buf[5] = m_st_med.State;

        buf[6] = Convert.ToByte(m_st_high.Value * 2);
        buf[7] = m_st_high.State;

        buf[8] = Convert.ToByte(m_st_on.Value * 2);
        buf[9] = m_st_on.State;
        
        try
        {
          // All five pairs are written together in a single raw update.
          m_dp.RawValue = buf;
        }
        catch
        {
          // Only a communication error produces a failed-save result; any other error is rethrown
          // as fatal.
          if (m_err.Number != Constants.LCA_UPDATE_COMM_ERR)        // if error not due to comm issue 
            {
              throw new Exception(m_err.Description);                   // ...throw a fatal exception
            }
          else
            {
              bSaveFailed = true;
            }
        }
        // Cleared even after a failure, so the next Save writes nothing unless a pair changes
        // again.
        m_save = false;
      }
      return bSaveFailed;
    }

    // accessor methods
    public SNVT_switch ST_OFF 
    {
      get
      {
        return m_st_off;
      }
      set
	    {
        // Struct equality covers both State and Value, so a change to either one marks the pair
        // for saving.
        if(! m_st_off.Equals(value))
        {
          m_st_off = value;
          m_save = true;
        }
	    }
    }

    public SNVT_switch ST_LOW
    {
      get
      {
        return m_st_low;
      }
      set
      {
        if(! m_st_low.Equals(value))
        {
          m_st_low = value;
          m_save = true;
        }
      }
    }

    public SNVT_switch ST_MED
    {
      get
      {
        return m_st_med;
      }
      set
	    {
        if(! m_st_med.Equals(value))
        {
          m_st_med = value;
          m_save = true;
        }
	    }
    }

    public SNVT_switch ST_HIGH
    {
      get
      {
        return m_st_high;
      }
      set
	    {
        if(! m_st_high.Equals(value))
        {
          m_st_high = value;
          m_save = true;
        }
	    }
    }
    
    public SNVT_switch ST_ON
    {
      get
      {
        return m_st_on;
      }
      set
	    {
        if(! m_st_on.Equals(value))
        {
          m_st_on = value;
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
