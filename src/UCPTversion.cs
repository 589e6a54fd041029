using System;
using System.Windows.Forms;

using Echelon.LNS.Interop;
using System.Xml.XPath;


namespace ZallaNex.DevicePlugIn 
{
	// UCPTversion: Retrieves Revision number of Binary (set in configuration properties)
  public class UCPTversion  
  {

    private LcaNetworkVariable m_nv;      // network variable
    private LcaDataPoint m_dp;            // data point used to read/write to/from device
  
    // Revision number of device
    private byte  m_AppId;     
    private byte  m_Major;
    private byte  m_Minor;
 	  private byte  m_Revision;
  
    // reads the version network variable of the Node Object
    public UCPTversion(LcaLonMarkObject nodeObject)
    {
      m_nv = nodeObject.NetworkVariables.ItemByName("nvoVersion");
      m_dp = m_nv.GetDataPoint();
      Load();
    }

	  public void Load()
    {
      Array slData;
      
      // RawValue is read as a one-based array, so index 1 holds the first byte of the value; the
      // four version bytes sit at indices 1 to 4.
      slData = (Array)m_dp.RawValue;

      // retrieve version data read from device
      m_AppId = (byte)slData.GetValue(1);
      m_Major = (byte)slData.GetValue(2);
      m_Minor = (byte)slData.GetValue(3);
      m_Revision = (byte)slData.GetValue(4);
    }

    public byte ApplicationId
    {
      get 
      { 
        return m_AppId; 
      }
      // Setters are empty, so assignments are ignored and the version can only change through
      // Load.
      set
      {
      }
    }
    
    public byte MajorVer
    {
      get 
      { 
        return m_Major; 
      }
      set
      {
      }
    }
    
    public byte MinorVer
    {
      get 
      { 
        return m_Minor; 
      }
      set
      {
      }
    }
    
    public byte Revision
    {
      get 
      { 
        return m_Revision; 
      }
      set
      {
      }
    }
    
    public string StrVersion
    {
      get 
      {
        return m_AppId.ToString() + "." + m_Major.ToString() + "." + m_Minor.ToString() + "." + m_Revision.ToString();
      }
      set
      {
      }
    }

    public string ShortStrVersion
    {
      get
      {
        // Omits the application id, so the same bytes give "1.20.7".
        return m_Major.ToString() + "." + m_Minor.ToString() + "." + m_Revision.ToString();
      }
      set
      {
      }
    }
  }
}
