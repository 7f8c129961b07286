/*
 * Reads a packed stream, unmasks a small header holding an AES key and IV, and writes the payload
 * that follows into a new MemoryStream. Two leading flags choose among four paths: the payload is
 * decrypted or copied unchanged, each either directly or through the size-aware copier.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace App.Embedded
{
    internal class StreamDecryptor
    {
        public static MemoryStream DecryptStream(Stream encryptedFileStream)
        {
            MemoryStream memoryStream = null;

            // The reader is not disposed, because disposing a BinaryReader closes
            // encryptedFileStream, and the copy step below still reads from that stream after the
            // header.
            BinaryReader binaryReader = new BinaryReader(encryptedFileStream);
            Aes aes = Aes.Create();

            // This flag decides whether the rest of the stream goes through AES decryption; when
            // false, the key is still read but the payload is copied unchanged.
            bool includesIv = binaryReader.ReadBoolean();
            bool includesSizeInfo = binaryReader.ReadBoolean();

            int keyPartLength = binaryReader.ReadUInt16();
            byte[] keyPart = new byte[keyPartLength];
            binaryReader.Read(keyPart, 0, keyPartLength);

            byte[] keyPartShuffler = new byte[4];
            binaryReader.Read(keyPartShuffler, 0, 4);
            // Each header byte is XORed with the mask byte at its index modulo 4, so header byte 5
            // uses mask byte 1.
            for (int i = 0; i < keyPartLength; i++)
                keyPart[i] = (byte)(keyPart[i] ^ keyPartShuffler[i % 4]);

            MemoryStream headerStream = new MemoryStream(keyPart, false);
            BinaryReader headerReader = new BinaryReader(headerStream);
            string fileName = headerReader.ReadString();
            bool compressed = headerReader.ReadBoolean();

            int ivLength = headerReader.ReadByte();
            byte[] iv = new byte[ivLength];
            headerReader.Read(iv, 0, ivLength);

            // Aes checks sizes when these are assigned, so an IV that is not the block size or a
            // key of unsupported length throws here.
            aes.IV = iv;

            int keyLength = headerReader.ReadByte();
            Byte[] key = new byte[keyLength];
            headerReader.Read(key, 0, keyLength);

            aes.Key = key;

            memoryStream = new MemoryStream();

            switch (includesIv)
            {
                case true:
                    using (CryptoStream cryptoStream = new CryptoStream(encryptedFileStream, aes.CreateDecryptor(), CryptoStreamMode.Read))
                    {
                        switch (includesSizeInfo)
                        {
                            case false:
                                CopyBytes(cryptoStream, memoryStream);
                                break;
                            case true:
                                StreamCopier.CopyBytesWithSizeInfo(cryptoStream, memoryStream);
                                break;
                        }
                    }
                    break;

                case false:
                    switch (includesSizeInfo)
                    {
                        case false:
                            CopyBytes(encryptedFileStream, memoryStream);
                            break;
                        case true:
                            StreamCopier.CopyBytesWithSizeInfo(encryptedFileStream, memoryStream);
                            break;
                    }
                    break;
            }

            // Rewinds the stream so the caller reads the decoded payload from its start.
            memoryStream.Position = 0;
            return memoryStream;
        }

        private static void CopyBytes(Stream input, Stream output)
        {
            byte[] buffer = new byte[4096];
            int read;

            // Read may return fewer bytes than requested, so only the returned count is written; a
            // return of zero ends the loop.
            while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
            {
                output.Write(buffer, 0, read);
            }
        }
    }
}
