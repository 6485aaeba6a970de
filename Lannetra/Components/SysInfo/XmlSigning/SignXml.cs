/*
 * Signs and verifies XML files on disk with an RSA key, using enveloped XML digital signatures.
 * Both constructors load the key into one shared RSA instance. The public Sign and VerifyXml
 * methods load the file with whitespace preserved and no external resolution, then pass the
 * document to private overloads. Signing removes existing Signature elements, signs the whole
 * document, appends the result under the root and saves to the same path. Verification requires
 * exactly one Signature element.
 */
namespace Lannetra.Components.SysInfo.XmlSigning
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Security.Cryptography;
    using System.Security.Cryptography.Xml;
    using System.Xml;

    public class SignXml
    {  
        private RSA _rsa;

        /// <summary>
        /// Default key in the XML key format read by FromXmlString, holding only a modulus and an
        /// exponent.
        /// </summary>
        private readonly string _publicKey = "<RSAKeyValue><Modulus>zmhVAo0hN2G393Cfw1v1HbRZn1RPuLW0J/Wy1jLfsHyzuLTqAj0AU/ywtrmpkMYYDOrd3EM8qTZNZzsWQcHs2OqFvFagOnoF+SbGPEdR6Ghy1c4NJAhnhFN8fj9w3+iVEbUes1yQE7AawJaDjLA3wyfOwI7WGIylF/YbkTTztlk=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";
                
        public SignXml()
        {        
            _rsa = new RSACryptoServiceProvider();
            _rsa.FromXmlString(_publicKey);
        }

        public SignXml(string rsaXmlKey)
        {
            _rsa = new RSACryptoServiceProvider();
            _rsa.FromXmlString(rsaXmlKey);
        }

        public void Sign(string xmlPath)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            // Whitespace counts as signed content, so both load paths must preserve it the same
            // way.
            doc.PreserveWhitespace = true;
            doc.Load(xmlPath);
            Sign(doc);
            doc.Save(xmlPath);
        }
        
        private void Sign(XmlDocument xmlDoc)
        {
            if (xmlDoc == null)
            {
                throw new ArgumentException("xmlDoc");
            }
            if (_rsa == null)
            {
                throw new ArgumentException("Key");
            }
            SignedXml signedXml = new SignedXml(xmlDoc);
            // The live node list is copied first so that removing nodes does not disturb the loop.
            // Left in place, old signatures would be signed as content, and verification would
            // then find two.
            List<XmlNode> list = xmlDoc.GetElementsByTagName("Signature").Cast<XmlNode>().ToList();
            for (int i = 0; i < list.Count; i++)
            {
                list[i].ParentNode.RemoveChild(list[i]);
            }
            signedXml.SigningKey = _rsa;
            Reference reference = new Reference();
            // An empty URI references the whole document. The enveloped transform leaves the
            // signature itself out of the digest.
            reference.Uri = "";
            XmlDsigEnvelopedSignatureTransform transformation = new XmlDsigEnvelopedSignatureTransform();
            reference.AddTransform(transformation);
            signedXml.AddReference(reference);
            signedXml.ComputeSignature();
            XmlElement signatureXml = signedXml.GetXml();
            xmlDoc.DocumentElement.AppendChild(xmlDoc.ImportNode(signatureXml, true));
        }
        
        public bool VerifyXml(string xmlPath)
        {
            XmlDocument doc = new XmlDocument { PreserveWhitespace = true, XmlResolver = null };
            doc.Load(xmlPath);
            return VerifyXml(doc);
        }
        
        private bool VerifyXml(XmlDocument Doc)
        {
            if (Doc == null)
            {
                throw new ArgumentException("Doc");
            }
            if (_rsa == null)
            {
                throw new ArgumentException("Key");
            }
            SignedXml signedXml = new SignedXml(Doc);
            XmlNodeList nodeList = Doc.GetElementsByTagName("Signature");
            // Zero or several Signature elements throw instead of returning false.
            if (nodeList.Count <= 0)
            {
                throw new CryptographicException("Verification failed: No Signature was found in the document.");
            }
            if (nodeList.Count >= 2)
            {
                throw new CryptographicException("Verification failed: More that one signature was found for the document.");
            }         
            signedXml.LoadXml((XmlElement)nodeList[0]);
            return signedXml.CheckSignature(_rsa);
        }
    }
}
