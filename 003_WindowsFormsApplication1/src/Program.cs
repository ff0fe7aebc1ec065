/*
 * Starts a Windows Forms application on the JALLEVIO form and offers static helpers for strings.
 * One helper round-trips rich text through the clipboard to get plain text. Another reads a child
 * element's inner XML and shows a message box when a node is missing. A matched pair converts
 * strings to and from Base64 Triple DES ciphertext. That pair derives the same key the same way,
 * so decrypt reverses encrypt.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Text;
using System.Security.Cryptography;
using System.Net.Security;

namespace WindowsFormsApplication1
{
    static class Program
    {
        /// <summary>
        /// Returns the pasted box's Text, so formatting is dropped, and the user's clipboard
        /// contents are replaced as a side effect.
        /// </summary>
        public static string GetHtmlFromRichTextBox(RichTextBox richTextBox)
        {
            Clipboard.SetText(richTextBox.Rtf, TextDataFormat.Rtf); // 設置RTF格式的資料到剪切板
            using (RichTextBox richTextBox2 = new RichTextBox())
            {
                richTextBox2.Paste(DataFormats.GetFormat(DataFormats.Rtf)); // 從剪切板粘貼資料到富文本框
                return richTextBox2.Text;
            }
        }
       /// <summary>
       /// The root name is evaluated as XPath from the document and the child name relative to the
       /// root; on a miss a message box is shown and null is returned.
       /// </summary>
       public static string ReadXmlValue(XmlDocument xmlDoc,string rootElementName, string childElementName)
        {
            XmlNode rootNode = xmlDoc.SelectSingleNode(rootElementName);

            if (rootNode != null)
            {
                XmlNode childNode = rootNode.SelectSingleNode(childElementName);

                if (childNode != null)
                {
                    // InnerXml keeps child markup and escaped entities, unlike InnerText.
                    string childValue = childNode.InnerXml;
                    return childValue ;
                }
                else
                {
                    MessageBox.Show("Child element '" + childElementName + "' not found.");
                }
            }
            else
            {
                MessageBox.Show("Root element '" + rootElementName + "' not found.");
            }
            return null;
        }
       /// <summary>
       /// Expects Base64 produced by encrypt; bad Base64 throws FormatException, and a wrong key or
       /// damaged data usually fails the PKCS7 padding check.
       /// </summary>
       public static string decrypt( string tmp )
       {
           
            string strKey = "ENCRYPTION_KEY_PLACEHOLDER";
            string Message;
            byte[] Results;
            byte[] input2 =     Convert.FromBase64String  (tmp);
            using (MD5CryptoServiceProvider HashProvider = new MD5CryptoServiceProvider(  ))
            {
                // MD5 yields 16 bytes, which Triple DES accepts as a two-part key.
                byte[] TDESKey = HashProvider.ComputeHash(ASCIIEncoding.UTF8.GetBytes(strKey));
                using (TripleDESCryptoServiceProvider TDESAlgorithm = new TripleDESCryptoServiceProvider  { 
                    Key = TDESKey,
                    Mode = CipherMode.ECB,
                    Padding = PaddingMode.PKCS7 
                 
                })
                {
                    ICryptoTransform     Decryptor  = TDESAlgorithm.CreateDecryptor( );
                    Results = Decryptor.TransformFinalBlock( input2 , 0 , input2.Length );
                    Message = UTF8Encoding.UTF8.GetString(Results );
                }
            }
            return Message;
             
       }
       /// <summary>
       /// PKCS7 always adds padding: a 5-byte input becomes one 8-byte block, or 12 Base64
       /// characters, and an empty string still gives 8 bytes.
       /// </summary>
       public static string encrypt(string tmp)
        {
            string strKey = "ENCRYPTION_KEY_PLACEHOLDER";
            string Message;
            byte[] result;
            byte[] input2 =   UTF8Encoding.UTF8.GetBytes(tmp);
            using (MD5CryptoServiceProvider HashProvider =new MD5CryptoServiceProvider())
            {
                byte[] TDESKey = HashProvider.ComputeHash ( ASCIIEncoding.UTF8.GetBytes ( strKey ) );
                using (TripleDESCryptoServiceProvider TDESAlgorithm = new TripleDESCryptoServiceProvider  { 
                    Key = TDESKey,
                    Mode = CipherMode.ECB,
                    Padding = PaddingMode.PKCS7 
                 
                })
                {
                    ICryptoTransform Encryptor  = TDESAlgorithm.CreateEncryptor(  );
                     result = Encryptor.TransformFinalBlock( input2 , 0 , input2.Length );
                    Message = Convert.ToBase64String( result , 0 , result.Length );
                }
            }
            return Message;
        }
        /// <summary>
        /// The clipboard helper and Windows Forms need a single-threaded apartment.
        /// </summary>
        [STAThread]
        static void Main()
        {
            

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
             Application.Run(new JALLEVIO() );
        }
    }
}
