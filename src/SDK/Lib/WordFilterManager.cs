/*
 * Loads a word list from a text resource once, lower-cased, and reports whether a text contains
 * any listed word as a case-insensitive substring. init must run before IsMatch, or the list stays
 * empty and every check returns false.
 */
using UnityEngine;

namespace SDK.Lib
{
    /// <summary>
    /// 敏感词过滤：词表是资源 Config/WordFilter，一行一个词
    /// </summary>
    public class WordFilterManager
    {
        protected MList<string> mWordList;

        public WordFilterManager()
        {
            mWordList = new MList<string>();
        }

        public void init()
        {
            TextAsset textAsset = Resources.Load<TextAsset>("Config/WordFilter");
            if (null != textAsset)
            {
                foreach (string line in textAsset.text.Split('\n'))
                {
                    // Trim also removes the '\r' left by Windows line endings, so blank and
                    // whitespace-only lines never become words.
                    string word = line.Trim();
                    if (word.Length > 0)
                    {
                        mWordList.add(word.ToLowerInvariant());
                    }
                }
            }
        }

        // 含有任何一个敏感词（不分大小写）
        public bool IsMatch(string text)
        {
            string lowerText = text.ToLowerInvariant();
            for (int i = 0; i < mWordList.Count(); ++i)
            {
                if (lowerText.Contains(mWordList[i]))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
