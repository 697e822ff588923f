/*
 * Converts objects to and from UTF-8 XML that carries a validation code. Serialize signs the
 * object through ValidationSigner before writing it. Deserialize parses with DTDs prohibited and
 * no resolver, then verifies the code with the same key. A parse failure and a failed check both
 * surface as TransferObjectException.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using ZenvoRix.InstallKey.Common;

internal sealed class ValidatedXmlSerializer<T> where T : IValidationCodeProvider {
  private readonly string key;

  public ValidatedXmlSerializer(string key) {
    this.key = key;
  }

  public string Serialize(T obj) {
    ValidationSigner signer = new ValidationSigner(key);
    // Signing sets ValidationCode on the passed object itself, so the caller's instance is
    // changed.
    signer.Sign(obj);
    byte[] bytes;
    using (MemoryStream stream = new MemoryStream()) {
      using (StreamWriter writer = new StreamWriter(stream, Encoding.UTF8)) {
        XmlSerializer serializer = new XmlSerializer(typeof(T));
        serializer.Serialize(writer, obj);
        // Flushing before ToArray is needed, otherwise buffered text would be missing from the
        // bytes.
        writer.Flush();
        bytes = stream.ToArray();
        writer.Close();
      }
      stream.Close();
    }
    // Encoding.UTF8 makes the StreamWriter write a byte order mark, and GetString keeps it as a
    // leading U+FEFF character.
    return Encoding.UTF8.GetString(bytes);
  }

  public T Deserialize(string xml) {
    T result;
    using (MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(xml))) {
      using (StreamReader reader = new StreamReader(stream)) {
        XmlSerializer serializer = new XmlSerializer(typeof(T));
        XmlReaderSettings settings = new XmlReaderSettings();
        // With DTDs prohibited and no resolver, the parser cannot expand entities or fetch
        // external resources.
        settings.DtdProcessing = DtdProcessing.Prohibit;
        settings.XmlResolver = null;
        try {
          using (XmlReader xmlReader = XmlReader.Create(reader, settings)) {
            result = (T)serializer.Deserialize(xmlReader);
          }
        } catch (InvalidOperationException ex) {
          throw new TransferObjectException(EncryptedStrings.DecodeString(1336659215), ex);
        }
      }
      stream.Close();
    }
    ValidationSigner signer = new ValidationSigner(key);
    // Verification runs on the deserialized object, so a changed field or code fails here even
    // when the XML parsed.
    if (!signer.Verify(result)) {
      throw new TransferObjectException(EncryptedStrings.DecodeString(1336659215));
    }
    return result;
  }
}
