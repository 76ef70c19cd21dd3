// Stand-in for Unity's prefab assets: Resources.Load builds a GameObject tree from a prefab text file.
/*
 Prefab text format: Assets/Resources/<path>.prefab; Resources.Load("<path>") gives the template, Object.Instantiate copies it.
   # comment; blank lines are skipped
   <node path>[: <Component> <Component> ...]
 - Line "." is the root (it takes the file's name) with the root's components. Other lines are paths below the root,
   parts separated by '/', e.g. "BG/OkBtn: Image Button". A parent that has no line of its own is a plain node.
   Children are in line order.
 - A component is a type name: UnityEngine, UnityEngine.UI, UnityEngine.EventSystems types by short name (Image, Text,
   Button, RectTransform ...), others by full name (SDK.Lib.AuxLevelUserData). RectTransform replaces the node's
   Transform. An unknown name throws, naming the file and line.
 - "!" before a path makes that node inactive in the view, e.g. "!ErrorTips: Text".
 Other files under Assets/Resources (missing art is a blank placeholder file): .mat Material; .shader Shader (first
 line: Shader "Name"); .shadervariants ShaderVariantCollection (one shader name per line); .asset SpriteAtlas (one
 sprite name per line); .png/.jpg/.tga Texture2D; .ogg/.wav/.mp3 AudioClip; any other file TextAsset; a folder an AssetBundle.
*/
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    internal static class PrefabText
    {
        internal struct Node
        {
            public string mPath;
            public bool mActive;
            public string[] mComs;
        }

        // 按行解析出节点（路径、是否激活、组件名），根节点路径为空
        internal static List<Node> parse(string text, string fileName)
        {
            List<Node> nodes = new List<Node>();
            string[] lines = text.Replace("\r", "").Split('\n');
            for (int i = 0; i < lines.Length; ++i)
            {
                string line = lines[i].Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                {
                    continue;
                }
                Node node = new Node();
                node.mActive = !line.StartsWith("!");
                line = line.TrimStart('!');
                int colon = line.IndexOf(':');
                string path = (colon < 0 ? line : line.Substring(0, colon)).Trim().Trim('/');
                node.mPath = path == "." ? string.Empty : path;
                node.mComs = colon < 0 ? new string[0] : line.Substring(colon + 1).Split(new char[] { ' ', ',', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (node.mPath.Length == 0 && nodes.Count > 0)
                {
                    throw new FormatException(string.Format("{0}:{1}: the root line must come first", fileName, i + 1));
                }
                nodes.Add(node);
            }
            return nodes;
        }
    }
}
