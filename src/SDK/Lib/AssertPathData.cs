/*
 * Keeps lookup tables from uint ids to sprite resource info, one table each for planes, bullets,
 * energy, explosion effects and meteors, plus an abandoned explosion table. PathInfo is the shared
 * record, the tables are public and filled by other code, init does nothing, and dispose empties
 * all six.
 */
namespace SDK.Lib
{
    //资源结构体
    public sealed class PathInfo
    {
        public string spritePath;
        public string spriteName;
        public string shadowName;
        /// <summary>
        /// Only the shadow name is optional; leaving it out stores an empty string.
        /// </summary>
        public PathInfo(string _path, string _name, string _shadow="")
        {
            spritePath = _path;
            spriteName = _name;
            shadowName = _shadow;
        }
    }

    public class AssertPathData
    {
        
        //飞机资源对应表
        public MDictionary<uint, PathInfo> planeAssertMap = new MDictionary<uint, PathInfo>();
       
        //子弹资源对应表
        public MDictionary<uint, PathInfo> bulletAssertMap = new MDictionary<uint, PathInfo>();
       
        //能源资源对应表
        public MDictionary<uint, PathInfo> energyAssertMap = new MDictionary<uint, PathInfo>();
       
        //爆炸效果对应表（暂时废弃）
        public MDictionary<uint, PathInfo> abandonAssertMap = new MDictionary<uint, PathInfo>();
       
        //爆炸效果对应表
        public MDictionary<uint, PathInfo> boomAssertMap = new MDictionary<uint, PathInfo>();
       
        //陨石资源对应表
        public MDictionary<uint, PathInfo> meteAssetMap = new MDictionary<uint, PathInfo>();

        public AssertPathData()
        { }
        public void init()
        {
        }
        /// <summary>
        /// Clears the tables but keeps the dictionary objects, so the same instance can be filled
        /// again.
        /// </summary>
        public void dispose()
        {
            planeAssertMap.clear();
            bulletAssertMap.clear();
            energyAssertMap.clear();
            abandonAssertMap.clear();
            boomAssertMap.clear();
            meteAssetMap.clear();
        }

    }
}
