/*
 * Declares void callback delegates taking none, one, three or four typed arguments.
 */
namespace SDK.Lib
{
    //定义全局委托 
    public delegate void MAction();
    public delegate void MAction<T>(T arg1);
    public delegate void MAction3<T0, T1, T2>(T0 arg0, T1 arg1, T2 arg2);
    public delegate void MAction4<T0, T1, T2, T3>(T0 arg0, T1 arg1, T2 arg2, T3 arg3);
}
