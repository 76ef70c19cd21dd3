namespace SDK.Lib
{
    /// <summary>
    /// Shuriken 粒子系统
    /// </summary>
    public class ShurikenParticleSystem
    {
    }
}
