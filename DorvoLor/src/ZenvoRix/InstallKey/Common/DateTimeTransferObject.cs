using System;
using System.Xml.Serialization;
using ZenvoRix.InstallKey.Common;
using ZenvoRix.InstallKey.Common.Properties;

namespace ZenvoRix.InstallKey.Common
{
  /// <summary>
  /// Transfers a date and time reported by a back-end validation service
  /// to a caller.
  /// </summary>
  public class DateTimeTransferObject : TransferObject, IValidationCodeProvider
  {
    #region Data Members

    /// <summary>
    /// Deserialization needs the same password used for serialization, and both sides use
    /// ValidatedXmlSerializer with it.
    /// </summary>
    private string _keyset;
    private string _validationCode;
    private DateTime _value;

    #endregion

    #region Properties

    /// <summary>
    /// Gets or sets the keyset name.
    /// </summary>
    public string Keyset
    {
      get { return _keyset; }
      set { _keyset = value; }
    }

    /// <summary>
    /// Gets or sets the transferred date and time value.
    /// </summary>
    public DateTime Value
    {
      get { return _value; }
      set { _value = value; }
    }

    /// <summary>
    /// Gets or set the validation code, that is actually just the
    /// installation validation code of the client.
    /// </summary>
    public string ValidationCode
    {
      get { return _validationCode; }
      set { _validationCode = value; }
    }

    #endregion

    /// <summary>
    /// Serializes a date time transfer object with the specified password.
    /// </summary>
    /// <param name="dtto"></param>
    /// <param name="password"></param>
    /// <returns></returns>
    public static string Serialize(DateTimeTransferObject dtto, string password)
    {
      // The password is passed to ValidatedXmlSerializer, and Deserialize must be given the same
      // password to read the result.
      ValidatedXmlSerializer<DateTimeTransferObject> ds = new ValidatedXmlSerializer<DateTimeTransferObject>(password);
      return ds.Serialize(dtto);
    }

    /// <summary>
    /// Deserializes a signed date time transfer object from xml using the supplied password.
    /// </summary>
    /// <param name="dttoXml"></param>
    /// <param name="password"></param>
    /// <returns></returns>
    public static DateTimeTransferObject Deserialize(string dttoXml, string password)
    {
      // Returns whatever ValidatedXmlSerializer produces for this XML and password. Value holds
      // the service time that ServerTimeProvider uses.
      ValidatedXmlSerializer<DateTimeTransferObject> ds = new ValidatedXmlSerializer<DateTimeTransferObject>(password);

      return ds.Deserialize(dttoXml);
    }

  }

}
