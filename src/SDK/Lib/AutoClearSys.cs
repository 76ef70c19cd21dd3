/*
 * Detects the first launch after an install or version change by comparing a version string stored
 * in a flag file under the persistent data directory with the current install version. When the
 * versions differ or the file is missing, checkAutoClear wipes that directory and then writes the
 * current version into the flag file. The flag is written after the wipe because the flag file
 * lives inside the wiped directory. mDestDataStream is scratch state that each method opens,
 * disposes and resets to null within one call.
 */
using UnityEngine;
using System;

namespace SDK.Lib
{
    public class AutoClearSys
    {
        protected string mInstallFlagFileFullPath;

        protected MDataStream mDestDataStream;

        public AutoClearSys()
        {
            // For a persistent path P this yields P/InstallFlagFile.txt, the same path read by
            // isFirstStartUpAfterInstalled and written by writeInstallFlag.
            mInstallFlagFileFullPath = string.Format("{0}/{1}", MFileSys.msDataStreamPersistentDataPath, "InstallFlagFile.txt");
        }

        public void init()
        {
        }

        public void dispose()
        {
        }

        public bool isFirstStartUpAfterInstalled()
        {
            Boolean ret = false;

            if (UtilPath.existFile(mInstallFlagFileFullPath))
            {
                mDestDataStream = new MDataStream(mInstallFlagFileFullPath, null, MFileMode.eOpen, MFileAccess.eRead, true);
                mDestDataStream.open();

                string version = mDestDataStream.readText();
                mDestDataStream.dispose();
                mDestDataStream = null;

                if (MacroDef.ENABLE_LOG)
                {
                    Ctx.mInstance.mLogSys.log(string.Format("AutoClearSys::isFirstStartUpAfterInstalled, existFile,  version = {0}, installversion = {1}", version, Ctx.mInstance.mVersionSys.mLocalVer.getInstallVersionString()), LogTypeId.eLogAutoClear);
                }

                // A stored version equal to the current install version means this install has
                // already started, so ret stays false; any other stored text, whether older or
                // newer, counts as a first start.
                if (version != Ctx.mInstance.mVersionSys.mLocalVer.getInstallVersionString())
                {
                    ret = true;
                }
            }
            else
            {
                if (MacroDef.ENABLE_LOG)
                {
                    Ctx.mInstance.mLogSys.log("AutoClearSys::isFirstStartUpAfterInstalled, not exist", LogTypeId.eLogAutoClear);
                }

                // A missing flag file, as after a fresh install or after clearFiles, is treated as
                // a first start.
                ret = true;
            }

            if (MacroDef.ENABLE_LOG)
            {
                Ctx.mInstance.mLogSys.log(string.Format("AutoClearSys::isFirstStartUpAfterInstalled, ret = {0}", ret.ToString()), LogTypeId.eLogAutoClear);
            }

            return ret;
        }

        public void clearFiles()
        {
            if (MacroDef.ENABLE_LOG)
            {
                Ctx.mInstance.mLogSys.log(string.Format("AutoClearSys::clearFiles, path = {0}", MFileSys.msDataStreamPersistentDataPath), LogTypeId.eLogAutoClear);
            }

            // This also removes the flag file, so writeInstallFlag must run afterwards.
            UtilPath.clearDirectory(MFileSys.msDataStreamPersistentDataPath);
        }

        public void writeInstallFlag()
        {
            if (UtilPath.existFile(mInstallFlagFileFullPath))
            {
                if (MacroDef.ENABLE_LOG)
                {
                    Ctx.mInstance.mLogSys.log(string.Format("AutoClearSys::writeInstallFlag, exist file, path = {0}", mInstallFlagFileFullPath), LogTypeId.eLogAutoClear);
                }
                // The stream below is opened in eCreateNew mode, so any existing flag is removed
                // beforehand.
                UtilPath.deleteFile(mInstallFlagFileFullPath);
            }
            else
            {
                if (MacroDef.ENABLE_LOG)
                {
                    Ctx.mInstance.mLogSys.log(string.Format("AutoClearSys::writeInstallFlag, not exist , path = {0}", mInstallFlagFileFullPath), LogTypeId.eLogAutoClear);
                }
            }

            mDestDataStream = new MDataStream(mInstallFlagFileFullPath, null, MFileMode.eCreateNew, MFileAccess.eWrite, true);
            mDestDataStream.open();

            mDestDataStream.writeText(Ctx.mInstance.mVersionSys.mLocalVer.getInstallVersionString(), GkEncode.eUTF8);

            mDestDataStream.dispose();
            mDestDataStream = null;
        }

        public void checkAutoClear()
        {
            // Clearing and writing happen only on a detected first start, so later launches of the
            // same version keep their data.
            if (isFirstStartUpAfterInstalled())
            {
                clearFiles();
                writeInstallFlag();
            }
        }
    }
}
