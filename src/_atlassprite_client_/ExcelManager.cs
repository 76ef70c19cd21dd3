/*
 * Loads protobuf-serialized configuration tables into static lists and lookup dictionaries that
 * the whole program shares. A replaceable loader delegate turns a resource path under Excels/ into
 * a Stream. Each private Load_ method then deserializes one file's _Excel_ container with
 * protobuf-net, stores its row lists and builds dictionaries keyed by one field of each row.
 * LoadAll runs all fourteen loads in one call, while LoadAll_Enum spreads them over coroutine
 * steps and reports progress. InitLoader, if used, must come before either entry point, and Unload
 * drops the tables afterward.
 */
using System;
using System.IO;
using System.Collections.Generic;

public static class ExcelManager
{
    /// <summary>
    /// Maps a resource name such as "Excels/level" to a readable stream of the serialized table, or
    /// to null when nothing is found. A null result makes the matching Load_ method return false.
    /// </summary>
    public delegate Stream ExcelLoader(string name);

    /// <summary>
    /// Default loader: reads a Unity TextAsset from Resources by path and wraps its bytes in a
    /// stream, so tables load even if InitLoader is never called. A missing asset yields null.
    /// </summary>
    static ExcelManager.ExcelLoader loader = new ExcelManager.ExcelLoader(delegate(string name)
    {
        UnityEngine.TextAsset textAsset = UnityEngine.Resources.Load<UnityEngine.TextAsset>(name);
        if (textAsset != null)
        {
            // A MemoryStream over the asset bytes gives protobuf-net a stream positioned at the
            // start of the data.
            return new MemoryStream(textAsset.bytes);
        }
        return null;
    });

    /// <summary>
    /// Replaces the loader for every later load. Tables already loaded keep their current contents
    /// until their Load_ method runs again. Passing null makes LoadAll and LoadAll_Enum throw from
    /// _checkLoader.
    /// </summary>
    public static void InitLoader(ExcelManager.ExcelLoader l)
    {
        ExcelManager.loader = l;
    }

    /// <summary>
    /// Either returns true or throws, so callers never see false. The if around its calls only
    /// skips the loads when the exception is caught elsewhere and execution somehow continues,
    /// which does not happen here.
    /// </summary>
    private static bool _checkLoader()
    {
        if (ExcelManager.loader == null)
        {
            // The field starts with the default loader, so it can only be null after
            // InitLoader(null).
            throw new Exception("Call InitLoader To Set Loader!");
        }
        return true;
    }

	//_atlassprite_(配置Atlas贴图组件的文件)表
    static List<_atlassprite_client_._atlassprite_> _atlassprite_atlassprite_list_ = null;
    /// <summary>
    /// Lookup built from the list above by id. Both stay null until Load_atlassprite succeeds, so
    /// readers must handle null before the first load.
    /// </summary>
    static Dictionary<uint, _atlassprite_client_._atlassprite_> _atlassprite_atlassprite_ = null;
    /// <summary>
    /// Returns the deserialized list itself, not a copy, so changes made by any caller are seen
    /// everywhere. Only this class can assign it.
    /// </summary>
    public static List<_atlassprite_client_._atlassprite_> atlassprite_atlassprite_list
    {
        get
        {
            return ExcelManager._atlassprite_atlassprite_list_;
        }
        private set
        {
            ExcelManager._atlassprite_atlassprite_list_ = value;
        }
    }
    /// <summary>
    /// Same dictionary instance for every reader. Load_atlassprite swaps in a new one on each
    /// successful load, so a reference held from an earlier load keeps the old rows.
    /// </summary>
    public static Dictionary<uint, _atlassprite_client_._atlassprite_> atlassprite_atlassprite
    {
        get
        {
            return ExcelManager._atlassprite_atlassprite_;
        }
        private set
        {
            ExcelManager._atlassprite_atlassprite_ = value;
        }
    }
	//_atlassprite_(配置Atlas贴图组件的文件)表

	//_combine_(合并效果的相关数据)表
    static List<_combine_client_._combine_> _combine_combine_list_ = null;
    /// <summary>
    /// Keyed by itemid rather than id, as Load_combine builds it.
    /// </summary>
    static Dictionary<uint, _combine_client_._combine_> _combine_combine_ = null;
    public static List<_combine_client_._combine_> combine_combine_list
    {
        get
        {
            return ExcelManager._combine_combine_list_;
        }
        private set
        {
            ExcelManager._combine_combine_list_ = value;
        }
    }
    public static Dictionary<uint, _combine_client_._combine_> combine_combine
    {
        get
        {
            return ExcelManager._combine_combine_;
        }
        private set
        {
            ExcelManager._combine_combine_ = value;
        }
    }
	//_combine_(合并效果的相关数据)表

	//_dailytask_(每日任务)表
    static List<_dailytask_client_._task_> _dailytask_task_list_ = null;
    /// <summary>
    /// Keyed by taskid, as Load_dailytask builds it.
    /// </summary>
    static Dictionary<uint, _dailytask_client_._task_> _dailytask_task_ = null;
    public static List<_dailytask_client_._task_> dailytask_task_list
    {
        get
        {
            return ExcelManager._dailytask_task_list_;
        }
        private set
        {
            ExcelManager._dailytask_task_list_ = value;
        }
    }
    public static Dictionary<uint, _dailytask_client_._task_> dailytask_task
    {
        get
        {
            return ExcelManager._dailytask_task_;
        }
        private set
        {
            ExcelManager._dailytask_task_ = value;
        }
    }
	//_dailytask_(每日任务)表

	//_effects_(特殊效果生成百分比)表
    static List<_effects_client_._effects_> _effects_effects_list_ = null;
    /// <summary>
    /// Keyed by turns, so each turns value reaches one row only.
    /// </summary>
    static Dictionary<uint, _effects_client_._effects_> _effects_effects_ = null;
    public static List<_effects_client_._effects_> effects_effects_list
    {
        get
        {
            return ExcelManager._effects_effects_list_;
        }
        private set
        {
            ExcelManager._effects_effects_list_ = value;
        }
    }
    public static Dictionary<uint, _effects_client_._effects_> effects_effects
    {
        get
        {
            return ExcelManager._effects_effects_;
        }
        private set
        {
            ExcelManager._effects_effects_ = value;
        }
    }
	//_effects_(特殊效果生成百分比)表

	//_level_(关卡信息)表
    static List<_level_client_._level_> _level_level_list_ = null;
    /// <summary>
    /// Keyed by id. The list keeps every level row in file order.
    /// </summary>
    static Dictionary<uint, _level_client_._level_> _level_level_ = null;
    public static List<_level_client_._level_> level_level_list
    {
        get
        {
            return ExcelManager._level_level_list_;
        }
        private set
        {
            ExcelManager._level_level_list_ = value;
        }
    }
    public static Dictionary<uint, _level_client_._level_> level_level
    {
        get
        {
            return ExcelManager._level_level_;
        }
        private set
        {
            ExcelManager._level_level_ = value;
        }
    }
	//_level_(关卡信息)表

	//_map_(地图界面)表
    static List<_map_client_._map_> _map_map_list_ = null;
    /// <summary>
    /// Keyed by id, filled by Load_map.
    /// </summary>
    static Dictionary<uint, _map_client_._map_> _map_map_ = null;
    public static List<_map_client_._map_> map_map_list
    {
        get
        {
            return ExcelManager._map_map_list_;
        }
        private set
        {
            ExcelManager._map_map_list_ = value;
        }
    }
    public static Dictionary<uint, _map_client_._map_> map_map
    {
        get
        {
            return ExcelManager._map_map_;
        }
        private set
        {
            ExcelManager._map_map_ = value;
        }
    }
	//_map_(地图界面)表

	//_nativeeffect_(学术卡特殊效果)表
    static List<_nativeeffect_client_._nativeeffect_> _nativeeffect_nativeeffect_list_ = null;
    /// <summary>
    /// Keyed by index, as Load_nativeeffect builds it.
    /// </summary>
    static Dictionary<uint, _nativeeffect_client_._nativeeffect_> _nativeeffect_nativeeffect_ = null;
    public static List<_nativeeffect_client_._nativeeffect_> nativeeffect_nativeeffect_list
    {
        get
        {
            return ExcelManager._nativeeffect_nativeeffect_list_;
        }
        private set
        {
            ExcelManager._nativeeffect_nativeeffect_list_ = value;
        }
    }
    public static Dictionary<uint, _nativeeffect_client_._nativeeffect_> nativeeffect_nativeeffect
    {
        get
        {
            return ExcelManager._nativeeffect_nativeeffect_;
        }
        private set
        {
            ExcelManager._nativeeffect_nativeeffect_ = value;
        }
    }
	//_nativeeffect_(学术卡特殊效果)表

	//_object_(物品数量)表
    static List<_object_client_._object_> _object_object_list_ = null;
    /// <summary>
    /// Keyed by id, filled by Load_object.
    /// </summary>
    static Dictionary<uint, _object_client_._object_> _object_object_ = null;
    public static List<_object_client_._object_> object_object_list
    {
        get
        {
            return ExcelManager._object_object_list_;
        }
        private set
        {
            ExcelManager._object_object_list_ = value;
        }
    }
    public static Dictionary<uint, _object_client_._object_> object_object
    {
        get
        {
            return ExcelManager._object_object_;
        }
        private set
        {
            ExcelManager._object_object_ = value;
        }
    }
	//_object_(物品数量)表

	//_param_(设定)表
    static _param_client_._Common_ _param_Common_ = null;
    /// <summary>
    /// This table holds two single settings objects rather than rows, so there is no list or
    /// dictionary. Both start null and are set only by Load_param.
    /// </summary>
    static _param_client_._SnowBallBasic_ _param_SnowBallBasic_ = null;
    public static _param_client_._Common_ param_Common
    {
        get
        {
            return ExcelManager._param_Common_;
        }
        private set
        {
            ExcelManager._param_Common_ = value;
        }
    }
    public static _param_client_._SnowBallBasic_ param_SnowBallBasic
    {
        get
        {
            return ExcelManager._param_SnowBallBasic_;
        }
        private set
        {
            ExcelManager._param_SnowBallBasic_ = value;
        }
    }
	//_param_(设定)表

	//_prompt_(内容)表
    static List<_prompt_client_._prompt_> _prompt_prompt_list_ = null;
    /// <summary>
    /// Keyed by the prompt's content string rather than a number. Two rows with the same text share
    /// one entry, and a lookup needs the exact text.
    /// </summary>
    static Dictionary<string, _prompt_client_._prompt_> _prompt_prompt_ = null;
    public static List<_prompt_client_._prompt_> prompt_prompt_list
    {
        get
        {
            return ExcelManager._prompt_prompt_list_;
        }
        private set
        {
            ExcelManager._prompt_prompt_list_ = value;
        }
    }
    public static Dictionary<string, _prompt_client_._prompt_> prompt_prompt
    {
        get
        {
            return ExcelManager._prompt_prompt_;
        }
        private set
        {
            ExcelManager._prompt_prompt_ = value;
        }
    }
	//_prompt_(内容)表

	//_scene_(游戏界面数据)表
    static List<_scene_client_._plane_> _scene_plane_list_ = null;
    /// <summary>
    /// The scene file carries six tables. Each list-and-dictionary pair from here on is filled by
    /// one pass of Load_scene, and all six are keyed by ID.
    /// </summary>
    static Dictionary<uint, _scene_client_._plane_> _scene_plane_ = null;
    public static List<_scene_client_._plane_> scene_plane_list
    {
        get
        {
            return ExcelManager._scene_plane_list_;
        }
        private set
        {
            ExcelManager._scene_plane_list_ = value;
        }
    }
    public static Dictionary<uint, _scene_client_._plane_> scene_plane
    {
        get
        {
            return ExcelManager._scene_plane_;
        }
        private set
        {
            ExcelManager._scene_plane_ = value;
        }
    }
    static List<_scene_client_._bullet_> _scene_bullet_list_ = null;
    static Dictionary<uint, _scene_client_._bullet_> _scene_bullet_ = null;
    public static List<_scene_client_._bullet_> scene_bullet_list
    {
        get
        {
            return ExcelManager._scene_bullet_list_;
        }
        private set
        {
            ExcelManager._scene_bullet_list_ = value;
        }
    }
    public static Dictionary<uint, _scene_client_._bullet_> scene_bullet
    {
        get
        {
            return ExcelManager._scene_bullet_;
        }
        private set
        {
            ExcelManager._scene_bullet_ = value;
        }
    }
    static List<_scene_client_._SnowBlocks_> _scene_SnowBlocks_list_ = null;
    static Dictionary<uint, _scene_client_._SnowBlocks_> _scene_SnowBlocks_ = null;
    public static List<_scene_client_._SnowBlocks_> scene_SnowBlocks_list
    {
        get
        {
            return ExcelManager._scene_SnowBlocks_list_;
        }
        private set
        {
            ExcelManager._scene_SnowBlocks_list_ = value;
        }
    }
    public static Dictionary<uint, _scene_client_._SnowBlocks_> scene_SnowBlocks
    {
        get
        {
            return ExcelManager._scene_SnowBlocks_;
        }
        private set
        {
            ExcelManager._scene_SnowBlocks_ = value;
        }
    }
    static List<_scene_client_._darkplane_> _scene_darkplane_list_ = null;
    static Dictionary<uint, _scene_client_._darkplane_> _scene_darkplane_ = null;
    public static List<_scene_client_._darkplane_> scene_darkplane_list
    {
        get
        {
            return ExcelManager._scene_darkplane_list_;
        }
        private set
        {
            ExcelManager._scene_darkplane_list_ = value;
        }
    }
    public static Dictionary<uint, _scene_client_._darkplane_> scene_darkplane
    {
        get
        {
            return ExcelManager._scene_darkplane_;
        }
        private set
        {
            ExcelManager._scene_darkplane_ = value;
        }
    }
    static List<_scene_client_._boom_> _scene_boom_list_ = null;
    static Dictionary<uint, _scene_client_._boom_> _scene_boom_ = null;
    public static List<_scene_client_._boom_> scene_boom_list
    {
        get
        {
            return ExcelManager._scene_boom_list_;
        }
        private set
        {
            ExcelManager._scene_boom_list_ = value;
        }
    }
    public static Dictionary<uint, _scene_client_._boom_> scene_boom
    {
        get
        {
            return ExcelManager._scene_boom_;
        }
        private set
        {
            ExcelManager._scene_boom_ = value;
        }
    }
    static List<_scene_client_._metestone_> _scene_metestone_list_ = null;
    static Dictionary<uint, _scene_client_._metestone_> _scene_metestone_ = null;
    public static List<_scene_client_._metestone_> scene_metestone_list
    {
        get
        {
            return ExcelManager._scene_metestone_list_;
        }
        private set
        {
            ExcelManager._scene_metestone_list_ = value;
        }
    }
    public static Dictionary<uint, _scene_client_._metestone_> scene_metestone
    {
        get
        {
            return ExcelManager._scene_metestone_;
        }
        private set
        {
            ExcelManager._scene_metestone_ = value;
        }
    }
	//_scene_(游戏界面数据)表

	//_shop_(内容)表
    static List<_shop_client_._skinshap_> _shop_skinshap_list_ = null;
    /// <summary>
    /// The shop file carries two tables, this one and the skinchild pair below, both keyed by ID.
    /// </summary>
    static Dictionary<uint, _shop_client_._skinshap_> _shop_skinshap_ = null;
    public static List<_shop_client_._skinshap_> shop_skinshap_list
    {
        get
        {
            return ExcelManager._shop_skinshap_list_;
        }
        private set
        {
            ExcelManager._shop_skinshap_list_ = value;
        }
    }
    public static Dictionary<uint, _shop_client_._skinshap_> shop_skinshap
    {
        get
        {
            return ExcelManager._shop_skinshap_;
        }
        private set
        {
            ExcelManager._shop_skinshap_ = value;
        }
    }
    static List<_shop_client_._skinchild_> _shop_skinchild_list_ = null;
    static Dictionary<uint, _shop_client_._skinchild_> _shop_skinchild_ = null;
    public static List<_shop_client_._skinchild_> shop_skinchild_list
    {
        get
        {
            return ExcelManager._shop_skinchild_list_;
        }
        private set
        {
            ExcelManager._shop_skinchild_list_ = value;
        }
    }
    public static Dictionary<uint, _shop_client_._skinchild_> shop_skinchild
    {
        get
        {
            return ExcelManager._shop_skinchild_;
        }
        private set
        {
            ExcelManager._shop_skinchild_ = value;
        }
    }
	//_shop_(内容)表

	//_skin_(学术皮肤)表
    static List<_skin_client_._skin_> _skin_skin_list_ = null;
    /// <summary>
    /// Keyed by id, filled by Load_skin.
    /// </summary>
    static Dictionary<uint, _skin_client_._skin_> _skin_skin_ = null;
    public static List<_skin_client_._skin_> skin_skin_list
    {
        get
        {
            return ExcelManager._skin_skin_list_;
        }
        private set
        {
            ExcelManager._skin_skin_list_ = value;
        }
    }
    public static Dictionary<uint, _skin_client_._skin_> skin_skin
    {
        get
        {
            return ExcelManager._skin_skin_;
        }
        private set
        {
            ExcelManager._skin_skin_ = value;
        }
    }
	//_skin_(学术皮肤)表

	//_stone_(宝石价格)表
    static List<_stone_client_._stone_> _stone_stone_list_ = null;
    /// <summary>
    /// Keyed by type, so each type value maps to a single row.
    /// </summary>
    static Dictionary<uint, _stone_client_._stone_> _stone_stone_ = null;
    public static List<_stone_client_._stone_> stone_stone_list
    {
        get
        {
            return ExcelManager._stone_stone_list_;
        }
        private set
        {
            ExcelManager._stone_stone_list_ = value;
        }
    }
    public static Dictionary<uint, _stone_client_._stone_> stone_stone
    {
        get
        {
            return ExcelManager._stone_stone_;
        }
        private set
        {
            ExcelManager._stone_stone_ = value;
        }
    }
	//_stone_(宝石价格)表

	//_atlassprite_
	private static bool Load_atlassprite()
	{
		// When the loader finds nothing, both atlassprite properties stay unchanged, whether they
		// are still null or hold an earlier load.
		Stream file_Stream = ExcelManager.loader("Excels/atlassprite");
		if (file_Stream != null)
		{
			// Reads the whole stream as one _Excel_ message. Malformed data surfaces as a
			// protobuf-net exception, which no method here catches.
			var _Excel_ = ProtoBuf.Serializer.Deserialize<_atlassprite_client_._Excel_>(file_Stream);
			if (_Excel_ != null)
			{
				// The list keeps every row in file order, duplicates included.
				atlassprite_atlassprite_list = _Excel_.atlasspriteData;
				// A fresh dictionary replaces any earlier one, so a reload never mixes old rows
				// with new ones.
				atlassprite_atlassprite = new Dictionary<uint, _atlassprite_client_._atlassprite_>();
				foreach (var t in _Excel_.atlasspriteData)
				{
					// Duplicate ids keep the first row. With rows id 4 (A) then id 4 (B), the
					// dictionary maps 4 to A while the list still holds both.
					if (atlassprite_atlassprite.ContainsKey(t.id))
						continue;
					atlassprite_atlassprite.Add(t.id, t);
				}
				// True only once both the list and the dictionary have been replaced.
				return true;
			}
		}
		return false;
	}

	//_combine_
	private static bool Load_combine()
	{
		// Same steps as Load_atlassprite, reading resource Excels/combine.
		Stream file_Stream = ExcelManager.loader("Excels/combine");
		if (file_Stream != null)
		{
			var _Excel_ = ProtoBuf.Serializer.Deserialize<_combine_client_._Excel_>(file_Stream);
			if (_Excel_ != null)
			{
				combine_combine_list = _Excel_.combineData;
				combine_combine = new Dictionary<uint, _combine_client_._combine_>();
				foreach (var t in _Excel_.combineData)
				{
					// A later row whose itemid was already seen stays in the list but not in the
					// dictionary.
					if (combine_combine.ContainsKey(t.itemid))
						continue;
					combine_combine.Add(t.itemid, t);
				}
				return true;
			}
		}
		return false;
	}

	//_dailytask_
	private static bool Load_dailytask()
	{
		// Same steps as Load_atlassprite, reading Excels/dailytask.
		Stream file_Stream = ExcelManager.loader("Excels/dailytask");
		if (file_Stream != null)
		{
			var _Excel_ = ProtoBuf.Serializer.Deserialize<_dailytask_client_._Excel_>(file_Stream);
			if (_Excel_ != null)
			{
				dailytask_task_list = _Excel_.taskData;
				dailytask_task = new Dictionary<uint, _dailytask_client_._task_>();
				foreach (var t in _Excel_.taskData)
				{
					// Keyed by taskid, with the first row kept for each repeated taskid.
					if (dailytask_task.ContainsKey(t.taskid))
						continue;
					dailytask_task.Add(t.taskid, t);
				}
				return true;
			}
		}
		return false;
	}

	//_effects_
	private static bool Load_effects()
	{
		Stream file_Stream = ExcelManager.loader("Excels/effects");
		if (file_Stream != null)
		{
			var _Excel_ = ProtoBuf.Serializer.Deserialize<_effects_client_._Excel_>(file_Stream);
			if (_Excel_ != null)
			{
				effects_effects_list = _Excel_.effectsData;
				effects_effects = new Dictionary<uint, _effects_client_._effects_>();
				foreach (var t in _Excel_.effectsData)
				{
					// Keyed by turns. Rows with turns 1, 2, 2 give a dictionary of two entries and
					// a list of three, and the entry for 2 is the first such row.
					if (effects_effects.ContainsKey(t.turns))
						continue;
					effects_effects.Add(t.turns, t);
				}
				return true;
			}
		}
		return false;
	}

	//_level_
	private static bool Load_level()
	{
		// Same steps as Load_atlassprite, reading Excels/level.
		Stream file_Stream = ExcelManager.loader("Excels/level");
		if (file_Stream != null)
		{
			var _Excel_ = ProtoBuf.Serializer.Deserialize<_level_client_._Excel_>(file_Stream);
			if (_Excel_ != null)
			{
				level_level_list = _Excel_.levelData;
				level_level = new Dictionary<uint, _level_client_._level_>();
				foreach (var t in _Excel_.levelData)
				{
					if (level_level.ContainsKey(t.id))
						continue;
					level_level.Add(t.id, t);
				}
				return true;
			}
		}
		return false;
	}

	//_map_
	private static bool Load_map()
	{
		// Same steps as Load_atlassprite, reading Excels/map.
		Stream file_Stream = ExcelManager.loader("Excels/map");
		if (file_Stream != null)
		{
			var _Excel_ = ProtoBuf.Serializer.Deserialize<_map_client_._Excel_>(file_Stream);
			if (_Excel_ != null)
			{
				map_map_list = _Excel_.mapData;
				map_map = new Dictionary<uint, _map_client_._map_>();
				foreach (var t in _Excel_.mapData)
				{
					if (map_map.ContainsKey(t.id))
						continue;
					map_map.Add(t.id, t);
				}
				return true;
			}
		}
		return false;
	}

	//_nativeeffect_
	private static bool Load_nativeeffect()
	{
		Stream file_Stream = ExcelManager.loader("Excels/nativeeffect");
		if (file_Stream != null)
		{
			var _Excel_ = ProtoBuf.Serializer.Deserialize<_nativeeffect_client_._Excel_>(file_Stream);
			if (_Excel_ != null)
			{
				nativeeffect_nativeeffect_list = _Excel_.nativeeffectData;
				nativeeffect_nativeeffect = new Dictionary<uint, _nativeeffect_client_._nativeeffect_>();
				foreach (var t in _Excel_.nativeeffectData)
				{
					// Keyed by index, with the first row kept on repeats.
					if (nativeeffect_nativeeffect.ContainsKey(t.index))
						continue;
					nativeeffect_nativeeffect.Add(t.index, t);
				}
				return true;
			}
		}
		return false;
	}

	//_object_
	private static bool Load_object()
	{
		Stream file_Stream = ExcelManager.loader("Excels/object");
		if (file_Stream != null)
		{
			var _Excel_ = ProtoBuf.Serializer.Deserialize<_object_client_._Excel_>(file_Stream);
			if (_Excel_ != null)
			{
				object_object_list = _Excel_.objectData;
				object_object = new Dictionary<uint, _object_client_._object_>();
				foreach (var t in _Excel_.objectData)
				{
					// Keyed by id, with the first row kept on repeats.
					if (object_object.ContainsKey(t.id))
						continue;
					object_object.Add(t.id, t);
				}
				return true;
			}
		}
		return false;
	}

	//_param_
	private static bool Load_param()
	{
		Stream file_Stream = ExcelManager.loader("Excels/param");
		if (file_Stream != null)
		{
			var _Excel_ = ProtoBuf.Serializer.Deserialize<_param_client_._Excel_>(file_Stream);
			if (_Excel_ != null)
			{
				// No lookup is built here: the two settings objects are stored as deserialized.
				param_Common = _Excel_.CommonData;
				param_SnowBallBasic = _Excel_.SnowBallBasicData;
				return true;
			}
		}
		return false;
	}

	//_prompt_
	private static bool Load_prompt()
	{
		// Same steps as Load_atlassprite, but the dictionary key is a string.
		Stream file_Stream = ExcelManager.loader("Excels/prompt");
		if (file_Stream != null)
		{
			var _Excel_ = ProtoBuf.Serializer.Deserialize<_prompt_client_._Excel_>(file_Stream);
			if (_Excel_ != null)
			{
				prompt_prompt_list = _Excel_.promptData;
				prompt_prompt = new Dictionary<string, _prompt_client_._prompt_>();
				foreach (var t in _Excel_.promptData)
				{
					// Rows with identical content keep only the first in the dictionary.
					if (prompt_prompt.ContainsKey(t.content))
						continue;
					prompt_prompt.Add(t.content, t);
				}
				return true;
			}
		}
		return false;
	}

	//_scene_
	private static bool Load_scene()
	{
		Stream file_Stream = ExcelManager.loader("Excels/scene");
		if (file_Stream != null)
		{
			var _Excel_ = ProtoBuf.Serializer.Deserialize<_scene_client_._Excel_>(file_Stream);
			if (_Excel_ != null)
			{
				// All six tables come from one stream. If deserialization returns null, none of
				// them changes.
				scene_plane_list = _Excel_.planeData;
				scene_plane = new Dictionary<uint, _scene_client_._plane_>();
				foreach (var t in _Excel_.planeData)
				{
					if (scene_plane.ContainsKey(t.ID))
						continue;
					scene_plane.Add(t.ID, t);
				}
				// Each following block repeats the list-then-dictionary step for its own table
				// from the same message, always keyed by ID.
				scene_bullet_list = _Excel_.bulletData;
				scene_bullet = new Dictionary<uint, _scene_client_._bullet_>();
				foreach (var t in _Excel_.bulletData)
				{
					if (scene_bullet.ContainsKey(t.ID))
						continue;
					scene_bullet.Add(t.ID, t);
				}
				scene_SnowBlocks_list = _Excel_.SnowBlocksData;
				scene_SnowBlocks = new Dictionary<uint, _scene_client_._SnowBlocks_>();
				foreach (var t in _Excel_.SnowBlocksData)
				{
					if (scene_SnowBlocks.ContainsKey(t.ID))
						continue;
					scene_SnowBlocks.Add(t.ID, t);
				}
				scene_darkplane_list = _Excel_.darkplaneData;
				scene_darkplane = new Dictionary<uint, _scene_client_._darkplane_>();
				foreach (var t in _Excel_.darkplaneData)
				{
					if (scene_darkplane.ContainsKey(t.ID))
						continue;
					scene_darkplane.Add(t.ID, t);
				}
				scene_boom_list = _Excel_.boomData;
				scene_boom = new Dictionary<uint, _scene_client_._boom_>();
				foreach (var t in _Excel_.boomData)
				{
					if (scene_boom.ContainsKey(t.ID))
						continue;
					scene_boom.Add(t.ID, t);
				}
				scene_metestone_list = _Excel_.metestoneData;
				scene_metestone = new Dictionary<uint, _scene_client_._metestone_>();
				foreach (var t in _Excel_.metestoneData)
				{
					if (scene_metestone.ContainsKey(t.ID))
						continue;
					scene_metestone.Add(t.ID, t);
				}
				return true;
			}
		}
		return false;
	}

	//_shop_
	private static bool Load_shop()
	{
		Stream file_Stream = ExcelManager.loader("Excels/shop");
		if (file_Stream != null)
		{
			var _Excel_ = ProtoBuf.Serializer.Deserialize<_shop_client_._Excel_>(file_Stream);
			if (_Excel_ != null)
			{
				// Both shop tables come from one message and change together only on success.
				shop_skinshap_list = _Excel_.skinshapData;
				shop_skinshap = new Dictionary<uint, _shop_client_._skinshap_>();
				foreach (var t in _Excel_.skinshapData)
				{
					if (shop_skinshap.ContainsKey(t.ID))
						continue;
					shop_skinshap.Add(t.ID, t);
				}
				shop_skinchild_list = _Excel_.skinchildData;
				shop_skinchild = new Dictionary<uint, _shop_client_._skinchild_>();
				foreach (var t in _Excel_.skinchildData)
				{
					// A repeated ID keeps the first skinchild row in the dictionary.
					if (shop_skinchild.ContainsKey(t.ID))
						continue;
					shop_skinchild.Add(t.ID, t);
				}
				return true;
			}
		}
		return false;
	}

	//_skin_
	private static bool Load_skin()
	{
		Stream file_Stream = ExcelManager.loader("Excels/skin");
		if (file_Stream != null)
		{
			var _Excel_ = ProtoBuf.Serializer.Deserialize<_skin_client_._Excel_>(file_Stream);
			if (_Excel_ != null)
			{
				skin_skin_list = _Excel_.skinData;
				skin_skin = new Dictionary<uint, _skin_client_._skin_>();
				foreach (var t in _Excel_.skinData)
				{
					if (skin_skin.ContainsKey(t.id))
						continue;
					// Keyed by id, with the first row kept on repeats.
					skin_skin.Add(t.id, t);
				}
				return true;
			}
		}
		return false;
	}

	//_stone_
	private static bool Load_stone()
	{
		Stream file_Stream = ExcelManager.loader("Excels/stone");
		if (file_Stream != null)
		{
			var _Excel_ = ProtoBuf.Serializer.Deserialize<_stone_client_._Excel_>(file_Stream);
			if (_Excel_ != null)
			{
				stone_stone_list = _Excel_.stoneData;
				stone_stone = new Dictionary<uint, _stone_client_._stone_>();
				foreach (var t in _Excel_.stoneData)
				{
					// Keyed by type. Rows with type 1, 1, 3 leave entries for 1 and 3 only.
					if (stone_stone.ContainsKey(t.type))
						continue;
					stone_stone.Add(t.type, t);
				}
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Runs the fourteen loads in a fixed order within one call and blocks until all finish. Each
	/// returned bool is discarded, so a missing file leaves that table's previous properties in
	/// place and the next table still loads.
	/// </summary>
	public static void LoadAll()
	{
		if (_checkLoader())
		{
			//_atlassprite_(配置Atlas贴图组件的文件)表
			Load_atlassprite();
			//_combine_(合并效果的相关数据)表
			Load_combine();
			//_dailytask_(每日任务)表
			Load_dailytask();
			//_effects_(特殊效果生成百分比)表
			Load_effects();
			//_level_(关卡信息)表
			Load_level();
			//_map_(地图界面)表
			Load_map();
			//_nativeeffect_(学术卡特殊效果)表
			Load_nativeeffect();
			//_object_(物品数量)表
			Load_object();
			//_param_(设定)表
			Load_param();
			//_prompt_(内容)表
			Load_prompt();
			//_scene_(游戏界面数据)表
			Load_scene();
			//_shop_(内容)表
			Load_shop();
			//_skin_(学术皮肤)表
			Load_skin();
			//_stone_(宝石价格)表
			Load_stone();
		}
	}

	/// <summary>
	/// Runs the progress overload with no callback. Under Unity's coroutine runner, the yielded
	/// enumerator runs nested to its end. A plain foreach would instead receive it as a single item
	/// and load nothing.
	/// </summary>
	public static System.Collections.IEnumerator LoadAll_Enum()
	{
		yield return LoadAll_Enum(null);
	}

	/// <summary>
	/// Loads the same tables in the same order as LoadAll, but yields after each one so a coroutine
	/// can spread the work over frames. If progress is given, it receives the fraction done after
	/// each table.
	/// </summary>
	public static System.Collections.IEnumerator LoadAll_Enum(Action<float> progress)
	{
		if (_checkLoader())
		{
			//_atlassprite_(配置Atlas贴图组件的文件)表
			Load_atlassprite();
			// After table k of 14, progress receives k/14, for example 1.0f / 14 ≈ 0.071. The
			// float literal keeps the division from being integer division, which would give 0.
			if (progress != null) progress(1.0f / 14);
			// Yielding null pauses the coroutine until the next frame under Unity.
			yield return null;
			//_combine_(合并效果的相关数据)表
			Load_combine();
			if (progress != null) progress(2.0f / 14);
			yield return null;
			//_dailytask_(每日任务)表
			Load_dailytask();
			if (progress != null) progress(3.0f / 14);
			yield return null;
			//_effects_(特殊效果生成百分比)表
			Load_effects();
			if (progress != null) progress(4.0f / 14);
			yield return null;
			//_level_(关卡信息)表
			Load_level();
			if (progress != null) progress(5.0f / 14);
			yield return null;
			//_map_(地图界面)表
			Load_map();
			if (progress != null) progress(6.0f / 14);
			yield return null;
			//_nativeeffect_(学术卡特殊效果)表
			Load_nativeeffect();
			if (progress != null) progress(7.0f / 14);
			yield return null;
			//_object_(物品数量)表
			Load_object();
			if (progress != null) progress(8.0f / 14);
			yield return null;
			//_param_(设定)表
			Load_param();
			if (progress != null) progress(9.0f / 14);
			yield return null;
			//_prompt_(内容)表
			Load_prompt();
			if (progress != null) progress(10.0f / 14);
			yield return null;
			//_scene_(游戏界面数据)表
			Load_scene();
			// Reports 11.0f / 14 ≈ 0.786 even though this one file fills six tables, so progress
			// counts files, not tables.
			if (progress != null) progress(11.0f / 14);
			yield return null;
			//_shop_(内容)表
			Load_shop();
			if (progress != null) progress(12.0f / 14);
			yield return null;
			//_skin_(学术皮肤)表
			Load_skin();
			if (progress != null) progress(13.0f / 14);
			yield return null;
			//_stone_(宝石价格)表
			Load_stone();
			// The last step reports exactly 1 rather than computing 14.0f / 14.
			if (progress != null) progress(1);
			yield return null;
		}
	}

	/// <summary>
	/// Empties and then drops each table list and dictionary. Clear runs on the shared instances
	/// first, so any caller still holding a reference also sees them empty. Every property touched
	/// here must be non-null, so this expects a prior load in which each of those table files was
	/// found.
	/// </summary>
	public static void Unload()
	{
		//_atlassprite_(配置Atlas贴图组件的文件)表
		atlassprite_atlassprite_list.Clear();
		// Setting the property to null after Clear makes later reads return null, just as before
		// loading.
		atlassprite_atlassprite_list = null;
		atlassprite_atlassprite.Clear();
		atlassprite_atlassprite = null;
		//_combine_(合并效果的相关数据)表
		combine_combine_list.Clear();
		combine_combine_list = null;
		combine_combine.Clear();
		combine_combine = null;
		//_dailytask_(每日任务)表
		dailytask_task_list.Clear();
		dailytask_task_list = null;
		dailytask_task.Clear();
		dailytask_task = null;
		//_effects_(特殊效果生成百分比)表
		effects_effects_list.Clear();
		effects_effects_list = null;
		effects_effects.Clear();
		effects_effects = null;
		//_level_(关卡信息)表
		level_level_list.Clear();
		level_level_list = null;
		level_level.Clear();
		level_level = null;
		//_map_(地图界面)表
		map_map_list.Clear();
		map_map_list = null;
		map_map.Clear();
		map_map = null;
		//_nativeeffect_(学术卡特殊效果)表
		nativeeffect_nativeeffect_list.Clear();
		nativeeffect_nativeeffect_list = null;
		nativeeffect_nativeeffect.Clear();
		nativeeffect_nativeeffect = null;
		//_object_(物品数量)表
		object_object_list.Clear();
		object_object_list = null;
		object_object.Clear();
		object_object = null;
		//_prompt_(内容)表
		prompt_prompt_list.Clear();
		prompt_prompt_list = null;
		prompt_prompt.Clear();
		prompt_prompt = null;
		//_scene_(游戏界面数据)表
		scene_plane_list.Clear();
		// The six scene tables are released one pair at a time, matching the order Load_scene
		// filled them.
		scene_plane_list = null;
		scene_plane.Clear();
		scene_plane = null;
		scene_bullet_list.Clear();
		scene_bullet_list = null;
		scene_bullet.Clear();
		scene_bullet = null;
		scene_SnowBlocks_list.Clear();
		scene_SnowBlocks_list = null;
		scene_SnowBlocks.Clear();
		scene_SnowBlocks = null;
		scene_darkplane_list.Clear();
		scene_darkplane_list = null;
		scene_darkplane.Clear();
		scene_darkplane = null;
		scene_boom_list.Clear();
		scene_boom_list = null;
		scene_boom.Clear();
		scene_boom = null;
		scene_metestone_list.Clear();
		scene_metestone_list = null;
		scene_metestone.Clear();
		scene_metestone = null;
		//_shop_(内容)表
		shop_skinshap_list.Clear();
		shop_skinshap_list = null;
		shop_skinshap.Clear();
		shop_skinshap = null;
		shop_skinchild_list.Clear();
		shop_skinchild_list = null;
		shop_skinchild.Clear();
		shop_skinchild = null;
		//_skin_(学术皮肤)表
		skin_skin_list.Clear();
		skin_skin_list = null;
		skin_skin.Clear();
		skin_skin = null;
		//_stone_(宝石价格)表
		stone_stone_list.Clear();
		stone_stone_list = null;
		stone_stone.Clear();
		stone_stone = null;
	}
}

namespace _atlassprite_client_
{
	/// <summary>
	/// Row contract for the atlas sprite table, read by protobuf-net under the message name
	/// _atlassprite_. The ProtoMember numbers 1, 2 and 3 are the wire tags and must match the
	/// serialized data.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"_atlassprite_")]
	public class _atlassprite_ : global::ProtoBuf.IExtensible
	{
	    private uint _id;
		/// <summary>
		/// TwosComplement encodes the uint as a plain varint. A row without tag 1 keeps id 0, and
		/// Load_atlassprite then uses 0 as its dictionary key.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint id
		{
			get { return _id; }
			set { _id = value; }
		}
	    /// <summary>
	    /// Initialized so that a row omitting tag 2 still holds a non-null string. The DefaultValue
	    /// attribute lets protobuf-net skip writing a matching value.
	    /// </summary>
	    private string _AtlasPath = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"AtlasPath", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string AtlasPath
		{
			get { return _AtlasPath; }
			set { _AtlasPath = value; }
		}
	    /// <summary>
	    /// Same handling as AtlasPath, for wire tag 3.
	    /// </summary>
	    private string _ImageName = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ImageName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string ImageName
		{
			get { return _ImageName; }
			set { _ImageName = value; }
		}
	    /// <summary>
	    /// Holds wire fields that this contract does not declare. protobuf-net creates it lazily
	    /// through GetExtensionObject when createIfMissing is true.
	    /// </summary>
	    private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
