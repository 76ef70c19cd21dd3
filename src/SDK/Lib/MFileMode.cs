/*
 * Values one to six match System.IO.FileMode members of the same names.
 */
namespace SDK.Lib 
{
    public enum MFileMode
    {
        eCreateNew = 1,
        eCreate = 2,
        eOpen = 3,
        eOpenOrCreate = 4,
        eTruncate = 5,
        eAppend = 6
    }

}
