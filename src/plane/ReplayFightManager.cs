/*
 * Declares protobuf-net message contracts for a plane fight: player and small-plane positions,
 * per-player scores, food, batch plane spawns, turning, plane death, per-frame hits and
 * end-of-match results. Each class is only a bag of properties over private backing fields, tagged
 * with field numbers that fix its wire layout. Container messages nest others through get-only
 * lists, and PlayerInfo nests a single move message. protobuf-net builds each instance with its
 * parameterless constructor and then sets properties as fields arrive, so the field initializers
 * here decide what a missing field reads back as. Beyond that there is no shared state and no
 * required call order.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace plane
{
    /// <summary>
    /// Five unsigned fields, all optional with a default of zero. A message whose fields are all 0
    /// serializes to zero bytes, and reading an empty buffer gives an instance with every field at
    /// 0.
    /// </summary>
    [Serializable, ProtoContract(Name="OneAOIPlayerMoveInfoMsg")]
    public class OneAOIPlayerMoveInfoMsg : IExtensible
    {
        /// <summary>
        /// Backing fields start at 0, which matches each DefaultValue(0L), so an omitted field and
        /// an explicit zero read back the same and cannot be told apart after a round trip.
        /// </summary>
        private uint _id;
        private uint _angle;
        private uint _xy;
        private uint _face;
        private uint _hittype;
        private IExtension extensionObject;

        /// <summary>
        /// TwosComplement on a uint is the plain varint encoding. For example, id 300 is written as
        /// the tag byte 0x08 followed by 0xAC 0x02, three bytes in all, and id 0 is not written
        /// because it equals the declared default.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="id", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }

        /// <summary>
        /// Field numbers, not property names or declaration order, identify each value on the wire.
        /// Renumbering a member makes previously written bytes land in the wrong property or be
        /// dropped.
        /// </summary>
        [ProtoMember(2, IsRequired=false, Name="angle", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint angle
        {
            get
            {
                return this._angle;
            }
            set
            {
                this._angle = value;
            }
        }

        [ProtoMember(3, IsRequired=false, Name="xy", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint xy
        {
            get
            {
                return this._xy;
            }
            set
            {
                this._xy = value;
            }
        }

        [ProtoMember(4, IsRequired=false, Name="face", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint face
        {
            get
            {
                return this._face;
            }
            set
            {
                this._face = value;
            }
        }

        [ProtoMember(5, IsRequired=false, Name="hittype", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint hittype
        {
            get
            {
                return this._hittype;
            }
            set
            {
                this._hittype = value;
            }
        }

        /// <summary>
        /// The extension object is created only when createIfMissing is true. It holds field
        /// numbers read from the wire that this class does not declare, so they are written back
        /// out when the same instance is serialized again.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// Carries a player's identity, look and state, with movement held in a nested message (field
    /// 4) and an unsigned id list (field 10) rather than inline scalars.
    /// </summary>
    [Serializable, ProtoContract(Name="PlayerInfo")]
    public class PlayerInfo : IExtensible
    {
        private uint _id;
        private uint _oid;
        /// <summary>
        /// Starting at the empty string means a missing name field reads back as "" rather than
        /// null. Because this matches DefaultValue(""), an empty name is also not written.
        /// </summary>
        private string _name = string.Empty;
        /// <summary>
        /// Null until a move field is read. A null member is skipped on write, so a PlayerInfo with
        /// no move carries no field 4 at all.
        /// </summary>
        private OnePlayerMoveInfoMsg _move;
        private uint _speed;
        private uint _skinid;
        private uint _bulletskinid;
        private uint _random_formation_id;
        private uint _isgod;
        /// <summary>
        /// The list is created once per instance and is never replaced. Deserialization adds to
        /// this same list instance, which is why the property below needs no setter.
        /// </summary>
        private readonly List<uint> _small_plane_ids = new List<uint>();
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired=false, Name="id", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }

        [ProtoMember(2, IsRequired=false, Name="oid", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint oid
        {
            get
            {
                return this._oid;
            }
            set
            {
                this._oid = value;
            }
        }

        /// <summary>
        /// Strings go out as length-delimited UTF-8 under wire type 2, so the tag byte for field 3
        /// is 0x1A, followed by the byte length and the bytes.
        /// </summary>
        [ProtoMember(3, IsRequired=false, Name="name", DataFormat=DataFormat.Default), DefaultValue("")]
        public string name
        {
            get
            {
                return this._name;
            }
            set
            {
                this._name = value;
            }
        }

        /// <summary>
        /// As a nested message, field 4 is length-delimited, with tag byte 0x22.
        /// DefaultValue((string) null) only records that the member has no non-null default.
        /// </summary>
        [ProtoMember(4, IsRequired=false, Name="move", DataFormat=DataFormat.Default), DefaultValue((string) null)]
        public OnePlayerMoveInfoMsg move
        {
            get
            {
                return this._move;
            }
            set
            {
                this._move = value;
            }
        }

        [ProtoMember(5, IsRequired=false, Name="speed", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint speed
        {
            get
            {
                return this._speed;
            }
            set
            {
                this._speed = value;
            }
        }

        [ProtoMember(6, IsRequired=false, Name="skinid", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint skinid
        {
            get
            {
                return this._skinid;
            }
            set
            {
                this._skinid = value;
            }
        }

        [ProtoMember(7, IsRequired=false, Name="bulletskinid", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint bulletskinid
        {
            get
            {
                return this._bulletskinid;
            }
            set
            {
                this._bulletskinid = value;
            }
        }

        [ProtoMember(8, IsRequired=false, Name="random_formation_id", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint random_formation_id
        {
            get
            {
                return this._random_formation_id;
            }
            set
            {
                this._random_formation_id = value;
            }
        }

        [ProtoMember(9, IsRequired=false, Name="isgod", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint isgod
        {
            get
            {
                return this._isgod;
            }
            set
            {
                this._isgod = value;
            }
        }

        /// <summary>
        /// Without IsPacked, each id is written with its own tag. For example, ids 1, 2 and 3
        /// become 0x50 0x01 0x50 0x02 0x50 0x03, six bytes. Merging data into an existing instance
        /// appends to the ids already held instead of replacing them.
        /// </summary>
        [ProtoMember(10, Name="small_plane_ids", DataFormat=DataFormat.TwosComplement)]
        public List<uint> small_plane_ids
        {
            get
            {
                return this._small_plane_ids;
            }
        }

        /// <summary>
        /// Same lazy extension storage as the other messages. It keeps unrecognised fields so that
        /// a re-encode carries them through unchanged.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// A single small plane: an unsigned id plus a signed x and y. Instances travel only as
    /// elements of AOIPlayerInfo.planes.
    /// </summary>
    [Serializable, ProtoContract(Name="OneSmallPlane")]
    public class OneSmallPlane : IExtensible
    {
        private uint _id;
        /// <summary>
        /// Signed, unlike the unsigned coordinate pairs on FoodMsg and OneBatchPlane, so these are
        /// the only position fields in the file that can hold negative values.
        /// </summary>
        private int _x;
        private int _y;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired=false, Name="id", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }

        /// <summary>
        /// For an int, TwosComplement sign-extends negatives to 64 bits before varint encoding. So
        /// x = -1 takes ten bytes after the tag, while x = 5 takes one. DefaultValue(0) means x = 0
        /// is not written.
        /// </summary>
        [ProtoMember(2, IsRequired=false, Name="x", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int x
        {
            get
            {
                return this._x;
            }
            set
            {
                this._x = value;
            }
        }

        /// <summary>
        /// y follows the same encoding as x. An absent field leaves it at 0, the value it was
        /// initialised to.
        /// </summary>
        [ProtoMember(3, IsRequired=false, Name="y", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int y
        {
            get
            {
                return this._y;
            }
            set
            {
                this._y = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// Holds a player's id, name, unsigned angle, xy, face and look fields inline rather than
    /// through a nested move message. Its small planes are full OneSmallPlane messages, not bare
    /// ids.
    /// </summary>
    [Serializable, ProtoContract(Name="AOIPlayerInfo")]
    public class AOIPlayerInfo : IExtensible
    {
        private uint _id;
        /// <summary>
        /// Initialised to the empty string for the same reason as PlayerInfo's name: a missing
        /// field reads back as "" and never as null.
        /// </summary>
        private string _name = string.Empty;
        private uint _angle;
        private uint _xy;
        private uint _speed;
        private uint _skinid;
        private uint _bulletskinid;
        private uint _random_formation_id;
        private uint _isgod;
        /// <summary>
        /// Each OneSmallPlane is written as its own length-delimited sub-message under field 10,
        /// with tag byte 0x52. A plane whose id, x and y are all zero still appears, as 0x52 0x00.
        /// </summary>
        private readonly List<OneSmallPlane> _planes = new List<OneSmallPlane>();
        private uint _effectid;
        private uint _face;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired=false, Name="id", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }

        [ProtoMember(2, IsRequired=false, Name="name", DataFormat=DataFormat.Default), DefaultValue("")]
        public string name
        {
            get
            {
                return this._name;
            }
            set
            {
                this._name = value;
            }
        }

        [ProtoMember(3, IsRequired=false, Name="angle", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint angle
        {
            get
            {
                return this._angle;
            }
            set
            {
                this._angle = value;
            }
        }

        [ProtoMember(4, IsRequired=false, Name="xy", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint xy
        {
            get
            {
                return this._xy;
            }
            set
            {
                this._xy = value;
            }
        }

        [ProtoMember(5, IsRequired=false, Name="speed", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint speed
        {
            get
            {
                return this._speed;
            }
            set
            {
                this._speed = value;
            }
        }

        [ProtoMember(6, IsRequired=false, Name="skinid", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint skinid
        {
            get
            {
                return this._skinid;
            }
            set
            {
                this._skinid = value;
            }
        }

        [ProtoMember(7, IsRequired=false, Name="bulletskinid", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint bulletskinid
        {
            get
            {
                return this._bulletskinid;
            }
            set
            {
                this._bulletskinid = value;
            }
        }

        [ProtoMember(8, IsRequired=false, Name="random_formation_id", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint random_formation_id
        {
            get
            {
                return this._random_formation_id;
            }
            set
            {
                this._random_formation_id = value;
            }
        }

        [ProtoMember(9, IsRequired=false, Name="isgod", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint isgod
        {
            get
            {
                return this._isgod;
            }
            set
            {
                this._isgod = value;
            }
        }

        /// <summary>
        /// A list of messages cannot be packed. An empty list writes nothing and reads back as an
        /// empty list, never null, because the list is always allocated.
        /// </summary>
        [ProtoMember(10, Name="planes", DataFormat=DataFormat.Default)]
        public List<OneSmallPlane> planes
        {
            get
            {
                return this._planes;
            }
        }

        /// <summary>
        /// effectid and face take numbers 11 and 12, after the list at 10. New fields must take
        /// unused numbers so that existing data keeps decoding into the right members.
        /// </summary>
        [ProtoMember(11, IsRequired=false, Name="effectid", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint effectid
        {
            get
            {
                return this._effectid;
            }
            set
            {
                this._effectid = value;
            }
        }

        [ProtoMember(12, IsRequired=false, Name="face", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint face
        {
            get
            {
                return this._face;
            }
            set
            {
                this._face = value;
            }
        }

        /// <summary>
        /// Unknown fields that arrive inside an AOIPlayerInfo are kept here, not inside the nested
        /// OneSmallPlane instances, which have their own extension storage.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// One id and score pair. It is only used as an element of AllPlayerScoreMsg.datas, and a pair
    /// of zeros still occupies a list slot.
    /// </summary>
    [Serializable, ProtoContract(Name="OnePlayerScoreMsg")]
    public class OnePlayerScoreMsg : IExtensible
    {
        private uint _id;
        private uint _score;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired=false, Name="id", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }

        /// <summary>
        /// A score of 0 is omitted from the element's bytes but the element itself remains. Reading
        /// gives a score of 0 through the field initializer.
        /// </summary>
        [ProtoMember(2, IsRequired=false, Name="score", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint score
        {
            get
            {
                return this._score;
            }
            set
            {
                this._score = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// Wraps the score list as field 1, so a board with no entries serializes to zero bytes.
    /// </summary>
    [Serializable, ProtoContract(Name="AllPlayerScoreMsg")]
    public class AllPlayerScoreMsg : IExtensible
    {
        /// <summary>
        /// Readonly and get-only, so decoding twice into the same instance doubles the entries.
        /// Callers that reuse an instance must clear it first.
        /// </summary>
        private readonly List<OnePlayerScoreMsg> _datas = new List<OnePlayerScoreMsg>();
        private IExtension extensionObject;

        [ProtoMember(1, Name="datas", DataFormat=DataFormat.Default)]
        public List<OnePlayerScoreMsg> datas
        {
            get
            {
                return this._datas;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// A stop flag and an unsigned angle. With both at default the message is empty on the wire.
    /// </summary>
    [Serializable, ProtoContract(Name="MoveInfo")]
    public class MoveInfo : IExtensible
    {
        private bool _is_stop;
        private uint _angle;
        private IExtension extensionObject;

        /// <summary>
        /// A bool is a one-byte varint, 0 or 1. DefaultValue(false) means a message with is_stop
        /// false carries only its angle, or nothing if the angle is 0.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="is_stop", DataFormat=DataFormat.Default), DefaultValue(false)]
        public bool is_stop
        {
            get
            {
                return this._is_stop;
            }
            set
            {
                this._is_stop = value;
            }
        }

        [ProtoMember(2, IsRequired=false, Name="angle", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint angle
        {
            get
            {
                return this._angle;
            }
            set
            {
                this._angle = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// A food item's id, type and position.
    /// </summary>
    [Serializable, ProtoContract(Name="FoodMsg")]
    public class FoodMsg : IExtensible
    {
        private uint _food_id;
        private uint _food_type;
        private uint _x;
        private uint _y;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired=false, Name="food_id", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint food_id
        {
            get
            {
                return this._food_id;
            }
            set
            {
                this._food_id = value;
            }
        }

        [ProtoMember(2, IsRequired=false, Name="food_type", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint food_type
        {
            get
            {
                return this._food_type;
            }
            set
            {
                this._food_type = value;
            }
        }

        /// <summary>
        /// x and y are uint here, so this message can only carry non-negative coordinates. A value
        /// such as 4000 is a two-byte varint after the tag.
        /// </summary>
        [ProtoMember(3, IsRequired=false, Name="x", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint x
        {
            get
            {
                return this._x;
            }
            set
            {
                this._x = value;
            }
        }

        [ProtoMember(4, IsRequired=false, Name="y", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint y
        {
            get
            {
                return this._y;
            }
            set
            {
                this._y = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// One skin id and one direction angle shared by every entry in add_planes. Each entry holds
    /// only its own id and position.
    /// </summary>
    [Serializable, ProtoContract(Name="BatchAddEnergyPlaneBcMsg")]
    public class BatchAddEnergyPlaneBcMsg : IExtensible
    {
        private uint _skinid;
        private uint _dir_angle;
        private readonly List<OneBatchPlane> _add_planes = new List<OneBatchPlane>();
        private IExtension extensionObject;

        /// <summary>
        /// Scalar fields 1 and 2 are written before the list at field 3, because protobuf-net
        /// writes members in field-number order. A reader still accepts them in any order.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="skinid", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint skinid
        {
            get
            {
                return this._skinid;
            }
            set
            {
                this._skinid = value;
            }
        }

        [ProtoMember(2, IsRequired=false, Name="dir_angle", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint dir_angle
        {
            get
            {
                return this._dir_angle;
            }
            set
            {
                this._dir_angle = value;
            }
        }

        /// <summary>
        /// Each OneBatchPlane is written as a separate field-3 sub-message, with tag byte 0x1A. An
        /// empty batch leaves only the skin and angle fields, if non-zero.
        /// </summary>
        [ProtoMember(3, Name="add_planes", DataFormat=DataFormat.Default)]
        public List<OneBatchPlane> add_planes
        {
            get
            {
                return this._add_planes;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// Element type of BatchAddEnergyPlaneBcMsg.add_planes, with an unsigned id and an unsigned
    /// position pair.
    /// </summary>
    [Serializable, ProtoContract(Name="OneBatchPlane")]
    public class OneBatchPlane : IExtensible
    {
        private uint _plane_id;
        private uint _x;
        private uint _y;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired=false, Name="plane_id", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint plane_id
        {
            get
            {
                return this._plane_id;
            }
            set
            {
                this._plane_id = value;
            }
        }

        [ProtoMember(2, IsRequired=false, Name="x", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint x
        {
            get
            {
                return this._x;
            }
            set
            {
                this._x = value;
            }
        }

        [ProtoMember(3, IsRequired=false, Name="y", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint y
        {
            get
            {
                return this._y;
            }
            set
            {
                this._y = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// Same layout as TurnOKMsg, a single uint angle at field 1. Because protobuf bytes carry no
    /// type name, a buffer encoded from one decodes equally as the other.
    /// </summary>
    [Serializable, ProtoContract(Name="TurnToMsg")]
    public class TurnToMsg : IExtensible
    {
        private uint _angle;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired=false, Name="angle", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint angle
        {
            get
            {
                return this._angle;
            }
            set
            {
                this._angle = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// Identical wire shape to TurnToMsg. Which of the two a buffer is must be known from outside
    /// the bytes.
    /// </summary>
    [Serializable, ProtoContract(Name="TurnOKMsg")]
    public class TurnOKMsg : IExtensible
    {
        private uint _angle;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired=false, Name="angle", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint angle
        {
            get
            {
                return this._angle;
            }
            set
            {
                this._angle = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// A plane id and an unsigned move speed. When both are 0 the encoded message is empty.
    /// </summary>
    [Serializable, ProtoContract(Name="PlaneMsg")]
    public class PlaneMsg : IExtensible
    {
        private uint _plane_id;
        private uint _move_speed;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired=false, Name="plane_id", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint plane_id
        {
            get
            {
                return this._plane_id;
            }
            set
            {
                this._plane_id = value;
            }
        }

        [ProtoMember(2, IsRequired=false, Name="move_speed", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint move_speed
        {
            get
            {
                return this._move_speed;
            }
            set
            {
                this._move_speed = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// The largest message here, with fourteen fields. Every field number is at most 15, so each
    /// tag fits in one byte.
    /// </summary>
    [Serializable, ProtoContract(Name="OneResultData")]
    public class OneResultData : IExtensible
    {
        private uint _playerid;
        /// <summary>
        /// Both strings start empty, so a missing nickname or username reads back as "" and an
        /// empty one is not written.
        /// </summary>
        private string _nickname = string.Empty;
        private string _username = string.Empty;
        private uint _killnum;
        private uint _score;
        private uint _reward_sugar;
        private uint _reward_cookie;
        /// <summary>
        /// Held as a uint rather than a bool, so any value the sender sets, not only 0 or 1, is
        /// carried through unchanged. The same holds for is_mvp.
        /// </summary>
        private uint _is_ai;
        private uint _uid;
        private uint _avatarid;
        private uint _header_imgurl;
        private uint _sex;
        private uint _rank;
        private uint _is_mvp;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired=false, Name="playerid", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint playerid
        {
            get
            {
                return this._playerid;
            }
            set
            {
                this._playerid = value;
            }
        }

        [ProtoMember(2, IsRequired=false, Name="nickname", DataFormat=DataFormat.Default), DefaultValue("")]
        public string nickname
        {
            get
            {
                return this._nickname;
            }
            set
            {
                this._nickname = value;
            }
        }

        [ProtoMember(3, IsRequired=false, Name="username", DataFormat=DataFormat.Default), DefaultValue("")]
        public string username
        {
            get
            {
                return this._username;
            }
            set
            {
                this._username = value;
            }
        }

        [ProtoMember(4, IsRequired=false, Name="killnum", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint killnum
        {
            get
            {
                return this._killnum;
            }
            set
            {
                this._killnum = value;
            }
        }

        [ProtoMember(5, IsRequired=false, Name="score", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint score
        {
            get
            {
                return this._score;
            }
            set
            {
                this._score = value;
            }
        }

        [ProtoMember(6, IsRequired=false, Name="reward_sugar", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint reward_sugar
        {
            get
            {
                return this._reward_sugar;
            }
            set
            {
                this._reward_sugar = value;
            }
        }

        [ProtoMember(7, IsRequired=false, Name="reward_cookie", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint reward_cookie
        {
            get
            {
                return this._reward_cookie;
            }
            set
            {
                this._reward_cookie = value;
            }
        }

        [ProtoMember(8, IsRequired=false, Name="is_ai", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint is_ai
        {
            get
            {
                return this._is_ai;
            }
            set
            {
                this._is_ai = value;
            }
        }

        [ProtoMember(9, IsRequired=false, Name="uid", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint uid
        {
            get
            {
                return this._uid;
            }
            set
            {
                this._uid = value;
            }
        }

        [ProtoMember(10, IsRequired=false, Name="avatarid", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint avatarid
        {
            get
            {
                return this._avatarid;
            }
            set
            {
                this._avatarid = value;
            }
        }

        /// <summary>
        /// Declared as a uint with a varint encoding, so this field carries a number and never
        /// text.
        /// </summary>
        [ProtoMember(11, IsRequired=false, Name="header_imgurl", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint header_imgurl
        {
            get
            {
                return this._header_imgurl;
            }
            set
            {
                this._header_imgurl = value;
            }
        }

        [ProtoMember(12, IsRequired=false, Name="sex", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint sex
        {
            get
            {
                return this._sex;
            }
            set
            {
                this._sex = value;
            }
        }

        [ProtoMember(13, IsRequired=false, Name="rank", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint rank
        {
            get
            {
                return this._rank;
            }
            set
            {
                this._rank = value;
            }
        }

        /// <summary>
        /// Field 14 has tag byte 0x70. A value of 0 is omitted like every other scalar default in
        /// this class.
        /// </summary>
        [ProtoMember(14, IsRequired=false, Name="is_mvp", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint is_mvp
        {
            get
            {
                return this._is_mvp;
            }
            set
            {
                this._is_mvp = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// Wraps the list of per-player result rows as field 1. Decoding appends rows to the existing
    /// list, so a reused instance keeps its earlier rows.
    /// </summary>
    [Serializable, ProtoContract(Name="ResultDataMsg")]
    public class ResultDataMsg : IExtensible
    {
        private readonly List<OneResultData> _datas = new List<OneResultData>();
        private IExtension extensionObject;

        [ProtoMember(1, Name="datas", DataFormat=DataFormat.Default)]
        public List<OneResultData> datas
        {
            get
            {
                return this._datas;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// Carries only the id of the plane that died. A planeid of 0 encodes to an empty message, the
    /// same bytes as a message whose field was never set.
    /// </summary>
    [Serializable, ProtoContract(Name="PlaneDieMsg")]
    public class PlaneDieMsg : IExtensible
    {
        private uint _planeid;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired=false, Name="planeid", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint planeid
        {
            get
            {
                return this._planeid;
            }
            set
            {
                this._planeid = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// Two independent repeated fields of nested messages, hits at field 1 and ahits at field 2.
    /// Either list may be empty, and a frame with no hits of either kind serializes to zero bytes.
    /// </summary>
    [Serializable, ProtoContract(Name="FrameHitBcMsg")]
    public class FrameHitBcMsg : IExtensible
    {
        private readonly List<OneBulletGroupHit> _hits = new List<OneBulletGroupHit>();
        private readonly List<OneAeroliteHit> _ahits = new List<OneAeroliteHit>();
        private IExtension extensionObject;

        [ProtoMember(1, Name="hits", DataFormat=DataFormat.Default)]
        public List<OneBulletGroupHit> hits
        {
            get
            {
                return this._hits;
            }
        }

        /// <summary>
        /// Entries in ahits are written under tag byte 0x12 and stay separate from hits. Their
        /// relative order within each list is preserved on read.
        /// </summary>
        [ProtoMember(2, Name="ahits", DataFormat=DataFormat.Default)]
        public List<OneAeroliteHit> ahits
        {
            get
            {
                return this._ahits;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
