
/*
 * A guide item base whose virtual enter, execute and exit hooks only log mGuideTypeId when
 * MacroDef.ENABLE_LOG is set. Subclasses override them and call the base to keep that logging.
 */
namespace SDK.Lib
{
    public class GuideItemBase
    {
        protected GuideTypeId mGuideTypeId;

        public GuideItemBase()
        {
        }
        
        public virtual void enter()
        {
            if(MacroDef.ENABLE_LOG)
            {
                Ctx.mInstance.mLogSys.log(string.Format("GuideItemBase::enter, mGuideTypeId = {0}", mGuideTypeId), LogTypeId.eLogBeginnerGuide);
            }
        }

        public virtual void execute()
        {
            if (MacroDef.ENABLE_LOG)
            {
                Ctx.mInstance.mLogSys.log(string.Format("GuideItemBase::execute, mGuideTypeId = {0}", mGuideTypeId), LogTypeId.eLogBeginnerGuide);
            }
        }

        public virtual void exit()
        {
            if (MacroDef.ENABLE_LOG)
            {
                Ctx.mInstance.mLogSys.log(string.Format("GuideItemBase::exit, mGuideTypeId = {0}", mGuideTypeId), LogTypeId.eLogBeginnerGuide);
            }
        }
    }
}
