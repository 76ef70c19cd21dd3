/*
 * Loads and unloads a set of sound banks along with the handler's lifecycle. Enabling loads each
 * entry flagged load, and disabling unloads each entry flagged unload, in array order.
 */
namespace AudioStudio
{
    public class SoundBanks : AudioEventHandler
    {
        public override void HandleEnableEvent()
        {
            for (int i = 0; i < banks.Length; ++i)
            {
                if (banks[i].load)
                {
                    banks[i].bank.Load(false, false);
                }
            }
        }

        public override void HandleDisableEvent()
        {
            for (int i = 0; i < banks.Length; ++i)
            {
                if (banks[i].unload)
                {
                    banks[i].bank.Unload();
                }
            }
        }

        public SoundBankParam[] banks = new SoundBankParam[1];
    }
}
