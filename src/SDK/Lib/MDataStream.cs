/*
 * Wraps one FileStream. The constructor only stores the path, mode, access and handler. open
 * creates the stream and calls the handler synchronously, readText and writeText work on that
 * stream, and dispose closes it. open must therefore come before any read or write, and nothing
 * can be read or written after dispose.
 */
using System.IO;
using System.Text;

namespace SDK.Lib
{
    /// <summary>
    /// 文件流：同步打开、读写文本
    /// </summary>
    public class MDataStream : IDispatchObject
    {
        protected string mFilePath;
        protected MFileMode mMode;
        protected MFileAccess mAccess;
        protected MEventDispatchAction<IDispatchObject> mOpenedHandle;
        protected FileStream mFileStream;

        public MDataStream(string filePath, MEventDispatchAction<IDispatchObject> openedHandle, MFileMode mode, MFileAccess access, bool isSyncMode)
        {
            mFilePath = filePath;
            mOpenedHandle = openedHandle;
            mMode = mode;
            mAccess = access;
        }

        public void open()
        {
            // MFileMode and MFileAccess are cast by numeric value to the System.IO enums.
            mFileStream = new FileStream(mFilePath, (FileMode)mMode, (FileAccess)mAccess);
            if (null != mOpenedHandle)
            {
                mOpenedHandle(this, 0);
            }
        }

        public string readText()
        {
            // The final true leaves the stream open after the reader is disposed, and the first
            // true lets a byte order mark override UTF-8.
            using (StreamReader reader = new StreamReader(mFileStream, Encoding.UTF8, true, 1024, true))
            {
                return reader.ReadToEnd();
            }
        }

        // GkEncode 只有 eUTF8
        public void writeText(string text, GkEncode gkEncode)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            mFileStream.Write(bytes, 0, bytes.Length);
        }

        public void dispose()
        {
            if (null != mFileStream)
            {
                mFileStream.Dispose();
                mFileStream = null;
            }
        }
    }
}
