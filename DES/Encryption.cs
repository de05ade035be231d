using System;
using System.Security.Cryptography;
using System.IO;
using System.Text;
using System.Configuration;

namespace DES
{
    public class Encryption
    {
        // appSettings DesKey of the program that uses this library; "CHANGEME" where it sets none.
        private string _key = ConfigurationManager.AppSettings["DesKey"] ?? "CHANGEME";

        public Encryption()
        {
        }

        public string Encrypt(string pToEncrypt)
        {  
  
            using(DESCryptoServiceProvider des = new DESCryptoServiceProvider())  
            {  
                //put the string into a byte array   
                byte[] inputByteArray = Encoding.UTF8.GetBytes(pToEncrypt);  
  
                //create the key and initialization vector   
                byte[] keyByteArray = Encoding.ASCII.GetBytes(DES_KEY);  
                byte[] ivByteArray = Encoding.ASCII.GetBytes(DES_KEY);  
  
                //set the members of our DES provider   
                des.Key = keyByteArray;  
                des.IV = ivByteArray;  
  
                //create the streams needed to do the crypto conversion   
                using(MemoryStream ms = new MemoryStream())  
                {  
                    using(CryptoStream cryptoStream = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write))  
                    {  
                        //write the byte array into the crypto stream   
                        //(it will end up in the memory stream)   
                        cryptoStream.Write(inputByteArray, 0, inputByteArray.Length);  
                        cryptoStream.FlushFinalBlock();  
                        cryptoStream.Close();  
                    }  
                    //get the results of the encryption   
                    string returnValue = Convert.ToBase64String(ms.ToArray());  
  
                    //close the memory stream   
                    ms.Close();  
  
                    return returnValue;        
                }  
            } 
        }
        public string Decrypt(string pToDecrypt)
        {
 
            //convert the string to be decrypted into a byte array
            byte[] inputByteArray = Convert.FromBase64String(pToDecrypt);
  
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            {
                //create the key and initialization vector
                byte[] keyByteArray = Encoding.ASCII.GetBytes(DES_KEY);
                byte[] ivByteArray = Encoding.ASCII.GetBytes(DES_KEY);
 
                des.Key = keyByteArray;
                des.IV = ivByteArray;

                //create the streams needed to do the crypto conversion
                using (MemoryStream ms = new MemoryStream())
                {
                    using (CryptoStream cryptoStream = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write))
                    {
                        //write the byte array into the crypto stream
                        //(it will end up in the memory stream) 
                        cryptoStream.Write(inputByteArray, 0, inputByteArray.Length);
                        cryptoStream.FlushFinalBlock();
                        cryptoStream.Close();
                    }
                    //get the results of the decryption
                    //use UTF8Encoding to get the original string
                    //back from the byte array
                    string returnValue = Encoding.UTF8.GetString(ms.ToArray());

                    //close the memory stream
                    ms.Close();

                    return returnValue;
                }
            } 
        }
     
      private string DES_KEY
  {
 
      get { return _key; }

  }
    }
}
