/*
 * Function delegate taking one T argument and returning a TResult.
 */
namespace SDK.Lib 
{
    public delegate TResult MFunc<T,TResult>(T arg1);
}
