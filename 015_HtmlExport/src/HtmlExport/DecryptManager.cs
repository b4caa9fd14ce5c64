using System.Security.Cryptography;
using System.IO;

namespace HtmlExport
{
	public class DecryptManager
	{
		RijndaelManaged rijndaelManaged = new RijndaelManaged();
		// Default encription / decription key
		byte[] key = new byte [32];
		byte[] initVector = new byte [16];
		private const int CHUNK_SIZE = 1024;
		public void Decrypt( string dfrFileName, string rptFileName)
		{
			byte[] tempByteStorage;    //temporary storage for encrypted data (for unconverted encrypted data); the crypto operations seems to raise the datalength
			// Each read takes CHUNK_SIZE plus 16 bytes, 1040 in total. Each chunk is decrypted on
			// its own with a fresh CryptoStream, so the input is expected to be a sequence of
			// independently padded blocks of that size.
			byte[] tempByteStorage1 = new byte[CHUNK_SIZE + initVector.Length];   //temporary storage for decrypted data; OLE streams can't read this kind of data
			byte[] clearInput = null;
			ICryptoTransform decryptor = rijndaelManaged.CreateDecryptor(key,initVector);

			MemoryStream encryStream = null;
			MemoryStream clearStream = null;
			CryptoStream decryStream = null;

			// the encrypted input file 
			FileStream fileInput  = new FileStream(dfrFileName, FileMode.Open, FileAccess.Read);
			FileStream fileOutput = new FileStream( rptFileName, FileMode.OpenOrCreate, FileAccess.Write);
			// set the client file length to zero length
			fileOutput.SetLength(0);

			// logic changed because in some case the file was decrypted only partially
			int byteRead = 0;
			int clearBytes = 0 ;

			long fileLength = fileInput.Length;
			long totalByteRead = 0;
			// The loop stops on end of file, on a zero-length read, or on a chunk that decrypts to
			// nothing. Any bytes after that chunk are not written.
			while (totalByteRead < fileLength)
			{
				byteRead = fileInput.Read(tempByteStorage1, 0, CHUNK_SIZE+initVector.Length);
				if (byteRead <= 0) break;
				clearStream = new MemoryStream();
				// Closing the CryptoStream flushes the final block and removes the padding, so
				// only complete, unpadded chunks reach clearStream.
				decryStream = new CryptoStream(clearStream, decryptor, CryptoStreamMode.Write);
				decryStream.Write(tempByteStorage1,0,byteRead);
				decryStream.Flush();
				decryStream.Close();
				tempByteStorage = clearStream.ToArray();
				encryStream = new MemoryStream(tempByteStorage);
				//somehow this needs to be reinited !
				encryStream.Position = 0;

				clearInput = new byte[tempByteStorage.Length];
				clearBytes = encryStream.Read(clearInput, 0, tempByteStorage.Length);
				if (clearBytes <= 0) break;
				fileOutput.Write(clearInput, 0, clearBytes);
				encryStream.Close();
				totalByteRead +=byteRead ;
			}
			fileInput.Close();
			fileOutput.Flush();
			fileOutput.Close();
		}
	}
}
