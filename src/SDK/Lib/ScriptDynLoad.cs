/*
 * Registry from names to types that creates a new instance of the registered type on each request.
 */
using System;

namespace SDK.Lib
{
    /// <summary>
    /// 脚本注册表：按名字登记脚本类型，按名字创建脚本对象
    /// </summary>
    public class ScriptDynLoad
    {
        protected MDictionary<string, Type> mName2TypeDic;

        public ScriptDynLoad()
        {
            mName2TypeDic = new MDictionary<string, Type>();
        }

        public void registerScriptType(string typeName, Type type)
        {
            mName2TypeDic[typeName] = type;
        }

        // 没有登记的名字返回 null
        public object getScriptObject(string typeName)
        {
            Type type = mName2TypeDic[typeName];
            // Activator.CreateInstance needs a public parameterless constructor; a registered type
            // without one throws here.
            return null != type ? Activator.CreateInstance(type) : null;
        }
    }
}
