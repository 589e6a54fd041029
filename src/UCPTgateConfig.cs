/*
 * Holds the gate configuration property of one device object as typed fields. The constructor
 * finds the property and calls Load, which decodes the data point's raw byte array into bytes,
 * flags, tenth-unit decimals and four Alarm records. Property setters change a field and set
 * m_save only when the new value differs. Save packs the fields back into a byte buffer in the
 * same order and writes it to the data point, but only while m_save is set. NeedToSave lets a
 * caller check for pending changes before calling Save.
 */
using System;
using System.Windows.Forms;

using Echelon.LNS.Interop;
using System.Xml.XPath;

namespace ZallaNex.DevicePlugIn 
{
	// UCPTgateConfig: Controls configuration property of type gateConfig
  public class UCPTgateConfig 
  {
	  #region private members
    /// <summary>
    /// One alarm's settings, stored on the device as five bytes: two 16-bit big-endian counts
    /// followed by one flag byte.
    /// </summary>
    public struct Alarm
    {
      public int Duration;
      public int MaxSendTime;
      public  bool  Include;
    }

    private byte     m_Function;
    private bool     m_UseDoorFb;
    private byte     m_Language;
    /// <summary>
    /// The reader filters, the badge/PIN wait time and the two pre-alarm times hold the raw byte
    /// divided by 10, so raw 25 becomes 2.5 and the usable range is 0 to 25.5 in steps of 0.1.
    /// </summary>
    private decimal  m_ReaderFilter_1;
    private decimal  m_ReaderFilter_2;
    private decimal  m_BadgePinWaitTime;
    private Alarm    m_LeftOpenAlarm;
    private Alarm    m_IntrusionAlarm;
    private Alarm    m_NoTransitAlarm;
    private Alarm    m_SilentAlarm;
    private decimal  m_PreAlarmOnTime;
    private decimal  m_PreAlarmOffTime;
    private byte     m_ExtEventFunction;
    private byte     m_CommTimeout;
    private byte     m_CommControl;

    /// <summary>
    /// Kept from system.LastError in the constructor; Save reads its Number after a failed write to
    /// choose between throwing and returning a failure.
    /// </summary>
    private LcaError             m_err;           // if error occurs writing to NV, error obj set
    private LcaConfigProperty    m_cp;            // config property object
    private LcaDataPoint         m_dp;            // data point used to read/write to/from device
   
    // boolean flag indicating if data (in RAM) needs to be saved to device (not in RAM)
    private bool        m_save;     
	  #endregion // private members

    // finds the config. prop. UCPTgateConfig of the object, keeps its data point and the system's error
    // object for Save, and loads the value
    public UCPTgateConfig(LcaSystem system, LcaLonMarkObject lonmarkObject)
    {
      m_cp = lonmarkObject.ConfigProperties.ItemByName("UCPTgateConfig");
      m_dp = m_cp.GetDataPoint();
      m_err = system.LastError;
      Load();
    }

    // load config. prop. from RAM (not device) into object's properties
	  public void Load()
    {
      Array slData;

      // The raw array is read from index 1 upward, while Save writes buf from index 0, so raw
      // element n+1 matches buf[n]; keep both offsets in step when adding or moving a field.
      slData = (Array)m_dp.RawValue;
      
      m_Function          =  (byte)slData.GetValue(1);
      // Convert.ToBoolean turns any nonzero byte into true, and Save writes true back as 1, so a
      // stored 2 becomes 1 after the next save.
      m_UseDoorFb         =  Convert.ToBoolean((byte)slData.GetValue(2));
      m_Language          =  (byte)slData.GetValue(3);
      m_ReaderFilter_1    =  Convert.ToDecimal(slData.GetValue(4)) / 10;
      m_ReaderFilter_2    =  Convert.ToDecimal(slData.GetValue(5)) / 10;
      m_BadgePinWaitTime  =  Convert.ToDecimal(slData.GetValue(6)) / 10;
      
      // Two bytes form a big-endian 16-bit count: high byte 1 and low byte 44 give 256*1 + 44 =
      // 300.
      m_LeftOpenAlarm.Duration = 256 * (byte)slData.GetValue(7) + (byte)slData.GetValue(8);
      m_LeftOpenAlarm.MaxSendTime = 256 * (byte)slData.GetValue(9) + (byte)slData.GetValue(10);
      m_LeftOpenAlarm.Include = Convert.ToBoolean((byte)slData.GetValue(11));
      
      m_IntrusionAlarm.Duration = 256 * (byte)slData.GetValue(12) + (byte)slData.GetValue(13);
      m_IntrusionAlarm.MaxSendTime = 256 * (byte)slData.GetValue(14) + (byte)slData.GetValue(15);
      m_IntrusionAlarm.Include = Convert.ToBoolean((byte)slData.GetValue(16));
      
      m_NoTransitAlarm.Duration = 256 * (byte)slData.GetValue(17) + (byte)slData.GetValue(18);
      m_NoTransitAlarm.MaxSendTime = 256 * (byte)slData.GetValue(19) + (byte)slData.GetValue(20);
      m_NoTransitAlarm.Include = Convert.ToBoolean((byte)slData.GetValue(21));
      
      m_SilentAlarm.Duration = 256 * (byte)slData.GetValue(22) + (byte)slData.GetValue(23);
      m_SilentAlarm.MaxSendTime = 256 * (byte)slData.GetValue(24) + (byte)slData.GetValue(25);
      m_SilentAlarm.Include = Convert.ToBoolean((byte)slData.GetValue(26));
      
      m_PreAlarmOnTime = Convert.ToDecimal(slData.GetValue(27)) / 10;
      m_PreAlarmOffTime = Convert.ToDecimal(slData.GetValue(28)) / 10;
      m_ExtEventFunction  =  (byte)slData.GetValue(29);
      m_CommTimeout       =  (byte)slData.GetValue(30);
      m_CommControl       =  (byte)slData.GetValue(31);

      // Load overwrites every field, so any setter changes not yet saved are discarded.
      m_save = false;         // no need to save to device since just loaded
    }

    // if m_save is true (not in sync with device), save to device
	  public bool Save()
    {
      bool bSaveFailed = false;
      
      if (m_save)                                               // save only if data has changed
      {
        // Sized from the property's ByteLength; indices up to 30 are written, so ByteLength must
        // be at least 31, and any bytes past index 30 are sent as zero.
        Byte[] buf = new Byte[m_cp.ByteLength];                 // create a byte array to hold data
      
        buf[0] = m_Function;
        buf[1] = Convert.ToByte(m_UseDoorFb);
        buf[2] = m_Language;
        // The explicit decimal-to-byte cast drops the fraction and throws OverflowException
        // outside 0..255. For example, 2.55 gives 25.5, is stored as 25 and reloads as 2.5, while
        // 26 gives 260 and throws before anything is written.
        buf[3] = (Byte)(m_ReaderFilter_1 * 10);
        buf[4] = (Byte)(m_ReaderFilter_2 * 10);
        buf[5] = (Byte)(m_BadgePinWaitTime * 10);
        
        // Splits the count into high and low bytes, the inverse of Load: 300/256 = 1 and 300%256 =
        // 44. Only counts from 0 to 65535 round-trip.
        buf[6] = (Byte)(m_LeftOpenAlarm.Duration / 256);
        buf[7] = (Byte)(m_LeftOpenAlarm.Duration % 256);
        buf[8] = (Byte)(m_LeftOpenAlarm.MaxSendTime / 256);
        buf[9] = (Byte)(m_LeftOpenAlarm.MaxSendTime % 256);
        buf[10] = Convert.ToByte(m_LeftOpenAlarm.Include);
      
        buf[11] = (Byte)(m_IntrusionAlarm.Duration / 256);
        buf[12] = (Byte)(m_IntrusionAlarm.Duration % 256);
        buf[13] = (Byte)(m_IntrusionAlarm.MaxSendTime / 256);
        buf[14] = (Byte)(m_IntrusionAlarm.MaxSendTime % 256);
        buf[15] = Convert.ToByte(m_IntrusionAlarm.Include);

        buf[16] = (Byte)(m_NoTransitAlarm.Duration / 256);
        buf[17] = (Byte)(m_NoTransitAlarm.Duration % 256);
        buf[18] = (Byte)(m_NoTransitAlarm.MaxSendTime / 256);
        buf[19] = (Byte)(m_NoTransitAlarm.MaxSendTime % 256);
        buf[20] = Convert.ToByte(m_NoTransitAlarm.Include);
      
        buf[21] = (Byte)(m_SilentAlarm.Duration / 256);
        buf[22] = (Byte)(m_SilentAlarm.Duration % 256);
        buf[23] = (Byte)(m_SilentAlarm.MaxSendTime / 256);
        buf[24] = (Byte)(m_SilentAlarm.MaxSendTime % 256);
        buf[25] = Convert.ToByte(m_SilentAlarm.Include);

        buf[26] = (Byte)(m_PreAlarmOnTime * 10);
        buf[27] = (Byte)(m_PreAlarmOffTime * 10);
        buf[28] = m_ExtEventFunction;
        buf[29] = m_CommTimeout;
        buf[30] = m_CommControl;

        try
        {
          m_dp.RawValue = buf;
        }
        catch
        {
          // A communication error is reported by returning true; any other error is rethrown as a
          // plain Exception carrying the LCA error description.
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
        // the true return value is the caller's only sign that the device was not updated.
        m_save = false;
      }
      return bSaveFailed;
    }

    // accessor methods
    public byte Function 
    {
      get
      {
        return m_Function;
      }
      set
	    {
        // Every setter marks the object dirty only on a real change, so assigning the current
        // value leaves NeedToSave false.
        if(m_Function != value)
        {
          m_Function = value;
          m_save = true;
        }
	    }
    }

    public bool UseDoorFb 
    {
      get
      {
        return m_UseDoorFb;
      }
      set
      {
        if(m_UseDoorFb != value)
        {
          m_UseDoorFb = value;
          m_save = true;
        }
      }
    }
    
    public byte Language 
    {
      get
      {
        return m_Language;
      }
      set
	    {
        if(m_Language != value)
        {
          m_Language = value;
          m_save = true;

        }
	    }
    }

    /// <summary>
    /// The setter accepts any decimal; the range is only enforced by the byte cast in Save.
    /// </summary>
    public decimal ReaderFilter_1
    {
      get
      {
        return m_ReaderFilter_1;
      }
      set
	    {
        if(m_ReaderFilter_1 != value)
        {
          m_ReaderFilter_1 = value;
          m_save = true;
        }
	    }
    }

    public decimal ReaderFilter_2
    {
      get
      {
        return m_ReaderFilter_2;
      }
      set
	    {
        if(m_ReaderFilter_2 != value)
        {
          m_ReaderFilter_2 = value;
          m_save = true;
        }
	    }
    }

    public decimal BadgePinWaitTime
    {
      get
      {
        return m_BadgePinWaitTime;
      }
      set
	    {
        if(m_BadgePinWaitTime != value)
        {
          m_BadgePinWaitTime = value;
          m_save = true;
        }
	    }
    }

    public Alarm LeftOpenAlarm
    {
      get
      {
        return m_LeftOpenAlarm;
      }
      set
	    {
        // The default struct Equals compares every field, so changing any one of Duration,
        // MaxSendTime or Include flags a save.
        if(! m_LeftOpenAlarm.Equals(value))
        {
          m_LeftOpenAlarm = value;
          m_save = true;
        }
	    }
    }

    public Alarm IntrusionAlarm
    {
      get
      {
        return m_IntrusionAlarm;
      }
      set
	    {
        if(! m_IntrusionAlarm.Equals(value))
        {
          m_IntrusionAlarm = value;
          m_save = true;
        }
	    }
    }

    public Alarm NoTransitAlarm
    {
      get
      {
        return m_NoTransitAlarm;
      }
      set
	    {
        if(! m_NoTransitAlarm.Equals(value))
        {
          m_NoTransitAlarm = value;
          m_save = true;

        }
	    }
    }


    public Alarm SilentAlarm
    {
      get
      {
        return m_SilentAlarm;
      }
      set
	    {
        if(! m_SilentAlarm.Equals(value))
        {
          m_SilentAlarm = value;
          m_save = true;
        }
	    }
    }

    public decimal PreAlarmOnTime
    {
      get
      {
        return m_PreAlarmOnTime;
      }
      set
	    {
        // Decimal Equals compares numerically, like != in the other setters, so 2.5 and 2.50 count
        // as equal and do not flag a save.
        if(! m_PreAlarmOnTime.Equals(value))
        {
          m_PreAlarmOnTime = value;
          m_save = true;
        }
	    }
    }
    
    public decimal PreAlarmOffTime
    {
      get
      {
        return m_PreAlarmOffTime;
      }
      set
	    {
        if(! m_PreAlarmOffTime.Equals(value))
        {
          m_PreAlarmOffTime = value;
          m_save = true;
        }
	    }
    }

    public byte ExtEventFunction
    {
      get
      {
        return m_ExtEventFunction;
      }
      set
      {
        if(m_ExtEventFunction != value)
        {
          m_ExtEventFunction = value;
          m_save = true;
        }
      }
    }

    public byte CommTimeout
    {
      get
      {
        return m_CommTimeout;
      }
      set
	    {
        if(m_CommTimeout != value)
        {
          m_CommTimeout = value;
          m_save = true;
        }
	    }
    }

    public byte CommControl
    {
      get
      {
        return m_CommControl;
      }
      set
	    {
        if(m_CommControl != value)
        {
          m_CommControl = value;
          m_save = true;
        }
	    }
    }

    // accessor methods
    public bool NeedToSave ()
    {
      // True from the first changing setter call until the next Load or Save.
      return m_save;
    }
  }
}
