/*
 * Holds a reader configuration property as typed fields, including a block of reserved bytes that
 * is read and written back unchanged. The constructor finds the property, allocates the
 * reserved-byte array and calls Load. Load decodes the data point's raw byte array into bytes,
 * flags and tenth-unit decimals. Setters change a field and set m_save only on a real change. Save
 * rebuilds a byte buffer in the same order and writes it to the data point only while m_save is
 * set. A caller can use NeedToSave to skip Save when nothing has changed.
 */
using System;
using System.Windows.Forms;

using Echelon.LNS.Interop;
using System.Xml.XPath;

namespace ZallaNex.DevicePlugIn 
{
	//	UCPTreaderCnf: Controls configuration property of type readerCnf
  public class UCPTreaderCnf 
  {
    private byte      m_ReaderType;
    private byte      m_Out1DefaultState;
    private byte      m_Out2DefaultState;
    private bool      m_Out1Inverted;
    private bool      m_Out2Inverted;
    private bool      m_EnableConsoleDriver;    
    private byte      m_Out1OnAllowed;
    /// <summary>
    /// The four output times hold the raw byte divided by 10, so raw 30 becomes 3.0 and the range
    /// is 0 to 25.5 in steps of 0.1.
    /// </summary>
    private decimal   m_Out1OnAllowedTime;
    private byte      m_Out2OnAllowed;
    private decimal   m_Out2OnAllowedTime;
    private byte      m_Out1OnDenied;
    private decimal   m_Out1OnDeniedTime;
    private byte      m_Out2OnDenied;
    private decimal   m_Out2OnDeniedTime;
    private byte      m_Out1OnDisabled;
    private byte      m_Out2OnDisabled;
    /// <summary>
    /// Carries the reserved bytes from Load to Save so they are written back as read; no property
    /// exposes them.
    /// </summary>
    private byte[]    m_RFU;

    /// <summary>
    /// Kept from system.LastError in the constructor; Save reads its Number after a failed write.
    /// </summary>
    private LcaError             m_err;           // if error occurs writing to NV, error obj set
    private LcaConfigProperty    m_cp;            // config property object
    private LcaDataPoint         m_dp;            // data point used to read/write to/from device

    /// <summary>
    /// Number of reserved bytes, which follow Out2OnDisabled.
    /// </summary>
    private const int NUM_RFU = 15;

    // boolean flag indicating if data (in RAM) needs to be saved to device (not in RAM)
    private bool        m_save;     
  
    // finds the config. prop. UCPTreaderCnf of the object, keeps its data point and the system's error
    // object for Save, and loads the value
    public UCPTreaderCnf(LcaSystem system, LcaLonMarkObject lonmarkObject)
    {
      m_cp = lonmarkObject.ConfigProperties.ItemByName("UCPTreaderCnf");
      m_dp = m_cp.GetDataPoint();
      m_err = system.LastError;
      // Must be allocated before Load runs, because Load fills it element by element.
      m_RFU = new byte[NUM_RFU];
      Load();
    }

    // load config. prop. from RAM (not device) into object's properties
	  public void Load()
    {
      Array slData;

      int i;

      // The raw array is read from index 1 upward, while Save writes buf from index 0, so raw
      // element n+1 matches buf[n]; keep both offsets in step.
      slData = (Array)m_dp.RawValue;

      m_ReaderType        =  (byte)slData.GetValue(1);
      m_Out1DefaultState  =  (byte)slData.GetValue(2);
      m_Out2DefaultState  =  (byte)slData.GetValue(3);
      // Any nonzero byte loads as true, and Save writes true back as 1.
      m_Out1Inverted      =  System.Convert.ToBoolean((byte)slData.GetValue(4));
      m_Out2Inverted      =  System.Convert.ToBoolean((byte)slData.GetValue(5));
      m_EnableConsoleDriver = System.Convert.ToBoolean((byte)slData.GetValue(6));
      m_Out1OnAllowed     =  (byte)slData.GetValue(7);
      m_Out1OnAllowedTime =  Convert.ToDecimal(slData.GetValue(8)) / 10;
      m_Out2OnAllowed     =  (byte)slData.GetValue(9);
      m_Out2OnAllowedTime =  Convert.ToDecimal(slData.GetValue(10)) / 10;
      m_Out1OnDenied      =  (byte)slData.GetValue(11);
      m_Out1OnDeniedTime  =  Convert.ToDecimal(slData.GetValue(12)) / 10;
      m_Out2OnDenied      =  (byte)slData.GetValue(13);
      m_Out2OnDeniedTime  =  Convert.ToDecimal(slData.GetValue(14)) / 10;
      m_Out1OnDisabled    =  (byte)slData.GetValue(15);
      m_Out2OnDisabled    =  (byte)slData.GetValue(16);

      // Raw elements 17 to 31 go into m_RFU[0] to m_RFU[14].
      for (i = 0; i < NUM_RFU; i++)
      {
        m_RFU[i] = (byte)slData.GetValue(17 + i);
      }

      // Load overwrites every field, so setter changes not yet saved are discarded.
      m_save = false;         // no need to save to device since just loaded
    }

    // if m_save is true (not in sync with device), save to device
	  public bool Save()
    {
      bool bSaveFailed = false;
      
      int i;
      
      if (m_save)                                               // save only if data has changed
      {
        // Indices 0 to 30 are written (16 fixed bytes plus NUM_RFU), so ByteLength must be at
        // least 31; any bytes past index 30 are sent as zero.
        Byte[] buf = new Byte[m_cp.ByteLength];                 // create a byte array to hold data
      
        buf[0] = m_ReaderType;
        buf[1] = m_Out1DefaultState;
        buf[2] = m_Out2DefaultState;
        buf[3] = System.Convert.ToByte(m_Out1Inverted);
        buf[4] = System.Convert.ToByte(m_Out2Inverted);
        buf[5] = System.Convert.ToByte(m_EnableConsoleDriver);
        buf[6] = m_Out1OnAllowed;
        // Convert.ToByte on a decimal rounds to the nearest whole number, with ties going to even,
        // and throws OverflowException above 255. For example, 2.55 gives 25.5 and is stored as
        // 26, while 2.45 gives 24.5 and is stored as 24.
        buf[7] = Convert.ToByte(m_Out1OnAllowedTime * 10);
        buf[8] = m_Out2OnAllowed;
        buf[9] = Convert.ToByte(m_Out2OnAllowedTime * 10);
        buf[10] = m_Out1OnDenied;
        buf[11] = Convert.ToByte(m_Out1OnDeniedTime * 10);
        buf[12] = m_Out2OnDenied;
        buf[13] = Convert.ToByte(m_Out2OnDeniedTime * 10);
        buf[14] = m_Out1OnDisabled;
        buf[15] = m_Out2OnDisabled;

        // Writes the reserved bytes back at buf[16] to buf[30], matching raw elements 17 to 31 in
        // Load.
        for (i = 0; i < NUM_RFU; i++)
        {
          buf[16 + i] = m_RFU[i];
        }

        try
        {
          m_dp.RawValue = buf;
        }
        catch
        {
          // A communication error is reported by returning true; any other error is rethrown as a
          // plain Exception with the LCA error description.
          if (m_err.Number != Constants.LCA_UPDATE_COMM_ERR)        // if error not due to comm issue 
            {
              throw new Exception(m_err.Description);                   // ...throw a fatal exception
            }
          else
            {
              bSaveFailed = true;
            }
        }
        // Cleared even after a communication failure, so NeedToSave returns false afterwards and
        // the true return value is the only sign that the write did not happen.
        m_save = false;
      }
      return bSaveFailed;
    }

    // accessor methods
    public byte ReaderType 
    {
      get
      {
        return m_ReaderType;
      }
      set
	    {
        // Every setter flags a save only when the value actually changes, so assigning the current
        // value keeps NeedToSave false.
        if(m_ReaderType != value)
        {
          m_ReaderType = value;
          m_save = true;
        }
	    }
    }

    public byte Out1DefaultState 
    {
      get
      {
        return m_Out1DefaultState;
      }
      set
      {
        if(m_Out1DefaultState != value)
        {
          m_Out1DefaultState = value;
          m_save = true;
        }
      }
    }

    public byte Out2DefaultState 
    {
      get
      {
        return m_Out2DefaultState;
      }
      set
      {
        if(m_Out2DefaultState != value)
        {
          m_Out2DefaultState = value;
          m_save = true;
        }
      }
    }

    public bool Out1Inverted 
    {
      get
      {
        return m_Out1Inverted;
      }
      set
	    {
        if(m_Out1Inverted != value)
        {
          m_Out1Inverted = value;
          m_save = true;
        }
	    }
    }

    public bool Out2Inverted 
    {
      get
      {
        return m_Out2Inverted;
      }
      set
      {
        if(m_Out2Inverted != value)
        {
          m_Out2Inverted = value;
          m_save = true;
        }
      }
    }

    public bool EnableConsoleDriver 
    {
      get
      {
        return m_EnableConsoleDriver;
      }
      set
	    {
        if(m_EnableConsoleDriver != value)
        {
          m_EnableConsoleDriver = value;
          m_save = true;
        }
	    }
    }

    public byte Out1OnAllowed 
    {
      get
      {
        return m_Out1OnAllowed;
      }
      set
	    {
        if(m_Out1OnAllowed != value)
        {
          m_Out1OnAllowed = value;
          m_save = true;
        }
	    }
    }

    /// <summary>
    /// Any decimal is accepted here; values above 25.5 only fail later, when Convert.ToByte throws
    /// in Save.
    /// </summary>
    public decimal Out1OnAllowedTime
    {
      get
      {
        return m_Out1OnAllowedTime;
      }
      set
	    {
        if(m_Out1OnAllowedTime != value)
        {
          m_Out1OnAllowedTime = value;
          m_save = true;

        }
	    }
    }

    public byte Out2OnAllowed 
    {
      get
      {
        return m_Out2OnAllowed;
      }
      set
	    {
        if(m_Out2OnAllowed != value)
        {
          m_Out2OnAllowed = value;
          m_save = true;
        }
	    }
    }

    public decimal Out2OnAllowedTime
    {
      get
      {
        return m_Out2OnAllowedTime;
      }
      set
	    {
        if(m_Out2OnAllowedTime != value)
        {
          m_Out2OnAllowedTime = value;
          m_save = true;
        }
	    }
    }

    public byte Out1OnDenied 
    {
      get
      {
        return m_Out1OnDenied;
      }
      set
	    {
        if(m_Out1OnDenied != value)
        {
          m_Out1OnDenied = value;
          m_save = true;
        }
	    }
    }

    public decimal Out1OnDeniedTime
    {
      get
      {
        return m_Out1OnDeniedTime;
      }
      set
	    {
        if(m_Out1OnDeniedTime != value)
        {
          m_Out1OnDeniedTime = value;
          m_save = true;
        }
	    }
    }

    public byte Out2OnDenied 
    {
      get
      {
        return m_Out2OnDenied;
      }
      set
	    {
        if(m_Out2OnDenied != value)
        {
          m_Out2OnDenied = value;
          m_save = true;
        }
	    }
    }

    public decimal Out2OnDeniedTime
    {
      get
      {
        return m_Out2OnDeniedTime;
      }
      set
	    {
        if(m_Out2OnDeniedTime != value)
        {
          m_Out2OnDeniedTime = value;
          m_save = true;
        }
	    }
    }

    public byte Out1OnDisabled 
    {
      get
      {
        return m_Out1OnDisabled;
      }
      set
	    {
        if(m_Out1OnDisabled != value)
        {
          m_Out1OnDisabled = value;
          m_save = true;
        }
	    }
    }

    public byte Out2OnDisabled 
    {
      get
      {
        return m_Out2OnDisabled;
      }
      set
	    {
        if(m_Out2OnDisabled != value)
        {
          m_Out2OnDisabled = value;
          m_save = true;
        }
      }
    }

    // accessor methods
    public bool NeedToSave()
    {
      // True from the first changing setter call until the next Load or Save.
      return m_save;
    }
  }
}
