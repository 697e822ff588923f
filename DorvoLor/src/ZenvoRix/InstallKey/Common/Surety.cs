using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace ZenvoRix.InstallKey.Common
{
  /// <summary>
  /// The validation server's statement of what an install key licenses on a computer. It is
  /// stored and sent as XML signed with the keyset password.
  /// </summary>
  public class Surety
  {
    #region Data Members

    private string _validationCode;
    private EnumValidationStatus _validationStatus;
    private bool _isTrial;
    private DateTime _trialExpires;
    private Guid _installGuid;
    private int _installCount;
    private int _maxInstalls;
    private string _customerName;
    private string _keyset;
    private List<InstallIdentifier> _installIdentifiers;
    private readonly Dictionary<string, object> _propertyBag;

    #endregion

    public Surety()
    {
      this._validationStatus = EnumValidationStatus.None;
      this._installIdentifiers = new List<InstallIdentifier>();
      this._propertyBag = new Dictionary<string, object>();
    }

    #region Properties

    /// <summary>
    /// Gets or sets the encrypted salted hash that signs the rest of the surety.
    /// </summary>
    public string ValidationCode
    {
      get { return _validationCode; }
      set { _validationCode = value; }
    }

    public EnumValidationStatus ValidationStatus
    {
      get { return _validationStatus; }
      set { _validationStatus = value; }
    }

    public bool IsTrial
    {
      get { return _isTrial; }
      set { _isTrial = value; }
    }

    public DateTime TrialExpires
    {
      get { return _trialExpires; }
      set { _trialExpires = value; }
    }

    public Guid InstallGuid
    {
      get { return _installGuid; }
      set { _installGuid = value; }
    }

    public int InstallCount
    {
      get { return _installCount; }
      set { _installCount = value; }
    }

    public int MaxInstalls
    {
      get { return _maxInstalls; }
      set { _maxInstalls = value; }
    }

    public string CustomerName
    {
      get { return _customerName; }
      set { _customerName = value; }
    }

    /// <summary>
    /// Gets or sets the keyset name.
    /// </summary>
    public string Keyset
    {
      get { return _keyset; }
      set { _keyset = value; }
    }

    public List<InstallIdentifier> InstallIdentifiers
    {
      get { return _installIdentifiers; }
      set { _installIdentifiers = value; }
    }

    /// <summary>
    /// Gets the custom values that travel with the surety.
    /// </summary>
    [XmlIgnore]
    public Dictionary<string, object> PropertyBag
    {
      get { return _propertyBag; }
    }

    /// <summary>
    /// The property bag in a form the XML serializer can write and read.
    /// </summary>
    [XmlArray("PropertyBag")]
    [XmlArrayItem("Property")]
    public PropertyBagEntry[] PropertyBagEntries
    {
      get
      {
        List<PropertyBagEntry> entries = new List<PropertyBagEntry>();
        foreach (KeyValuePair<string, object> pair in _propertyBag)
          entries.Add(new PropertyBagEntry { Key = pair.Key, Value = pair.Value });
        return entries.ToArray();
      }
      set
      {
        _propertyBag.Clear();
        if (value == null)
          return;
        foreach (PropertyBagEntry entry in value)
          _propertyBag[entry.Key] = entry.Value;
      }
    }

    #endregion

    /// <summary>
    /// Signs the surety with the password and returns its XML.
    /// </summary>
    public static string SerializeSurety(Surety surety, string password)
    {
      SuretySigner signer = new SuretySigner(password);
      signer.Sign(surety);
      using (MemoryStream stream = new MemoryStream())
      {
        using (StreamWriter writer = new StreamWriter(stream, new UTF8Encoding(false)))
        {
          XmlSerializer serializer = new XmlSerializer(typeof(Surety));
          serializer.Serialize(writer, surety);
          writer.Flush();
          return Encoding.UTF8.GetString(stream.ToArray());
        }
      }
    }

    /// <summary>
    /// Reads a surety from XML and checks its signature with the password. Unreadable XML and a
    /// signature that does not match both raise a TransferObjectException.
    /// </summary>
    public static Surety DeserializeSurety(string suretyXml, string password)
    {
      Surety surety;
      try
      {
        using (MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(suretyXml)))
        {
          surety = (Surety)new XmlSerializer(typeof(Surety)).Deserialize(stream);
        }
      }
      catch (InvalidOperationException ex)
      {
        throw new TransferObjectException("The surety could not be read", ex);
      }

      bool valid;
      try
      {
        valid = new SuretySigner(password).Verify(surety);
      }
      catch (FormatException ex)
      {
        throw new TransferObjectException("The surety signature is invalid", ex);
      }
      catch (ArgumentNullException ex)
      {
        throw new TransferObjectException("The surety signature is invalid", ex);
      }
      if (!valid)
        throw new TransferObjectException("The surety signature is invalid");
      return surety;
    }

    /// <summary>
    /// One property bag value.
    /// </summary>
    public class PropertyBagEntry
    {
      public string Key { get; set; }
      public object Value { get; set; }
    }
  }
}
