/*
 * Seals a surety so that changes to it can be detected. Sign serializes the surety to XML,
 * flattens the element tree into one string that leaves out the ValidationCode element, hashes
 * that string with Hasher's SHA256 setting, and stores the hash, encrypted under the pass string,
 * as the validation code. Verify rebuilds the same string and checks it against the decrypted
 * stored code.
 */
using System.Linq;
using ZenvoRix.InstallKey.Common;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// Signs and verifies the validation code of a surety.
/// </summary>
internal sealed class SuretySigner
{
    readonly string mPassString;

    public SuretySigner(string thePassString)
    {        
        mPassString = thePassString;
    }
    
    public void Sign(ZenvoRix.InstallKey.Common.Surety theSurety)
    {
        string stringXml = Serialize(theSurety); 
        XmlDocument document = new XmlDocument();
        document.LoadXml(stringXml);
        // Because the ValidationCode element is skipped, the string is the same before and after
        // Sign sets the code, so Verify can rebuild it.
        string extractedXml = ExtractElements(document.DocumentElement);
        
        Hasher hasher = new Hasher(EnumHashSize.SHA256); 
        theSurety.ValidationCode = hasher.ComputeHashWithSalt(extractedXml);

        Crypter crypter = new Crypter(mPassString, KeysetFactor.KeysetVector);
        theSurety.ValidationCode = crypter.Encrypt(theSurety.ValidationCode);
    }

    /// <summary>
    /// Flattens depth-first: element name, each attribute's name and value, then child elements
    /// recursively and text nodes in document order; other node types add nothing. For example,
    /// &lt;A x="1"&gt;&lt;B&gt;hi&lt;/B&gt;&lt;/A&gt; yields Ax1Bhi.
    /// </summary>
    private string ExtractElements(XmlNode theXmlNode)
    {
        StringBuilder builder = new StringBuilder();               

        if (theXmlNode.Name == "ValidationCode")
            return string.Empty;

        builder.Append(theXmlNode.Name);
        if (theXmlNode.Attributes != null)
        {
            foreach (XmlAttribute attribute in theXmlNode.Attributes)
            {
                builder.Append(attribute.Name);
                builder.Append(attribute.Value);
            }
        }

        if (theXmlNode.ChildNodes.Count > 0)
        {
            foreach (XmlNode childNode in theXmlNode.ChildNodes)
            {
                if (childNode is XmlElement)
                    builder.Append(ExtractElements(childNode));
                if (childNode is XmlText)
                    builder.Append(childNode.Value);
            }
        }

        return builder.ToString();
    }

    public bool Verify(ZenvoRix.InstallKey.Common.Surety theSurety)
    {        
        string stringXml = Serialize(theSurety);                        
        XmlDocument document = new XmlDocument();
        document.LoadXml(stringXml);
        string extractedXml = ExtractElements(document.DocumentElement);

        Hasher hasher = new Hasher(EnumHashSize.SHA256); 

        Crypter crypter = new Crypter(mPassString, KeysetFactor.KeysetVector); 
        
        try
        {
            return hasher.IsHashWithSaltMatch(extractedXml, crypter.Decrypt(theSurety.ValidationCode));
        }
        catch (CryptographicException)
        {
            return false;
        }
    }

    private string Serialize(ZenvoRix.InstallKey.Common.Surety theSurety)
    {
        StringBuilder builder = new StringBuilder();
        using (TextWriter writer = new StringWriter(builder))
        {
            // Uses the runtime type so that the members of a derived surety are serialized too.
            XmlSerializer serializer = new XmlSerializer(theSurety.GetType());
            serializer.Serialize(writer, theSurety);
            writer.Flush();                         
        }
        return builder.ToString();
    }

}
