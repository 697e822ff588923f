/*
 * Computes and checks a keyed validation code for an object. The object is serialized to XML and
 * reduced to a canonical string of element names, sorted attributes and text. That string is
 * hashed with salt using SHA-256, and the hash is encrypted with the key. Verify rebuilds the same
 * string and asks the hasher whether it matches the decrypted code. Both sides must canonicalize
 * the same way, so any change to BuildNodeString or BuildAttributeString invalidates existing
 * codes.
 */
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using ZenvoRix.InstallKey.Common;

internal sealed class ValidationSigner {
  private readonly string key;

  public ValidationSigner(string key) {
    this.key = key;
  }

  public void Sign(IValidationCodeProvider provider) {
    string xml = SerializeToXml(provider);
    XmlDocument document = new XmlDocument();
    document.LoadXml(xml);
    string canonical = BuildNodeString(document.DocumentElement);
    Hasher hasher = new Hasher(EnumHashSize.SHA256);
    // The hash is stored first and is then replaced by its encrypted form.
    provider.ValidationCode = hasher.ComputeHashWithSalt(canonical);
    Crypter crypter = new Crypter(key, KeysetFactor.KeysetVector);
    provider.ValidationCode = crypter.Encrypt(provider.ValidationCode);
  }

  private string BuildNodeString(XmlNode node) {
    StringBuilder builder = new StringBuilder();
    // Elements with one decoded name are left out together with all their children.
    if (node.Name == EncryptedStrings.DecodeString(1336657336)) {
      return string.Empty;
    }
    builder.Append(node.Name);
    if (node.Attributes != null && node.Attributes.Count > 0) {
      builder.Append(BuildAttributeString(node.Attributes));
    }
    if (node.ChildNodes.Count > 0) {
      // Only elements and text nodes count; comments, CDATA sections and whitespace nodes are
      // ignored.
      foreach (XmlNode child in node.ChildNodes) {
        if (child is XmlElement) {
          builder.Append(BuildNodeString(child));
        }
        if (child is XmlText) {
          builder.Append(child.Value);
        }
      }
    }
    return builder.ToString();
  }

  private string BuildAttributeString(XmlAttributeCollection attributes) {
    StringBuilder builder = new StringBuilder();
    string firstPart = string.Empty;
    string secondPart = string.Empty;
    // SortedList orders attributes by name, so their order in the XML has no effect on the result.
    SortedList<string, string> sorted = new SortedList<string, string>();
    foreach (XmlAttribute attribute in attributes) {
      sorted.Add(attribute.Name, attribute.Value);
    }
    foreach (KeyValuePair<string, string> pair in sorted) {
      // Two decoded attribute names are pulled to the front, first-name before second-name, and
      // the rest follow in sorted order. Example: attributes b, a and the first special name give
      // first-name plus value, then a, then b.
      if (pair.Key == EncryptedStrings.DecodeString(1336659311)) {
        firstPart = EncryptedStrings.DecodeString(1336659311) + pair.Value;
      } else if (pair.Key == EncryptedStrings.DecodeString(1336659327)) {
        secondPart = EncryptedStrings.DecodeString(1336659327) + pair.Value;
      } else {
        builder.Append(pair.Key);
        builder.Append(pair.Value);
      }
    }
    // Inserting secondPart at index 0 before firstPart leaves firstPart in front.
    builder.Insert(0, secondPart);
    builder.Insert(0, firstPart);
    return builder.ToString();
  }

  public bool Verify(IValidationCodeProvider provider) {
    string xml = SerializeToXml(provider);
    XmlDocument document = new XmlDocument();
    document.LoadXml(xml);
    string canonical = BuildNodeString(document.DocumentElement);
    Hasher hasher = new Hasher(EnumHashSize.SHA256);
    Crypter crypter = new Crypter(key, KeysetFactor.KeysetVector);
    try {
      // A code that can't be decrypted counts as a mismatch rather than an error.
      return hasher.IsHashWithSaltMatch(canonical, crypter.Decrypt(provider.ValidationCode));
    } catch (CryptographicException) {
      return false;
    }
  }

  private string SerializeToXml(IValidationCodeProvider provider) {
    StringBuilder builder = new StringBuilder();
    using (TextWriter writer = new StringWriter(builder)) {
      // Uses the runtime type, so fields declared in subclasses are included.
      XmlSerializer serializer = new XmlSerializer(provider.GetType());
      serializer.Serialize(writer, provider);
      writer.Flush();
    }
    return builder.ToString();
  }
}
