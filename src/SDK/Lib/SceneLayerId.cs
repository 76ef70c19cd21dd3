/*
 * Layer ids with gaps: eCameraMask is one, and eEnergy and eBullet share 20.
 */
namespace SDK.Lib
{
    public enum SceneLayerId
    {
        eTerrain = 0,

        eCameraMask,

        eTerrainFrame = 10,

        eEnergy = 20,
        eBullet = 20,       
        
        ePlayerShadow = 30,

        ePlayer = 40,

        eEffectBase = 200,
    }
}
