/*
 * Defines protobuf-net message contracts for a block of client parameters. _Common_ and
 * _SnowBallBasic_ each hold flat optional scalar settings, and _Excel_ wraps one instance of each
 * as nested messages under tags 1 and 2. Reading an _Excel_ fills both nested objects from the
 * stream, and either one stays null when its tag is absent. Int members are encoded as varints and
 * float members as a fixed four bytes. Each class keeps unknown tags in its own extension object,
 * so they survive a read followed by a write.
 */
namespace _param_client_
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"_Common_")]
    public partial class _Common_ : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net creates the instance through this constructor and then sets members from
        /// the stream. Every backing field starts at zero, which matches each member's declared
        /// default, so a field absent from the stream reads back as zero.
        /// </summary>
        public _Common_() {}
private int _Map_Width;
		/// <summary>
		/// Tag 1 with TwosComplement makes this a plain varint after a one-byte key. For example,
		/// 100 takes one byte, 300 takes two, and any negative value takes ten. Because the
		/// DefaultValue is 0, a zero is not written at all, so a reader cannot tell an explicit
		/// zero from a missing field.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Map_Width", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int Map_Width
		{
			get { return _Map_Width; }
			set { _Map_Width = value; }
		}
private int _Map_Height;
		/// <summary>
		/// Only the tag number identifies this member on the wire; the Name string matters only for
		/// schema output. Renumbering the tag stops data written under the old number from landing
		/// here.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"Map_Height", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int Map_Height
		{
			get { return _Map_Height; }
			set { _Map_Height = value; }
		}
private float _CameraDistance_Z;
		/// <summary>
		/// FixedSize on a float gives wire type 5: four little-endian bytes whatever the value, so
		/// 0.5 and 1e30 cost the same. Only a value equal to the 0 default is skipped.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"CameraDistance_Z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float CameraDistance_Z
		{
			get { return _CameraDistance_Z; }
			set { _CameraDistance_Z = value; }
		}
private float _CameraChangeFactor_Z;
		/// <summary>
		/// The setter stores the value without checks, so negative or NaN values pass through
		/// unchanged and are serialized as given.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"CameraChangeFactor_Z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float CameraChangeFactor_Z
		{
			get { return _CameraChangeFactor_Z; }
			set { _CameraChangeFactor_Z = value; }
		}
private float _LimitRadius;
		/// <summary>
		/// Floats are not quantized and read back bit for bit. An absent field leaves 0 here, which
		/// any consumer dividing by or comparing against this value has to allow for.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"LimitRadius", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float LimitRadius
		{
			get { return _LimitRadius; }
			set { _LimitRadius = value; }
		}
private float _CameraDistance_Y;
		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"CameraDistance_Y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float CameraDistance_Y
		{
			get { return _CameraDistance_Y; }
			set { _CameraDistance_Y = value; }
		}
private float _CameraChangeFactor_Y;
		[global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"CameraChangeFactor_Y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float CameraChangeFactor_Y
		{
			get { return _CameraChangeFactor_Y; }
			set { _CameraChangeFactor_Y = value; }
		}
private int _player_list_max_num;
		/// <summary>
		/// The three *_max_num members at tags 8 to 10 are plain ints with no bound enforced here.
		/// A negative value is accepted and costs ten bytes on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"player_list_max_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int player_list_max_num
		{
			get { return _player_list_max_num; }
			set { _player_list_max_num = value; }
		}
private int _message_list_max_num;
		[global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"message_list_max_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int message_list_max_num
		{
			get { return _message_list_max_num; }
			set { _message_list_max_num = value; }
		}
private int _mail_list_max_num;
		[global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"mail_list_max_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mail_list_max_num
		{
			get { return _mail_list_max_num; }
			set { _mail_list_max_num = value; }
		}
private int _effect_show_score;
		/// <summary>
		/// Tag 11 is the highest member of _Common_. A stream carrying higher tags for this message
		/// stores them in the extension object below instead of failing.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"effect_show_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int effect_show_score
		{
			get { return _effect_show_score; }
			set { _effect_show_score = value; }
		}
/// <summary>
/// Unknown-field store, null until protobuf-net meets an unrecognised tag or a caller asks for it
/// with createIfMissing set to true.
/// </summary>
private global::ProtoBuf.IExtension extensionObject;
/// <summary>
/// This is an explicit interface implementation, so it is reachable only through an IExtensible
/// reference. Extensible.GetExtensionObject allocates the buffer into the ref field on first need
/// and returns that same buffer on later calls.
/// </summary>
global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"_SnowBallBasic_")]
    public partial class _SnowBallBasic_ : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// _SnowBallBasic_ is a flat settings record like _Common_, with 34 optional tags that mix
        /// varint ints and fixed-size floats. No setter validates ranges or any relation between
        /// members.
        /// </summary>
        public _SnowBallBasic_() {}
private float _PlaneRadius;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"PlaneRadius", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float PlaneRadius
		{
			get { return _PlaneRadius; }
			set { _PlaneRadius = value; }
		}
private int _CircleNum_N;
		/// <summary>
		/// CircleNum_N and CircleNum_B at tags 2 and 3 are independent varints; nothing here ties
		/// one value to the other.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"CircleNum_N", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int CircleNum_N
		{
			get { return _CircleNum_N; }
			set { _CircleNum_N = value; }
		}
private int _CircleNum_B;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"CircleNum_B", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int CircleNum_B
		{
			get { return _CircleNum_B; }
			set { _CircleNum_B = value; }
		}
private int _Split_K;
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"Split_K", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int Split_K
		{
			get { return _Split_K; }
			set { _Split_K = value; }
		}
private int _Split_N;
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"Split_N", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int Split_N
		{
			get { return _Split_N; }
			set { _Split_N = value; }
		}
private float _Split_CanSplitMass;
		/// <summary>
		/// Split_CanSplitMass is a float while the neighbouring Split_ members are ints. A value
		/// such as 12.5 keeps its fraction here but would lose it in an int member.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"Split_CanSplitMass", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float Split_CanSplitMass
		{
			get { return _Split_CanSplitMass; }
			set { _Split_CanSplitMass = value; }
		}
private int _Split_Max;
		[global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"Split_Max", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int Split_Max
		{
			get { return _Split_Max; }
			set { _Split_Max = value; }
		}
private int _Split_RelStartPos;
		/// <summary>
		/// Split_RelStartPos and Split_RelDist are ints, while Emit_RelStartPos and Emit_RelDist at
		/// tags 17 and 18 are floats. The two pairs differ in type and wire format.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"Split_RelStartPos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int Split_RelStartPos
		{
			get { return _Split_RelStartPos; }
			set { _Split_RelStartPos = value; }
		}
private int _Split_RelDist;
		[global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"Split_RelDist", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int Split_RelDist
		{
			get { return _Split_RelDist; }
			set { _Split_RelDist = value; }
		}
private int _Split_ServerOffSet;
		/// <summary>
		/// The *_ServerOffSet ints at tags 10 and 23 accept negatives. Under TwosComplement, -1 is
		/// written as a ten-byte varint, while small positive values take one byte.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"Split_ServerOffSet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int Split_ServerOffSet
		{
			get { return _Split_ServerOffSet; }
			set { _Split_ServerOffSet = value; }
		}
private int _Merge_ContactTime;
		[global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"Merge_ContactTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int Merge_ContactTime
		{
			get { return _Merge_ContactTime; }
			set { _Merge_ContactTime = value; }
		}
private int _Merge_CoolTime;
		[global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name=@"Merge_CoolTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int Merge_CoolTime
		{
			get { return _Merge_CoolTime; }
			set { _Merge_CoolTime = value; }
		}
private int _Merge_Range;
		[global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = false, Name=@"Merge_Range", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int Merge_Range
		{
			get { return _Merge_Range; }
			set { _Merge_Range = value; }
		}
private float _Merge_SpeedFactor;
		[global::ProtoBuf.ProtoMemberAttribute(14, IsRequired = false, Name=@"Merge_SpeedFactor", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float Merge_SpeedFactor
		{
			get { return _Merge_SpeedFactor; }
			set { _Merge_SpeedFactor = value; }
		}
private float _Emit_SnowMass;
		/// <summary>
		/// Tag 15 is the last whose key fits in one byte: (15 &lt;&lt; 3) | 5 = 125, which is below
		/// 128.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(15, IsRequired = false, Name=@"Emit_SnowMass", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float Emit_SnowMass
		{
			get { return _Emit_SnowMass; }
			set { _Emit_SnowMass = value; }
		}
private float _Emit_CanEmitSnowMass;
		/// <summary>
		/// From tag 16 onward each key needs two bytes, because (16 &lt;&lt; 3) | 5 = 133 exceeds
		/// 127. This float therefore costs six bytes when present.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(16, IsRequired = false, Name=@"Emit_CanEmitSnowMass", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float Emit_CanEmitSnowMass
		{
			get { return _Emit_CanEmitSnowMass; }
			set { _Emit_CanEmitSnowMass = value; }
		}
private float _Emit_RelStartPos;
		[global::ProtoBuf.ProtoMemberAttribute(17, IsRequired = false, Name=@"Emit_RelStartPos", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float Emit_RelStartPos
		{
			get { return _Emit_RelStartPos; }
			set { _Emit_RelStartPos = value; }
		}
private float _Emit_RelDist;
		[global::ProtoBuf.ProtoMemberAttribute(18, IsRequired = false, Name=@"Emit_RelDist", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float Emit_RelDist
		{
			get { return _Emit_RelDist; }
			set { _Emit_RelDist = value; }
		}
private int _Emit_S;
		/// <summary>
		/// Emit_S, Emit_A and Emit_L at tags 19 to 21 are stored and serialized as plain ints; this
		/// class attaches no further behaviour to them.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(19, IsRequired = false, Name=@"Emit_S", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int Emit_S
		{
			get { return _Emit_S; }
			set { _Emit_S = value; }
		}
private int _Emit_A;
		[global::ProtoBuf.ProtoMemberAttribute(20, IsRequired = false, Name=@"Emit_A", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int Emit_A
		{
			get { return _Emit_A; }
			set { _Emit_A = value; }
		}
private int _Emit_L;
		[global::ProtoBuf.ProtoMemberAttribute(21, IsRequired = false, Name=@"Emit_L", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int Emit_L
		{
			get { return _Emit_L; }
			set { _Emit_L = value; }
		}
private float _Emit_Interval;
		/// <summary>
		/// Emit_Interval is a float, unlike the int Merge_ members at tags 11 and 12, so fractional
		/// values such as 0.25 survive only here.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(22, IsRequired = false, Name=@"Emit_Interval", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float Emit_Interval
		{
			get { return _Emit_Interval; }
			set { _Emit_Interval = value; }
		}
private int _Emit_ServerOffSet;
		[global::ProtoBuf.ProtoMemberAttribute(23, IsRequired = false, Name=@"Emit_ServerOffSet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int Emit_ServerOffSet
		{
			get { return _Emit_ServerOffSet; }
			set { _Emit_ServerOffSet = value; }
		}
private float _Attack_Factor;
		[global::ProtoBuf.ProtoMemberAttribute(24, IsRequired = false, Name=@"Attack_Factor", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float Attack_Factor
		{
			get { return _Attack_Factor; }
			set { _Attack_Factor = value; }
		}
private int _Attack_A;
		[global::ProtoBuf.ProtoMemberAttribute(25, IsRequired = false, Name=@"Attack_A", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int Attack_A
		{
			get { return _Attack_A; }
			set { _Attack_A = value; }
		}
private float _SlowMoveSpeed;
		[global::ProtoBuf.ProtoMemberAttribute(26, IsRequired = false, Name=@"SlowMoveSpeed", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float SlowMoveSpeed
		{
			get { return _SlowMoveSpeed; }
			set { _SlowMoveSpeed = value; }
		}
private float _ScaleSpeed;
		[global::ProtoBuf.ProtoMemberAttribute(27, IsRequired = false, Name=@"ScaleSpeed", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float ScaleSpeed
		{
			get { return _ScaleSpeed; }
			set { _ScaleSpeed = value; }
		}
private float _shot_minseconds;
		/// <summary>
		/// shot_minseconds and shot_maxseconds are separate optional fields with no check that min
		/// is at most max. A stream may carry them in either order or carry only one.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(28, IsRequired = false, Name=@"shot_minseconds", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float shot_minseconds
		{
			get { return _shot_minseconds; }
			set { _shot_minseconds = value; }
		}
private float _shot_maxseconds;
		[global::ProtoBuf.ProtoMemberAttribute(29, IsRequired = false, Name=@"shot_maxseconds", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float shot_maxseconds
		{
			get { return _shot_maxseconds; }
			set { _shot_maxseconds = value; }
		}
private float _shot_add_coef;
		[global::ProtoBuf.ProtoMemberAttribute(30, IsRequired = false, Name=@"shot_add_coef", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float shot_add_coef
		{
			get { return _shot_add_coef; }
			set { _shot_add_coef = value; }
		}
private float _shot_delayseconds;
		[global::ProtoBuf.ProtoMemberAttribute(31, IsRequired = false, Name=@"shot_delayseconds", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float shot_delayseconds
		{
			get { return _shot_delayseconds; }
			set { _shot_delayseconds = value; }
		}
private float _split_cd;
		/// <summary>
		/// split_cd at tag 32 is a float and is unrelated on the wire to the int Split_ members at
		/// tags 4 to 10. Names reach tags only through these attributes, so similar prefixes do not
		/// link members.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(32, IsRequired = false, Name=@"split_cd", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float split_cd
		{
			get { return _split_cd; }
			set { _split_cd = value; }
		}
private float _split_speed_factor;
		[global::ProtoBuf.ProtoMemberAttribute(33, IsRequired = false, Name=@"split_speed_factor", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float split_speed_factor
		{
			get { return _split_speed_factor; }
			set { _split_speed_factor = value; }
		}
private float _split_last_seconds;
		/// <summary>
		/// Tag 34 is the highest member here; any higher tag in a stream for this message goes to
		/// the extension object below.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(34, IsRequired = false, Name=@"split_last_seconds", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float split_last_seconds
		{
			get { return _split_last_seconds; }
			set { _split_last_seconds = value; }
		}
/// <summary>
/// Unknown-field store for _SnowBallBasic_, separate from the one in _Common_, so each message
/// round-trips only its own extra tags.
/// </summary>
private global::ProtoBuf.IExtension extensionObject;
global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"_Excel_")]
    public partial class _Excel_ : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// _Excel_ is the root message of this namespace and nests one _Common_ and one
        /// _SnowBallBasic_. _prompt_client_ declares another class with the same contract name, and
        /// the C# namespaces keep the two apart.
        /// </summary>
        public _Excel_() {}
/// <summary>
/// Starts null and is assigned only when tag 1 appears in the input, so code reading CommonData
/// after parsing partial data has to handle null.
/// </summary>
private _param_client_._Common_ _CommonData = null;
		/// <summary>
		/// DataFormat.Default on a class member writes it as a length-prefixed nested message. If
		/// tag 1 occurs twice in one stream, protobuf-net merges the second occurrence into the
		/// instance created by the first instead of replacing it.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"CommonData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(_param_client_._Common_))]
		public _param_client_._Common_ CommonData
		{
			get { return _CommonData; }
			set { _CommonData = value; }
		}
/// <summary>
/// Follows the same null-until-read rule as CommonData. Assigning null omits tag 2 on the next
/// serialize.
/// </summary>
private _param_client_._SnowBallBasic_ _SnowBallBasicData = null;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"SnowBallBasicData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(_param_client_._SnowBallBasic_))]
		public _param_client_._SnowBallBasic_ SnowBallBasicData
		{
			get { return _SnowBallBasicData; }
			set { _SnowBallBasicData = value; }
		}
/// <summary>
/// Holds any tag above 2 found in this root message, so a newer stream passes through a read and
/// write without loss.
/// </summary>
private global::ProtoBuf.IExtension extensionObject;
global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
    
}
