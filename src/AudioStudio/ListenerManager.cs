/*
 * Keeps two static lists of Wwise game object IDs, one for default listeners and one for custom
 * listeners. Add and Remove reject null input as well as duplicate or missing entries, and mark a
 * list as changed. Refresh then pushes the whole list to the engine only when something changed,
 * and clears the flag. Between those calls the engine is not told anything.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace AudioStudio
{
    public class ListenerManager
    {
        #region Default Listner
        private static DefaultListenerList defaultListeners = new DefaultListenerList();
        public static DefaultListenerList DefaultListeners
        {
            get
            {
                return defaultListeners;
            }
        }
        #endregion

        #region Custom Listener
        private static CustomListenerList customListeners = new CustomListenerList();
        public static CustomListenerList CustomListeners
        {
            get
            {
                return customListeners;
            }
        }
        #endregion

        public class BaseListenerList
        {
            /// <summary>
            /// Set by Add and Remove and cleared by Refresh; Clear leaves it untouched, so emptying
            /// a list alone sends nothing on the next Refresh.
            /// </summary>
            protected bool changed;
            /// <summary>
            /// Kept in insertion order; Contains scans it linearly.
            /// </summary>
            List<ulong> listenerIdList = new List<ulong>();

            public bool Add(GameObject gameObj)
            {
                if (gameObj == null)
                    return false;
                ulong akGameObjectId = ulong.MaxValue;

                // The ID comes from the engine's mapping of the GameObject, so duplicates are
                // detected per object, not per component.
                akGameObjectId = AkSoundEngine.GetAkGameObjectID(gameObj);

                if (listenerIdList.Contains(akGameObjectId))
                {
                    return false;
                }

                listenerIdList.Add(akGameObjectId);
                changed = true;
                return true;
            }

            public bool Remove(GameObject gameObj)
            {
                if (gameObj == null)
                    return false;
                ulong akGameObjectId = ulong.MaxValue;

                akGameObjectId = AkSoundEngine.GetAkGameObjectID(gameObj);

                if (!listenerIdList.Contains(akGameObjectId))
                {
                    return false;
                }

                listenerIdList.Remove(akGameObjectId);
                changed = true;
                return true;
            }

            public bool Clear()
            {
                if (listenerIdList.Count > 0)
                {
                    listenerIdList.Clear();
                    return true;
                }
                return false;
            }

            public ulong[] GetListenerIds()
            {
                // Returns a copy, so callers cannot change the stored list.
                return listenerIdList.ToArray();
            }
        }

        public class DefaultListenerList : BaseListenerList
        {
            internal void Refresh()
            {
                if (changed)
                {
                    changed = false;
                    ulong[] ids = this.GetListenerIds();
                    // The whole set is sent each time; an empty list sends zero IDs.
                    AkSoundEngine.SetDefaultListeners(ids, (uint)ids.Length);
                }

            }
        }

        public class CustomListenerList : BaseListenerList
        {
            /// <summary>
            /// One shared list serves every object: Refresh applies it to gameObj and clears
            /// changed, so refreshing a second object right after sends nothing.
            /// </summary>
            internal void Refresh(GameObject gameObj)
            {
                if (changed)
                {
                    changed = false;
                    ulong[] ids = this.GetListenerIds();
                    AkSoundEngine.SetListeners(gameObj, ids, (uint)ids.Length);
                }

            }
        }

        /// <summary>
        /// Uses the default listener list when isDefaultListener is omitted.
        /// </summary>
        public static bool AddListener(GameObject gameObj, bool isDefaultListener=true)
        {
            if (gameObj == null)
                return false;

            if (isDefaultListener)
            {
                return DefaultListeners.Add(gameObj);
            }
            else
            {
                return CustomListeners.Add(gameObj);
            }
        }

        /// <summary>
        /// Mirrors AddListener and returns false when the object was not in the chosen list.
        /// </summary>
        public static bool RemoveListener(GameObject gameObj, bool isDefaultListener = true)
        {
            if (gameObj == null)
                return false;

            if (isDefaultListener)
                return DefaultListeners.Remove(gameObj);
            else
                return CustomListeners.Remove(gameObj);
        }
    }
}
