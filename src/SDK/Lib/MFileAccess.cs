/*
 * eReadWrite's value three equals eRead (1) OR eWrite (2), like System.IO.FileAccess.
 */
namespace SDK.Lib 
{
    public enum MFileAccess
    {
        eRead = 1,
        eWrite = 2,
        eReadWrite = 3
    }

}
