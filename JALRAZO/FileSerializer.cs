/*
 * Reads a whole file into a byte array, copying it byte by byte through a memory stream. A missing
 * file or any read error gives an empty array instead of an exception, so an empty file and a
 * failure look the same to the caller.
 */
using System;
using System.IO;

namespace JALRAZO {
    class FileSerializer
    {
        
        public byte[] getFileAsBytes(string filename)
        {
            if (File.Exists(filename)){
                try
                {
                    byte[] streamBytes;
            
                    using (FileStream fs = File.OpenRead(filename))
                        streamBytes=this.ConvertStreamToByteBuffer(fs);
                    return streamBytes;
                }
                catch
                {
                    return new byte[0];
                }
            }else{
                return new byte[0];
            }
        }

        private Byte[] ConvertStreamToByteBuffer(System.IO.Stream theStream)
        {
            int b;
            MemoryStream tempStream = new MemoryStream();
            while ((b = theStream.ReadByte()) != -1)
            {
                tempStream.WriteByte(((byte)b));
            }
            theStream.Close();
            return tempStream.ToArray();
        }
        
    }
}
